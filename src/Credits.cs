/*
 * Shows a hard-coded credits list in the attached GUIText and scrolls that object upward each
 * frame. Once its viewport height passes 1.05, just above the top of the screen, it hides the
 * background, sets the shared state to the main menu, starts InGameUI.ChangeState to apply it, and
 * deactivates itself.
 */
using UnityEngine;

[System.Serializable]
public class Credits : MonoBehaviour
{
	public float speed;

	public bool crawling = true;
	
	public InGameUI inGameUI;
	
	public Transform creditsBG;
	
	public virtual void Start()
	{
		// Start overwrites any Inspector value. Translate moves in viewport units, so 0.07 per
		// second takes about 14 seconds to cover one screen height.
		speed = 0.07f;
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
		GetComponent<GUIText>().text = creditsString;
	
	}
	
	public virtual void Update()
	{
	
		if(!crawling)
			return;
		transform.Translate(Vector3.up * Time.deltaTime * speed);
		
		if(GetComponent<GUIText>().transform.position.y > 1.05f)
		{
			crawling = false;
			creditsBG.gameObject.active = false;
			// The static state must be set before the coroutine starts, because ChangeState
			// switches on it.
			InGameUI.gameState = GameState.MainMenu;
			inGameUI.StartCoroutine_Auto(inGameUI.ChangeState());

			gameObject.active = false;
		}
	}
	public virtual void Main() {}
}
