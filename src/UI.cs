/*
 * Holds static pointer state shared by the scripts, filled by ButtonPick from a raycast through
 * the mouse position.
 */
using UnityEngine;

public class UI : MonoBehaviour {

	public static string  button; // Holds value of Name Of Object Hit by Ray
	public static int 	 Click;
	public static int butt;
	public static float  x; // x-coord of Hit
	public static	float x1;
	public static float y1;

	
	public static void ButtonPick(int u0){
		if(u0 == 0){
			if(Input.GetMouseButton(0)){
		RaycastHit hit;
	
		Ray ray = Camera.main.ScreenPointToRay(new Vector3 (Input.mousePosition.x,Input.mousePosition.y,-100.0f));
		Physics.Raycast (ray,out hit);
		if(hit.collider != null){
		x = hit.point.x;
		x1 = hit.collider.transform.position.x;
		y1 = hit.collider.transform.position.y;
		button = hit.collider.name;
		if(Click == 0){
		Click = 1;
		}
		}
		}
		else if(Click == 1){
				// On the frame after a held press that hit something, butt becomes 1; the next
				// idle frame clears button and butt.
				butt = 1;
				Click = 0;
				}
		else{
		button = null;
		butt = 0;
		}
	}
		else{
	// Any mode other than zero only refreshes x.
	RaycastHit hit1;
	
		Ray ray1 = Camera.main.ScreenPointToRay(new Vector3 (Input.mousePosition.x,Input.mousePosition.y,-100.0f));
		Physics.Raycast (ray1,out hit1);
		x = hit1.point.x;
		}
	}
}
