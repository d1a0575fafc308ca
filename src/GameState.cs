/// <summary>
/// The screens that InGameUI.ChangeState and MenuGUI.OnGUI switch on; MainMenu comes first, so it
/// is also the state before any is set.
/// </summary>
public enum GameState
{
	MainMenu,
	AboutDrameTixMenu,
	OptionsMenu,
	PauseMenu,
	PauseOptionsMenu,
	CreditsMenu,
	MusicPlayerMenu,
	MusicSelectionMenu,
	Game,
	GameOver
}
