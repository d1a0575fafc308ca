/*
 * Score grows by 10 per second of frame time. Every half second, after a 0.2-second delay, it is
 * truncated into GPAUpdate.finalScore and shown zero-padded to six digits.
 */
using UnityEngine;

public class ScoreUpdate : MonoBehaviour {
	
	private GUIText mainText;
	
	public static double score;
	
	public virtual void Awake () {
	
		mainText = this.guiText;
		
	}
	// Use this for initialization
	public virtual void Start () {
	
		score = 0;
		GPAUpdate.finalScore = 0;
		InvokeRepeating("UpdateScore", 0.2f, 0.5f);
		
	}
	
	// Update is called once per frame
	public virtual void Update () {	
	
		score += Time.deltaTime * 10;
		
	}
	
	public virtual void UpdateScore(){
		GPAUpdate.finalScore = (int) score;
		mainText.text = string.Format("Score : {0:000000}", GPAUpdate.finalScore);
	}
}
