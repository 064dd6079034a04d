/*
 * Sizes and places this object's GUITexture once at Start from the screen dimensions; it has no
 * input handling.
 */
using UnityEngine;

[System.Serializable]
public class ShopTitle : MonoBehaviour
{
    public void Start ()
    {
        Rect r1 =
            new Rect(Screen.width / -17, Screen.height / 3, Screen.width / 4, Screen.height / 6);

        guiTexture.pixelInset = r1;
    }
    
}
