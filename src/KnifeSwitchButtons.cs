/*
 * Turns a GUITexture into a switch to knife mode. A new touch on it, when knife mode is off, turns
 * PlayerScript.knifemode on and gunmode off, and raises the static knifes flag for 0.3 seconds
 * through the timing coroutine.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class KnifeSwitchButtons : MonoBehaviour
{
    private int touchCount;
    [NonSerialized]
    public static bool knifes;

    public virtual void Start()
    {
        KnifeSwitchButtons.knifes = false;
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
                // Taps while already in knife mode do nothing, so the 0.3 second flag is not
                // restarted.
                if (!PlayerScript.knifemode)
                {
                    KnifeSwitchButtons.knifes = true;
                    PlayerScript.gunmode = false;
                    PlayerScript.knifemode = true;
                    StartCoroutine(timing());
                }
            }
            i++;
        }
        // At 800 by 480 the inset starts near (-390.2, -165.5) and, through integer division, is
        // 66 by 60 pixels.
        Rect rect = new Rect((Screen.width / -2.05f), (Screen.height / -2.9f), (Screen.width / 12), (Screen.height / 8));
        this.guiTexture.pixelInset = rect;
    }

    public virtual System.Collections.IEnumerator timing()
    {
        if (KnifeSwitchButtons.knifes)
        {
            yield return new WaitForSeconds(0.3f);
            KnifeSwitchButtons.knifes = false;
        }
        yield break;
    }

    public virtual void Main()
    {
    }
}
