/*
 * Widens this object's x scale from 1 to 2 while Game.help, Game.raise or Game.exit is set or
 * Game.shiftA is false, and narrows it back to 1 once none of those holds. state marks which end
 * was last reached, and angle keeps the previous frame's scale.
 */
using UnityEngine;

public class ShiftA : MonoBehaviour {

    private float t = 0.0f;
    private float angle = 0.0f;
    private int state = 0;

   void Update() {

        if (Game.help || Game.raise || Game.exit || !Game.shiftA)
        {
            if (state == 0)
            {
                t += 4 * Time.deltaTime;
                float scale = Mathf.Abs(Mathf.Cos(t)) * (-1) + 2;

                // The scale 2 - |cos t| peaks at t = π/2, about 0.39 s. The first falling frame
                // snaps to 2, and angle 6 keeps state 1 from ending on its first frame.
                if (scale < angle)
                {
                    this.transform.localScale = new Vector3(2, 1, 1);
                    angle = 6f;
                    t = 0;
                    state = 1;
                }
                else
                {
                    this.transform.localScale = new Vector3(scale, 1, 1);
                    angle = scale;
                }
            }
        }
        else
        {
            if (state == 1)
            {
                t += 4 * Time.deltaTime;
                float scale = Mathf.Abs(Mathf.Sin(t)) * (-1) + 2;

                if (scale > angle)
                {
                    this.transform.localScale = new Vector3(1, 1, 1);
                    t = 0;
                    angle = 1f;
                    state = 0;
                }
                else
                {
                    this.transform.localScale = new Vector3(scale, 1, 1);
                    angle = scale;
                }
            }
        }
    }
}
