/*
 * Sizes and places this object's GUITexture once at Start from the current screen dimensions.
 */
using UnityEngine;

[System.Serializable]
public class PanelViewer : MonoBehaviour
{
	public void Start ()
    {
        Rect r1 =
            new Rect(Screen.width / -2.02f, Screen.height / -4.5f, Screen.width / 5, Screen.height / 2);

        guiTexture.pixelInset = r1;
    }
}
