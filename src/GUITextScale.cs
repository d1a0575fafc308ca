/*
 * Picks a font for the attached GUIText from the screen width, unless the screen is exactly
 * 1920x1080.
 */
using UnityEngine;

[System.Serializable]
public class GUITextScale : MonoBehaviour
{
	public GUIText text;
	public Font font1;
	public Font font2;
	public Font font3;
	public Font font4;
	public Font font5;
	
	Vector2 resolution = new Vector2(1920,1080);
	float x;
	float y;

	public virtual void Awake()
	{
		text = GetComponent<GUIText>();
	}
	
	public virtual void Start()
	{
		if(Screen.width != resolution.x || Screen.height != resolution.y)
		{
			x = resolution.x/Screen.width;
			y = resolution.y/Screen.height;
			// Later checks override earlier ones. Width 550 ends on font2, width 450 on font1, and
			// a width from 1201 to 1279 keeps the current font.
			if(Screen.width >= 1280)
				text.font = font5;
			if(Screen.width <= 1200)
				text.font = font4;
			if(Screen.width <= 1000)
				text.font = font3;
			if(Screen.width <= 800)
				text.font = font2;
			if(Screen.width <= 600)
				text.font = font2;
			if(Screen.width <= 500)
				text.font = font1;
		}
	}
	
	public virtual void Main() {}
}
