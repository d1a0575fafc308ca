/*
 * Shows InGameUI.lives on this object's GUIText at Start and whenever UpdateLives is called.
 */
using UnityEngine;

[System.Serializable]
public class LivesUpdate : MonoBehaviour
{
	public virtual void Start()
	{
		UpdateLives();
	}

	public virtual void UpdateLives()
	{
		guiText.text = "Lives : " + InGameUI.lives;
	}
	public virtual void Main() {}
}
