using UnityEngine;

/// <summary>
/// While enabled and fading in, covers the whole screen in black that goes from opaque to clear in
/// about a second of game time, then clears fadeIn and disables itself.
/// </summary>
[System.Serializable]
public class Fade : MonoBehaviour
{
	public static bool fadeIn;

	public Texture2D black;

	public float fadeSpeed = 1;

	float alpha = 1;

	public virtual void Update()
	{
		if(!fadeIn)
			return;
		alpha -= Time.deltaTime * fadeSpeed;
		if(alpha <= 0)
		{
			alpha = 1;
			fadeIn = false;
			enabled = false;
		}
	}

	public virtual void OnGUI()
	{
		if(!fadeIn)
			return;
		GUI.color = new Color(1, 1, 1, alpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), black, ScaleMode.StretchToFill, true, 0);
	}
	public virtual void Main() {}
}
