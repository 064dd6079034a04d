/*
 * Places this button's GUITexture at Start with a pixel inset sized from the screen; Update does
 * nothing.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class ButtonAchieve : MonoBehaviour
{
	private int touchCount;
    public void Start ()
    { 
        Rect r1 =
            new Rect(Screen.width / -2.05f, Screen.height / -4, Screen.width / 6, Screen.height / 8);
    
        guiTexture.pixelInset = r1;  
    }
    
    public void Update ()
    {

    }
}
