/*
 * Holds game-wide static state and turns each GameState into menu, pause, music and footstep
 * actions. Other scripts set the static gameState and then start ChangeState, which reads that
 * state once, so the order of those two steps matters. During play, Update watches for a touch on
 * the pause button to enter the pause menu.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class InGameUI : MonoBehaviour
{
	/// <summary>
	/// This is static, so the one value is shared by every script that reads or writes it,
	/// including Credits.
	/// </summary>
	public static GameState gameState;
	
	public static ControlStyle controlStyle;
	
	public static double GPA;
	
	public MenuGUI MenuGUI;
	
	public static int lives;
	
	public static int pickupNum;

	public Fade fadeScript;

	/// <summary>
	/// This is read when entering Game: while false, the fade-in runs.
	/// </summary>
	public static bool fromPause = false;

	public Move moveScript;

	public GameObject musicPlayer;

	public MusicManager musicManager;

	public GameObject tutorialObject;

	public GUITexture pauseButton;
	
	public virtual void Start()
	{
		fromPause = false;
		controlStyle = ControlStyle.Tilt;
		gameState = GameState.MainMenu;
		// The menu opens at start by running the same state change that other scripts use.
		StartCoroutine_Auto(ChangeState());
		MenuGUI.PauseGame();
		GPA = 1.0;
		lives = 5;
		if(musicPlayer.active)
			musicPlayer.active = false;
	}
	
	public virtual void Update()
	{
		// The pause button opens the pause menu during play, while it is shown.
		foreach(Touch touch in Input.touches)
		{
			if(touch.phase == TouchPhase.Began && gameState == GameState.Game && pauseButton.gameObject.active && pauseButton.HitTest(touch.position))
			{
				gameState = GameState.PauseMenu;
				StartCoroutine_Auto(ChangeState());
			}
		}
	}
	
	/// <summary>
	/// Runs as a coroutine, so only the Game branch, which yields, spreads its work over more than
	/// one frame. Every other branch finishes at once.
	/// </summary>
	public virtual IEnumerator ChangeState()
	{
		switch (gameState)
		{
			case GameState.MainMenu:

				MenuGUI.enabled = true;

				MenuGUI.PauseGame();

				break;
			case GameState.AboutDrameTixMenu:

				MenuGUI.enabled = true;

				MenuGUI.PauseGame();

				break;
				
			case GameState.OptionsMenu:

				MenuGUI.enabled = true;

				MenuGUI.PauseGame();

				break;

			case GameState.PauseMenu:
				MenuGUI.enabled = true;
				moveScript.PauseFootsteps();
				MenuGUI.PauseGame();
				
				break;
			
			case GameState.CreditsMenu:
				MenuGUI.enabled = true;
				MenuGUI.PauseGame();
				break;

			// The music player screen uses no menu GUI. It turns off the music manager and this
			// object's own audio, and unpauses the game.
			case GameState.MusicPlayerMenu:
				if(!musicPlayer.active)
					musicPlayer.active = true;
				musicManager.enabled = false;
				if(audio.isPlaying)
					audio.Stop();
				MenuGUI.enabled = false;
				MenuGUI.UnpauseGame();
				break;

			case GameState.MusicSelectionMenu:
				MenuGUI.enabled = true;
				MenuGUI.PauseGame();
				break;
				
			case GameState.Game:
				if(MenuGUI.tutorial == 1)
					tutorialObject.SetActiveRecursively(true);
				if(!fromPause)
				{
					fadeScript.enabled = true;
					Fade.fadeIn = true;
					fromPause = false;
				}
				MenuGUI.enabled = false;
				// WaitForSeconds resumes no earlier than the next frame, so unpausing and
				// footsteps begin after MenuGUI has been disabled for a frame.
				yield return new WaitForSeconds(0.00002f);
				MenuGUI.UnpauseGame();
				moveScript.PlayFootsteps();
				

				break;
			case GameState.GameOver:
				
				MenuGUI.RandomizeGameOverBlurb();
				MenuGUI.enabled = true;
				MenuGUI.PauseGame();
				moveScript.PauseFootsteps();
				break;
		}
	}
	public virtual void Main() {}
}
