/*
 * Stretches the object to double width while help, raise or exit is open or Game.shiftRA is off,
 * and eases it back to normal width otherwise.
 */
using UnityEngine;

public class ShiftRA : MonoBehaviour {
	
	private	float t;
	private	float angle;
	private	int state;
	

void  Update() {
	
	if(Game.help || Game.raise || Game.exit || !Game.shiftRA){
		if (state == 0) {		
			t += 4*Time.deltaTime;
			float fade = (Mathf.Abs(Mathf.Cos(t))* -1 +2);
			
		 if(fade < angle)
		 {
		transform.localScale = new Vector3(2f,1f,1f);	
		// 6 is above any shrink value, so the first shrink frame can never end the shrink at once.
		angle = 6f;
		t = 0;
		state = 1;
		}
		else{
		transform.localScale = new Vector3(fade,1f,1f);	
		angle = fade;
		}
		}		
		}
	else {
		if (state == 1) {		
			
		t += 4*Time.deltaTime;
		float fade1 = (Mathf.Abs(Mathf.Sin(t))* -1 +2);
			
		 if(fade1 > angle)
		 {
		transform.localScale = new Vector3(1f,1f,1f);	
		t = 0;
		angle = 1f;
		state = 0;
		}
		else
		{
		transform.localScale = new Vector3(fade1,1f,1f);	
		angle = fade1;
		}
		}	
		}	
	}
}
