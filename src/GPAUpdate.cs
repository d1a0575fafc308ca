using UnityEngine;

[System.Serializable]
public class GPAUpdate : MonoBehaviour
{
	public int gradesA;
	public int gradesB;
	public int gradesC;
	public int gradesD;
	public int gradesF;

	// ScoreUpdate keeps this at the whole score; the game-over screen multiplies it by the GPA.
	public static int finalScore;

	/// <summary>
	/// The GPA is the 4-point average of the grades collected: A 4, B 3, C 2, D 1, F 0.
	/// </summary>
	public virtual void UpdateGPA()
	{
		int grades = gradesA + gradesB + gradesC + gradesD + gradesF;
		InGameUI.GPA = (4.0 * gradesA + 3.0 * gradesB + 2.0 * gradesC + gradesD) / grades;
		guiText.text = "GPA : " + InGameUI.GPA.ToString("0.00");
	}
	public virtual void Main() {}
}
