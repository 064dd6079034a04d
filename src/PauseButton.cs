/*
 * Pauses play from a touch button and undoes the pause when ResumeScript.weresume is set. A tap
 * sets timeScale to 0, shows the two objects in thegui, hides every listed control object and
 * clears both weapon modes. The resume branch reverses the showing and hiding and clears weresume,
 * so it runs once per resume.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class PauseButton : MonoBehaviour
{
    private int touchCount;
    public GUITexture[] thegui;
    public GUITexture[] guicontrol;
    public GUIText[] guitextcontrol;
    private bool knifepaused;

    public virtual void Start()
    {
        touchCount = 1;
        // timeScale is global and lasts across scene loads, so it is reset to normal speed here.
        Time.timeScale = 1;
        // The arrays must hold at least two, nine and three entries, since fixed indices up to 1,
        // 8 and 2 are used.
        thegui[0].gameObject.SetActive(false);
        thegui[1].gameObject.SetActive(false);
    }

    public virtual void Update()
    {
        Rect rect = new Rect((Screen.width / -2f), (Screen.height / 2.7f), (Screen.width / 15), (Screen.height / 10));
        this.guiTexture.pixelInset = rect;
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position))
            {
                touchCount++;
                // With timeScale at 0, physics and WaitForSeconds coroutines stop, but Update
                // keeps running, so this button and the resume check still work.
                Time.timeScale = 0;
                thegui[0].gameObject.SetActive(true);
                thegui[1].gameObject.SetActive(true);
                guicontrol[0].gameObject.SetActive(false);
                guicontrol[1].gameObject.SetActive(false);
                guicontrol[2].gameObject.SetActive(false);
                guicontrol[3].gameObject.SetActive(false);
                guicontrol[4].gameObject.SetActive(false);
                guicontrol[5].gameObject.SetActive(false);
                guicontrol[6].gameObject.SetActive(false);
                guicontrol[7].gameObject.SetActive(false);
                guicontrol[8].gameObject.SetActive(false);
                guitextcontrol[0].gameObject.SetActive(false);
                guitextcontrol[1].gameObject.SetActive(false);
                guitextcontrol[2].gameObject.SetActive(false);
                // Both modes are cleared so pausing stops shooting and throwing; knifepaused
                // remembers which one resume brings back.
                if (PlayerScript.gunmode)
                {
                    PlayerScript.gunmode = false;
                    knifepaused = false;
                }
                // If both modes were on, this test runs second and knifepaused ends up true.
                if (PlayerScript.knifemode)
                {
                    PlayerScript.knifemode = false;
                    knifepaused = true;
                }
            }
            // Checked inside the touch loop, so a resume is only seen in a frame with at least one
            // touch. It is handled once, since weresume is cleared below.
            if (ResumeScript.weresume)
            {
                thegui[0].gameObject.SetActive(false);
                thegui[1].gameObject.SetActive(false);
                guicontrol[0].gameObject.SetActive(true);
                guicontrol[1].gameObject.SetActive(true);
                guicontrol[2].gameObject.SetActive(true);
                guicontrol[3].gameObject.SetActive(true);
                guicontrol[4].gameObject.SetActive(true);
                guicontrol[5].gameObject.SetActive(true);
                guicontrol[6].gameObject.SetActive(true);
                guicontrol[7].gameObject.SetActive(true);
                guicontrol[8].gameObject.SetActive(true);
                guitextcontrol[0].gameObject.SetActive(true);
                guitextcontrol[1].gameObject.SetActive(true);
                guitextcontrol[2].gameObject.SetActive(true);
                ResumeScript.weresume = false;
                // Resume turns back on the mode that pause cleared. This branch does not restore
                // timeScale.
                if (!knifepaused)
                {
                    PlayerScript.gunmode = true;
                }
                else
                {
                    if (!PlayerScript.knifemode)
                    {
                        PlayerScript.knifemode = true;
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
