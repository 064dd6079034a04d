/*
 * A selectable panel. A tap beginning on it sets the static tkselected flag, which is cleared
 * during other touches when another panel's flag is set. TapSelected reads the flag for its
 * highlight. Every frame the panel also chooses its texture from the ThrowKnifeBuy and
 * ThrowKnifeEquipped PlayerPrefs keys.
 */
using UnityEngine;

[System.Serializable]
public class ThrowingKnifePanel : MonoBehaviour
{
    private int touchCount;
    public static bool tkselected;
    public Texture2D tkequipped;
    public Texture2D tkbought;
    public void Start()
    {
        // On 1920x1080 this is (-192, -360, 240, 216), the same rectangle TapSelected uses for
        // this panel.
        Rect r1 =
        new Rect(Screen.width / -10, Screen.height / -3, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r1;
            
        tkselected = false;
    }

    public void Update ()
    {
        for(int i = 0; i < Input.touchCount; ++i) {
            Touch touch = Input.GetTouch(i);
            // check if panel is tapped
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
                touchCount++;
                tkselected = true;
                      
            }   
            
            else if (RevolverPanel.revolveselected ||
            BldyGoldRevolverPanel.gldrevolveselected ||
            RainBowSkullPanel.rbskullselected ||
            ShurikenPanel.shurikenselected ||
            StingerPanel.stingerselected ||
            DesertEaglePanel.debselected ||
            GoldDesertEaglePanel.degselected ||
            BerettaPanel.berrettaselected ||
            RedBerettaPanel.berrettaredselected ||
            ColtPanel.coltbselected ||
            GoldColtPanel.coltgselected ||
            UnknownPanel.redcamselected ||
            EvilWingPanel.evilwingselected)
                {
                    tkselected = false;
                }
        }        
        // Only whether each key exists matters. Both keys present: the bought texture is set, then
        // replaced by the equipped one, and the last check fails. Only ThrowKnifeBuy present: the
        // bought texture. No key: the scene's texture stays.
        if (PlayerPrefs.HasKey("ThrowKnifeBuy"))
        {
            guiTexture.texture = tkbought;
        }
        
        if (PlayerPrefs.HasKey("ThrowKnifeEquipped"))
        {
            guiTexture.texture = tkequipped;
        }
        if (!PlayerPrefs.HasKey("ThrowKnifeEquipped") && PlayerPrefs.HasKey("ThrowKnifeBuy"))
        {
            guiTexture.texture = tkbought;
        }
    }    
}
