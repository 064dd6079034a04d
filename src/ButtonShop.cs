using UnityEngine;
using System.Collections;

/// <summary>
/// Shop button. After the click's 0.3 s it sets shopopen, which opens the weapon shop.
/// </summary>
[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class ButtonShop : MonoBehaviour
{
	private int touchCount;
    public Texture2D neww;
    public Texture2D oldd;
    [System.NonSerialized]
    public static bool shopopen;

    public void Start ()
    { 
        // Second in the row above the achievements, high-score and exit row.
        Rect r1 =
            new Rect(Screen.width / -3.3f, Screen.height / -12, Screen.width / 6, Screen.height / 8);
    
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
        shopopen = true;
        guiTexture.texture = oldd;
    }
}
