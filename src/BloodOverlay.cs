/*
 * Sizes and places this GUI texture once, at start, as fractions of the screen.
 */
using System;
using UnityEngine;

[Serializable]
public class BloodOverlay : MonoBehaviour
{
    public virtual void Start()
    {
        Rect rect1 = new Rect(Screen.width / -16, Screen.height / 2.75f, Screen.width / 1.8f, Screen.height / 8);
        this.guiTexture.pixelInset = rect1;
    }
}
