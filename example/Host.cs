using System;
using System.Text;
using UnityEngine;

/// <summary>
/// The engine's part: loads level 0, runs frames and turns the player's commands into touches,
/// clicks and tilt.
/// </summary>
public static class Host
{
	/// <summary>Launches the game on this preferences file and runs its first frame.</summary>
	public static void Start(string preferences)
	{
		PlayerPrefs.path = preferences;
		// The project's layer matrix: the bubble and the blast pass through the player.
		Physics.IgnoreLayerCollision(Scene.bubbleLayer, Scene.playerLayer);
		Engine.levels[0] = Scene.Build;
		Engine.Launch();
		Engine.Step();
	}

	public static void Wait(float seconds)
	{
		for (int frame = 0; frame < Math.Round(seconds / 0.02f); frame++)
			Engine.Step();
	}

	/// <summary>Taps the centre of the button drawn with that text (or first line) in the last frame, else of the named GUITexture.</summary>
	public static bool Tap(string text)
	{
		Vector2? point = null;
		foreach (GUIRecord record in Engine.drawn)
			if (point == null && record.kind == "button" && (record.text == text || record.text.Split('\n')[0] == text))
				point = new Vector2(record.rect.x + record.rect.width / 2, record.rect.y + record.rect.height / 2);
		GUITexture texture = Texture(text);
		if (point == null && texture != null)
			point = new Vector2(texture.transform.position.x * Screen.width, (1 - texture.transform.position.y) * Screen.height);
		if (point == null)
			return false;
		Vector2 touch = new Vector2(point.Value.x, Screen.height - point.Value.y);
		Engine.Click(point.Value);
		Engine.Touch(TouchPhase.Began, touch, Vector2.zero);
		Engine.Step();
		Engine.Touch(TouchPhase.Ended, touch, Vector2.zero);
		Engine.Step();
		return true;
	}

	/// <summary>Keeps a finger on the named GUITexture while frames run.</summary>
	public static bool Hold(string name, float seconds)
	{
		GUITexture texture = Texture(name);
		if (texture == null)
			return false;
		Vector2 touch = new Vector2(texture.transform.position.x * Screen.width, texture.transform.position.y * Screen.height);
		for (int frame = 0; frame < Math.Round(seconds / 0.02f); frame++)
		{
			Engine.Touch(frame == 0 ? TouchPhase.Began : TouchPhase.Stationary, touch, Vector2.zero);
			Engine.Step();
		}
		Engine.Touch(TouchPhase.Ended, touch, Vector2.zero);
		Engine.Step();
		return true;
	}

	/// <summary>A finger moved dy pixels up the middle of the screen.</summary>
	public static void Drag(float dy)
	{
		Vector2 from = new Vector2(Screen.width / 2, Screen.height / 2), to = new Vector2(from.x, from.y + dy);
		Engine.Touch(TouchPhase.Began, from, Vector2.zero);
		Engine.Step();
		Engine.Touch(TouchPhase.Moved, to, new Vector2(0, dy));
		Engine.Step();
		Engine.Touch(TouchPhase.Ended, to, Vector2.zero);
		Engine.Step();
	}

	public static void Tilt(float x)
	{
		Input.acceleration = new Vector3(x, 0, 0);
	}

	/// <summary>What the last frame showed: the GUI records, then the active GUITextures, GUITexts and TextMeshes.</summary>
	public static string Show()
	{
		StringBuilder screen = new StringBuilder();
		foreach (GUIRecord record in Engine.drawn)
			screen.AppendLine(record.kind + " \"" + record.text.Replace("\n", " / ") + "\" " + record.rect);
		foreach (GameObject gameObject in Engine.objects)
		{
			if (GameObject.Find(gameObject.name) != gameObject)
				continue;
			if (gameObject.GetComponent<GUITexture>() != null)
				screen.AppendLine("guitexture " + gameObject.name);
			if (gameObject.guiText != null)
				screen.AppendLine("guitext " + gameObject.name + ": \"" + gameObject.guiText.text.Replace("\n", " / ") + "\"");
			if (gameObject.GetComponent<TextMesh>() != null)
				screen.AppendLine("textmesh " + gameObject.name + ": \"" + gameObject.GetComponent<TextMesh>().text.Replace("\n", " / ") + "\"");
		}
		return screen.ToString();
	}

	/// <summary>The active GUITexture on the object of that name.</summary>
	static GUITexture Texture(string name)
	{
		GameObject gameObject = GameObject.Find(name);
		return gameObject != null ? gameObject.GetComponent<GUITexture>() : null;
	}
}
