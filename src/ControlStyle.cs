/// <summary>
/// Saved as "Control Style": 0 is Tilt, 1 is Buttons.
/// </summary>
public enum ControlStyle
{
	Tilt,
	Buttons
}
