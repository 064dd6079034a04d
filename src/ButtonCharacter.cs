using UnityEngine;
using System.Collections;

/// <summary>
/// Character button of the character choice, one for each character. After the click's 0.3 s it
/// saves its own key ("Man", "Female" or "Blockyman") in place of the other two and sets maptime,
/// which brings up the map choice.
/// </summary>
[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class ButtonCharacter : MonoBehaviour
{
	private int touchCount;
    public Texture2D neww;
    public Texture2D oldd;
    public string character;

    public void Start ()
    { 
        // The three buttons share this inset; each object's own position sets it apart.
        Rect r1 =
            new Rect(Screen.width / -10, Screen.height / -6, Screen.width / 5, Screen.height / 3);
    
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
        // PlayerScript and the level's buttons tell the characters apart by which key exists.
        PlayerPrefs.DeleteKey("Man");
        PlayerPrefs.DeleteKey("Female");
        PlayerPrefs.DeleteKey("Blockyman");
        PlayerPrefs.SetString(character, character);
        MainGUIControl.maptime = true;
        guiTexture.texture = oldd;
    }
}
