/*
 * Runs the raise panel. While Game.raise is set, it shows the panel and its buttons and scales
 * them in. The player then picks a bet in steps of five and commits it or cancels. k is the bet on
 * display and k1 the minimum it started from, and both persist across frames. Clearing Game.raise
 * with either button plays the shrink and hides everything again. LateUpdate refreshes UI.x
 * through ButtonPick mode 1.
 */
using UnityEngine;

public class ShiftR : MonoBehaviour {
	
	private		float t;
	private		float angle;
	private		int state;
	public 	AudioClip Butt;
	public 	AudioClip Rais;
	public 	Player you;
	public 	AiPlayer melissa;
	public 	AiPlayer laura;
	public 	AiPlayer sydney;
	public 	AiPlayer kelly;
	public 	GameObject cancelbutton;
	public 	GameObject minusbutton;
	public 	GameObject plusbutton;
	public 	GameObject raisebutton;
	public 	GameObject raiseText;
	public 	TextMesh raiseText1;
	private	int k;
	private	int k1;
	private float ellipsedTime = 0f;
	public 	float timeStep;
	public	bool plus = false;
	public	bool minus = false;
	
	
/// <summary>
/// Elapsed hold time is counted in milliseconds, so this sets a 100 ms repeat step and overrides
/// any inspector value.
/// </summary>
void  Awake(){
timeStep = 100f;
}

void  LateUpdate(){
UI.ButtonPick(1);
}
	
void  Update() {

	if(Game.raise)
	    {		
			if (state == 0) {		
			
	 		cancelbutton.renderer.enabled = true;
	 		minusbutton.renderer.enabled  = true;
	 		plusbutton.renderer.enabled  = true;
	 		raisebutton.renderer.enabled  = true;
	 		raiseText.renderer.enabled  = true;
	 		raiseText1.renderer.enabled  = true;
	 		renderer.enabled = true;
		
			// The starting bet is five above the last active AI player's raise, checked from kelly
			// back to melissa; if all are out, k keeps its old value. Like the plus button, it is
			// capped at the player's cash.
			if(!kelly.Out){
				k = kelly.raise + 5;
				}
			else if(!sydney.Out){
				k = sydney.raise + 5;
				}
			else if(!laura.Out){
				k = laura.raise + 5;
				}
			else if(!melissa.Out){
				k = melissa.raise + 5;
			}
			if(k > you.cash){
			k = you.cash;
			}

			raiseText1.text = "" + k;
			
			// k1 keeps the minimum for the minus floor and the plus cap; it is rewritten on every
			// growing frame.
			k1 = k;
		
			t += 5*Time.deltaTime;
			float fade = (Mathf.Abs(Mathf.Sin(t)));
			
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
		
		else  {
		
			
			if(UI.button == "cancelbutton" ){
				if(UI.butt == 1){
				audio.PlayOneShot(Butt);
				UI.button = null;
				UI.butt = 0;
				Game.raise = false;
	
				}
			}
			else if(UI.button == "raisebutton" ){
				if(UI.butt == 1){
				audio.PlayOneShot(Rais);
				UI.button = null;
				UI.butt = 0;
				Game.raise = false;
				Game.shiftF = false;
				Game.shiftRA = false;
				Game.shiftC = false;
				Game.shiftCH = false;
				Game.shiftA = false;
				you.activ = false;
				melissa.activ = true;
				// k1 becomes only the extra money paid: with you.raise 10 and k 30, it is 20, and
				// cash drops by 20.
				k1 = k - you.raise;
				you.raise = k;
				you.cash = you.cash - k1;
	
				}
			}
			else if(UI.button == "plusbutton" ){
				if(UI.butt == 1){
				audio.PlayOneShot(Butt);
				UI.button = null;
				UI.butt = 0;
				k = k + 5;
				// The bet is capped at nine steps above the minimum, then at the player's cash.
				if(k > (k1 + 45)){
				k = k1 + 45;
				}
				if(k > you.cash){
				k = you.cash;
				}
				raiseText1.text = "" + k;
				}
				else{
					// While the plus button is held without a release, each 100 ms adds one step;
					// the first step only arms plus, which gives a short delay before repeating.
					ellipsedTime += Time.deltaTime * 1000;
					while (ellipsedTime >= timeStep)
					{
					ellipsedTime -= timeStep;
						if(plus){
						k = k + 5;
						if(k > (k1 + 45)){
						k = k1 + 45;
						}
						if(k > you.cash){
						k = you.cash;
						}
						raiseText1.text = "" + k;
						}
						else{
						plus = true;
						}
					}
				}
			}
			else if(UI.button == "minusbutton" ){
				if(UI.butt == 1){
				audio.PlayOneShot(Butt);
				UI.button = null;
				UI.butt = 0;
				k = k - 5;
				// The bet never drops below the starting minimum: with k1 25 and k 30, two presses
				// give 25 and then 25 again.
				if(k < k1){
				k = k1;
				}
				if(k < 0){
				k = 0;
				}
				raiseText1.text = "" + k;
				
				}
				else{
					ellipsedTime += Time.deltaTime * 1000;
					while (ellipsedTime >= timeStep)
					{
					ellipsedTime -= timeStep;
						if(minus){
						k = k - 5;
						if(k < k1){
						k = k1;
						}
						if(k < 0){
						k = 0;
						}
						raiseText1.text = "" + k;
						}
						else{
						minus = true;
						}
					}
				}
			}
			
			// Once the mouse is no longer held, the repeat flags reset, so the next hold waits one
			// step again.
			if(UI.Click != 1){
			plus = false;
			minus = false;	
			}
		}
		}
		
		else if (state == 1) {		
			
		t += 5*Time.deltaTime;
		float fade1 = (Mathf.Abs(Mathf.Cos(t)));
			
		 // angle starts at 1, so the shrink ends only when |cos t| turns upward past pi/2, near
		 // zero scale.
		 if(fade1 > angle)
		 {
		cancelbutton.renderer.enabled = false;
		minusbutton.renderer.enabled = false;
		plusbutton.renderer.enabled = false;
		raisebutton.renderer.enabled = false;
		raiseText.renderer.enabled = false;
		raiseText1.renderer.enabled = false;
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
