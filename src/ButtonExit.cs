/*
 * A touch button that reacts to a tap beginning on its GUITexture: it shows the pressed texture,
 * spawns the SFXGUI prefab and starts timed. After 0.3 s, timed schedules one sound clone for
 * destruction and calls Application.Quit.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class ButtonExit : MonoBehaviour
{
	private int touchCount;
    public Texture2D neww;
    public Texture2D oldd;

    public void Start ()
    { 
        // Integer division gives a 1920x1080 screen the inset (640, -270, 320, 135).
        Rect r1 =
            new Rect(Screen.width / 3, Screen.height / -4, Screen.width / 6, Screen.height / 8);
    
        guiTexture.pixelInset = r1;  
    }
        
    public void Update ()
    {
        for(int i = 0; i < Input.touchCount; ++i) {
            Touch touch = Input.GetTouch(i);
            // check if button is tapped
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
                
                touchCount++;
                guiTexture.texture = neww;
          
                StartCoroutine(timed());
                Instantiate(Resources.Load("SFXGUI"));
            }
        }
    }
    
    public IEnumerator timed ()
    {
    yield return new WaitForSeconds(0.3f);
    Destroy(GameObject.Find("SFXGUI(Clone)"), 2);
    Application.Quit();
    guiTexture.texture = oldd;
    }
}
