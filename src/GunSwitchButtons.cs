/*
 * Turns a GUITexture into a switch to gun mode. A new touch on it, when gun mode is off, turns
 * PlayerScript.gunmode on and knifemode off, and raises the static gunning flag for 0.3 seconds
 * through the timing coroutine.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class GunSwitchButtons : MonoBehaviour
{
    private int touchCount;
    [NonSerialized]
    public static bool gunning;

    public virtual void Start()
    {
        GunSwitchButtons.gunning = false;
    }

    public virtual void Update()
    {
        int i = 0;
        while (i < Input.touchCount)
        {
            Touch touch = Input.GetTouch(i);
            if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position))
            {
                touchCount++;
                // Taps while already in gun mode do nothing, so the 0.3 second flag is not
                // restarted.
                if (!PlayerScript.gunmode)
                {
                    GunSwitchButtons.gunning = true;
                    PlayerScript.knifemode = false;
                    PlayerScript.gunmode = true;
                    StartCoroutine(timing());
                }
            }
            i++;
        }
        // Set every frame rather than once, so the button follows any change of resolution.
        Rect rect = new Rect((Screen.width / -2.05f), (Screen.height / -2.9f), (Screen.width / 12), (Screen.height / 8));
        this.guiTexture.pixelInset = rect;
    }

    public virtual System.Collections.IEnumerator timing()
    {
        if (GunSwitchButtons.gunning)
        {
            yield return new WaitForSeconds(0.3f);
            GunSwitchButtons.gunning = false;
        }
        yield break;
    }

    public virtual void Main()
    {
    }
}
