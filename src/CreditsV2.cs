/*
 * Scrolls a hard-coded credits list on a TextMesh upward every frame, as Credits does. It ends the
 * scroll once its renderer stops being visible after having been seen, then hands control back to
 * the main menu through InGameUI. Ending this way does not depend on screen size or coordinate
 * space.
 */
using UnityEngine;

[System.Serializable]
public class CreditsV2 : MonoBehaviour
{
	public float speed;

	public bool crawling = true;
	
	public InGameUI inGameUI;
	
	public Transform creditsBG;

	public TextMesh creditsText;

	/// <summary>
	/// Stays false until the first frame a camera renders the text, so text that starts off-screen
	/// does not end the credits at once.
	/// </summary>
	bool seen;
	
	public virtual void Start()
	{
		// This speed is in world units per second and replaces any Inspector value.
		speed = 2;
		string creditsString = "Producer:\n";
		creditsString += "Alex Morgan\n\n\n";
		creditsString += "Lead Designer:\n";
		creditsString += "Jordan Fields\n\n\n";
		creditsString += "Music:\n";
		creditsString += "DrameTix\n\n\n";
		creditsString += "3D Models:\n";
		creditsString += "Sam\n\n\n";
		creditsString += "3D Models:\n";
		creditsString += "Jordan Fields\n\n\n";
		creditsText.text = creditsString;
	}
	
	public virtual void Update()
	{
	
		if(!crawling)
			return;
		transform.Translate(Vector3.up * Time.deltaTime * speed);
		
		// The text counts as finished once no camera renders it, after one has.
		if(renderer.isVisible)
			seen = true;
		else if(seen)
		{
			// As in Credits, gameState is set before ChangeState runs, and this object is
			// deactivated last.
			crawling = false;
			creditsBG.gameObject.active = false;
			InGameUI.gameState = GameState.MainMenu;
			inGameUI.StartCoroutine_Auto(inGameUI.ChangeState());

			gameObject.active = false;
		}
	}
	public virtual void Main() {}
}
