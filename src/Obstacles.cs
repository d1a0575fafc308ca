/// <summary>
/// The tutorial's cards, one for each marker tag.
/// </summary>
public enum Obstacles
{
	alcohol,
	baby,
	drugs,
	protection,
	blast,
	ghost,
	controls,
	pickups
}
