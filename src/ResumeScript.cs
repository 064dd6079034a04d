/*
 * Resume button. A touch that begins on this GUI texture sets the static weresume flag, restores
 * Time.timeScale to 1, and 0.2 s later swaps the button texture to oldd.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class ResumeScript : MonoBehaviour
{
    private int touchCount;
    public Texture2D neww;
    public Texture2D oldd;
    [NonSerialized]
    public static bool weresume;

    public virtual void Start()
    {
        Rect rect1 = new Rect(Screen.width / -15, Screen.height / 5, Screen.width / 5, Screen.height / 10);
        this.guiTexture.pixelInset = rect1;
        ResumeScript.weresume = false;
    }

    public virtual void Update()
    {
        for (int index = 0; index < Input.touchCount; ++index)
        {
            Touch touch = Input.GetTouch(index);
            if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position))
            {
                ++this.touchCount;
                // The wait counts scaled time, so it can pass only because timeScale is set to 1
                // in this same frame, below.
                StartCoroutine(timed());
                ResumeScript.weresume = true;
                Time.timeScale = 1f;
            }
        }
    }

    public virtual System.Collections.IEnumerator timed()
    {
        yield return new WaitForSeconds(0.2f);
        this.guiTexture.texture = this.oldd;
    }
}
