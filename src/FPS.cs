using UnityEngine;
 
[System.Serializable]
public class FPS : MonoBehaviour{
	public float updateInterval = 0.5F;
 
	private float accum   = 0; // FPS accumulated over the interval
	private int   frames  = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval
 
	public virtual void  Start (){
		// Text output needs a GUIText, so without one the counter disables itself.
		if( !GetComponent<GUIText>()){
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}
 
	public virtual void  Update (){
		timeleft -= Time.deltaTime;
		// Each frame adds its instantaneous rate, so a 0.02 s frame at timeScale 1 adds 50;
		// dividing by frames gives the average.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
 
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 ){
			// display two fractional digits (f2 format)
			GetComponent<GUIText>().text = ""+( accum/frames ).ToString("f2");
			// Restart the interval so each reading covers only the last updateInterval seconds.
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}
	}
	public virtual void Main() {}
}
