/*
 * A touch button. A tap that begins on its GUITexture swaps in the pressed texture, spawns the
 * SFXGUI prefab and starts timed. After 0.3 s, timed removes one sound clone, updates the
 * ButtonStart.started and MainGUIControl.maptime flags and restores the idle texture.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class ButtonBack : MonoBehaviour
{
	private int touchCount;
    public Texture2D neww;
    public Texture2D oldd;
    
    public void Start ()
    { 
        // On a 1920x1080 screen the inset is about (-936.6, -526.8, 240, 135), measured from the
        // transform's position.
        Rect r1 =
            new Rect(Screen.width / -2.05f, Screen.height / -2.05f, Screen.width / 8, Screen.height / 8);
    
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
        Destroy(GameObject.Find("SFXGUI(Clone)"));
        // Order matters here: started is cleared first, so when maptime is set the branch below
        // leaves started true.
        if (ButtonStart.started)       
            ButtonStart.started = false;
        if (MainGUIControl.maptime) 
        {
            MainGUIControl.maptime = false;
            ButtonStart.started = true;   
        }
        guiTexture.texture = oldd;
    }
}
