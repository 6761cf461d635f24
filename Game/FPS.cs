using UnityEngine;

public class FPS : MonoBehaviour {
    public float updateInterval = 0.5f;
    private float accum   = 0; // FPS accumulated over the interval
    private int   frames  = 0; // Frames drawn over the interval
    private float timeleft = 0; // Left time for current interval
	private float lowRate = 9999; 
	private float lowRateCtr = 0;

    public  void Start () {
        if( !GetComponent<GUIText>() ) {
            print ("FramesPerSecond needs a GUIText component!");
            enabled = false;
            return;
        }
        timeleft = updateInterval;
    }

    public void Update ()
    {
        timeleft -= Time.deltaTime;
        // Each frame adds its instantaneous rate, scaled by timeScale. Averaging over the frame
        // count gives the mean, for example 15 frames summing to 900 gives 60.
        accum += Time.timeScale/Time.deltaTime;
        ++frames;

		// Interval ended - update GUI text and start new interval
        if(timeleft<=0.0)	
        {
			// A window averaging under 27 overwrites lowRate, which keeps the most recent low
			// value rather than the minimum, and counts how many low windows occurred.
			if((accum/frames) < 27){
				lowRate = (accum/frames);
				lowRateCtr = lowRateCtr + 1;
			}
			
			GetComponent<GUIText>().text = "" + (accum/frames).ToString("f2")+"   low rate = "+lowRate+" ctr="+lowRateCtr;
            timeleft = updateInterval;
            accum = 0.0F;
            frames = 0;
        }
    }
}
