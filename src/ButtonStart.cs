using UnityEngine;
using System.Collections;

/// <summary>
/// Start button. After the click's 0.3 s it sets started, which brings up the character choice.
/// </summary>
[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class ButtonStart : MonoBehaviour
{
	private int touchCount;
    public Texture2D neww;
    public Texture2D oldd;
    [System.NonSerialized]
    public static bool started;

    public void Start ()
    { 
        // First in the row above the achievements, high-score and exit row.
        Rect r1 =
            new Rect(Screen.width / -2.05f, Screen.height / -12, Screen.width / 6, Screen.height / 8);
    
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
        started = true;
        guiTexture.texture = oldd;
    }
}
