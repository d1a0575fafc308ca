using UnityEngine;

/// <summary>
/// The music player screen: the menu's track, Shuffle among the unlocked tracks, Stop, and Back to
/// the main menu.
/// </summary>
[System.Serializable]
public class MusicPlayer : MonoBehaviour
{
	public MenuGUI MenuGUI;

	public InGameUI inGameUI;

	public MusicManager musicManager;

	public virtual void OnGUI()
	{
		// The same 1920x1080 layout as MenuGUI.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 1920f, Screen.height / 1080f, 1f));
		GUI.skin = MenuGUI.menuSkin;
		GUI.DrawTexture(new Rect(0, 0, 1920, 1080), MenuGUI.chalkBoard, ScaleMode.StretchToFill, false, 0);
		if(MenuGUI.audio.clip != null)
			GUI.Label(new Rect(310, 300, 1300, 200), MenuGUI.audio.clip.name);
		// RandomizeTrack gives up on a locked slot, so it is tried until one starts.
		if(GUI.Button(new Rect(460, 600, 450, 170), "Shuffle"))
		{
			while(!MenuGUI.randomizing)
				MenuGUI.StartCoroutine_Auto(MenuGUI.RandomizeTrack());
		}
		if(GUI.Button(new Rect(1010, 600, 450, 170), "Stop"))
			MenuGUI.audio.Stop();
		if(GUI.Button(new Rect(80, 20, 300, 200), "Back"))
		{
			gameObject.active = false;
			musicManager.enabled = true;
			InGameUI.gameState = GameState.MainMenu;
			inGameUI.StartCoroutine_Auto(inGameUI.ChangeState());
		}
	}
}
