/*
 * Pops up the help panel while Game.help is set and shrinks it away once it is cleared; state 0
 * means hidden or growing, state 1 means shown.
 */
using UnityEngine;

public class ShiftH : MonoBehaviour {
	
	private	float t;
	private	float angle;
	private	int state;
	public  AudioClip Butt;

void  Update(){
	
		if(Game.help)
	    {		
			if (state == 0) {		
			
	 		renderer.enabled = true;
			t += 5*Time.deltaTime;
			float fade = (Mathf.Abs(Mathf.Sin(t)));
			
		 // A value below the last frame's means |sin t| has passed its peak of 1, so the scale
		 // snaps to full size.
		 if(fade < angle)
		 {
		transform.localScale = new Vector3(1f,1f,1f);	
		t = 0;
		angle = 1f;
		state = 1;
		}
		else
		{
		transform.localScale = new Vector3(fade,fade,1f);	
		angle = fade;
		}
		
		}		
		
		else if(UI.button == "help" && UI.butt == 1) {
		audio.PlayOneShot(Butt);
		// Clearing the button name and release flag consumes the click.
		UI.button = null;
		UI.butt = 0;
		Game.help = false;

		}
		}
		else if (state == 1) {		
			
		t += 5*Time.deltaTime;
		float fade1 = (Mathf.Abs(Mathf.Cos(t)));
			
		 if(fade1 > angle)
		 {
		renderer.enabled = false;
		transform.localScale = new Vector3(0f,0f,1f);	
		t = 0;
		angle = 0f;
		state = 0;
		}
		else
		{
		transform.localScale = new Vector3(fade1,fade1,1f);	
		angle = fade1;
		}
		}		
	}
}
