using UnityEngine;

/// <summary>
/// When the menu's music ends by itself, shuffles in the next unlocked track. A track that the
/// pause menu paused keeps its place in the clip, so it is left alone.
/// </summary>
[System.Serializable]
public class MusicManager : MonoBehaviour
{
	public MenuGUI MenuGUI;

	public virtual void Update()
	{
		if(!MenuGUI.audio.isPlaying && MenuGUI.audio.time == 0 && !MenuGUI.randomizing)
			MenuGUI.StartCoroutine_Auto(MenuGUI.RandomizeTrack());
	}
	public virtual void Main() {}
}
