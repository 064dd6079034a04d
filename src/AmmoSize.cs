/*
 * Sizes and places its GUITexture once at start, as fractions of the screen's width and height.
 */
using System;
using UnityEngine;

[Serializable]
public class AmmoSize : MonoBehaviour
{
    public virtual void Start()
    {
        Rect rect = new Rect((Screen.width / 2.9f), (Screen.height / 2.7f), (Screen.width / 7), (Screen.height / 9));
        this.guiTexture.pixelInset = rect;
    }

    public virtual void Main()
    {
    }
}
