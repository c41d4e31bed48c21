/*
 * Plays a press animation on the object whose name equals UI.button. State k goes from 0 to 2
 * while the scale shrinks from 1 toward 0.85 along the absolute sine of t. It holds at 0.85 in
 * state 1 while the name still matches, then eases back to 1 and returns to 0.
 */
using UnityEngine;

public class Button : MonoBehaviour {
	int k = 0;
	float t;
	float	angle = 1;
	// Update is called once per frame
	void Update () 
	{
		int s = 0;
		if (name == UI.button)
		{	
			if (k == 0)
			{
				k = 2;
			}
			s = 1;
		}
		if (k == 2) 
		{
			t += 20 * Time.deltaTime;
			float x = Mathf.Abs(Mathf.Sin(t)) * -0.15f + 1;
			if (x > angle)
			{
				transform.localScale = new Vector3 (0.85f, 0.85f, 1);
				t = 0;
				k = 1;
			}
			else
			{
				transform.localScale = new Vector3 (x,x, 1);
				angle = x;
			}
		} 
		else if (k == 1 && s != 1)
		{
			t += 20 * Time.deltaTime;
			float a = Mathf.Abs(Mathf.Cos(t)) * -0.15f + 1;
			if (a < angle)
			{
				transform.localScale = new Vector3 (1,1, 1);
				t = 0;
				k = 0;
				angle = 1;
			}
			else
			{
				transform.localScale = new Vector3 (a,a, 1);
				angle = a;
			}
		}
	}
}
