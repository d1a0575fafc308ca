/// <summary>
/// The grade pickups, worth 4 to 0 points in the GPA.
/// </summary>
public enum Grades
{
	A,
	B,
	C,
	D,
	F
}
