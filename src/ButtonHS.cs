/*
 * A touch button. A tap swaps in the pressed texture and plays the SFXGUI prefab; 0.3 s later it
 * mirrors the object named Highscores on y and z and restores its own texture. Pressing again
 * mirrors that object back.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class ButtonHS : MonoBehaviour
{
	private int touchCount;
    public Texture2D neww;
    public Texture2D oldd;
    public GameObject getridoff;

    public void Start ()
    { 
        Rect r1 =
            new Rect(Screen.width / -3.3f, Screen.height / -4, Screen.width / 6, Screen.height / 8);
    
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
        // An active object named Highscores must exist. GameObject.Find returns null otherwise,
        // and reading its transform then throws.
        GameObject hs = GameObject.Find("Highscores");
        Vector3 hsPosition = hs.transform.position;
        // Negating y and z toggles the position: (0, 5, 10) becomes (0, -5, -10), and the next tap
        // returns it to (0, 5, 10).
        hsPosition.z = hsPosition.z * -1;
        hsPosition.y = hsPosition.y * -1;
        hs.transform.position = hsPosition;
        getridoff = GameObject.FindWithTag("GUI");
        guiTexture.texture = oldd;
    }
}
