/*
 * Opens and closes the end-of-game panel as Game.exit changes and acts on its two buttons. While
 * Game.exit is set and state is 0, it shows the exit and replay icons and labels plus text_W or
 * text_L, and grows this object from scale 0 to 1. In state 1 it waits for a press reported
 * through UI. When Game.exit clears, it shrinks back to 0 and hides every panel part, and
 * LateUpdate calls UI.ButtonPick(1) each frame after all Update calls.
 */
using UnityEngine;

public class ShiftExit : MonoBehaviour
{

    private float t = 0.0f;
    private float angle = 0.0f;
    private int state = 0;

    public AudioClip Butt;

    public GameObject exit_i;
    public GameObject exit_t;

    public GameObject replay_i;
    public GameObject replay_t;

    public GameObject text_W;
    public GameObject text_L;

    public Player you;

    void LateUpdate()
    {
        UI.ButtonPick(1);
    }


    void Update()
    {

        if (Game.exit)
        {
            if (state == 0)
            {
                exit_i.renderer.enabled = true;
                exit_t.renderer.enabled = true;

                replay_i.renderer.enabled = true;
                replay_t.renderer.enabled = true;

                // text_W shows when Game.players is under 3 and you.cash is not zero; otherwise
                // text_L shows.
                if (Game.players < 3 && you.cash != 0)
                {
                    text_W.renderer.enabled = true;
                }
                else
                {
                    text_L.renderer.enabled = true;
                }

                this.renderer.enabled = true;


                t += 5 * Time.deltaTime;
                float scale = Mathf.Abs(Mathf.Sin(t));

                // |sin t| reaches 1 at t = π/2, about 0.31 s at rate 5. The first falling frame
                // snaps to full size and moves to state 1.
                if (scale < angle)
                {
                    this.transform.localScale = new Vector3(1, 1, 1);
                    t = 0;
                    angle = 1f;
                    state = 1;
                }
                else
                {
                    this.transform.localScale = new Vector3(scale, scale, 1);
                    angle = scale;
                }
            }
            else
            {
                if (UI.button == "EXIT")
                {
                    if (UI.butt == 1)
                    {
                        audio.PlayOneShot(Butt);
                        // UI.button and UI.butt are cleared before acting, so the same press is
                        // not handled again on the next frame.
                        UI.button = null;
                        UI.butt = 0;
                        Application.Quit();
                    }
                }
                else 
                    if (UI.button == "REPLAY")
                    {
                        if (UI.butt == 1)
                        {
                            audio.PlayOneShot(Butt);
                            UI.button = null;
                            UI.butt = 0;
                            // Only Game.GameState changes here; Game.exit and this panel are left
                            // as they are.
                            Game.GameState = 1;
                        }
                    }
            }
        }
        else
        {
            if (state == 1)
            {
                t += 5 * Time.deltaTime;
                float scale = Mathf.Abs(Mathf.Cos(t));

                if (scale > angle)
                {

                    exit_i.renderer.enabled = false;
                    exit_t.renderer.enabled = false;

                    replay_i.renderer.enabled = false;
                    replay_t.renderer.enabled = false;

                    text_L.renderer.enabled = false;
                    text_W.renderer.enabled = false;

                    this.renderer.enabled = false;
                    this.transform.localScale = new Vector3(0, 0, 1);
                    t = 0;
                    angle = 0f;
                    state = 0;
                }
                else
                {
                    this.transform.localScale = new Vector3(scale, scale, 1);
                    angle = scale;
                }
            }
        }
    }
}
