/*
 * A selectable panel. A tap beginning on it sets the static stingerselected flag. During other
 * touches the flag is cleared when another panel's flag is set. TapSelected reads the flag to
 * place its highlight. Each frame the panel also picks its texture from two PlayerPrefs keys.
 */
using UnityEngine;

[System.Serializable]
public class StingerPanel : MonoBehaviour
{
	private int touchCount;
	public static bool stingerselected;
    public Texture2D stingerequipped;
    public Texture2D stingerbought;
    
    public void Start()
    {
        // On 1920x1080 this is (96, -360, 240, 216), the rectangle TapSelected uses for the
        // stinger case.
        Rect r1 =
        new Rect(Screen.width / 20, Screen.height / -3, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r1;
            
        stingerselected = false;
    }

    public void Update ()
    {
        for(int i = 0; i < Input.touchCount; ++i) {
            Touch touch = Input.GetTouch(i);
            // check if panel is tapped
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
                touchCount++;
                stingerselected = true;
                
                
            }   
            
            else if (RevolverPanel.revolveselected ||
            BldyGoldRevolverPanel.gldrevolveselected ||
            ThrowingKnifePanel.tkselected ||
            RainBowSkullPanel.rbskullselected ||
            ShurikenPanel.shurikenselected ||
            DesertEaglePanel.debselected ||
            GoldDesertEaglePanel.degselected ||
            BerettaPanel.berrettaselected ||
            RedBerettaPanel.berrettaredselected ||
            ColtPanel.coltbselected ||
            GoldColtPanel.coltgselected ||
            UnknownPanel.redcamselected ||
            EvilWingPanel.evilwingselected)
                {
                    stingerselected = false;
                }
        }
        
        // Only key presence is checked, never stored values. With StingerEquipped present the
        // equipped texture shows. With only StingerBuy it is the bought texture. With neither key,
        // the texture assigned in the scene is left alone.
        if (PlayerPrefs.HasKey("StingerBuy"))
        {
            guiTexture.texture = stingerbought;
        }
        
        if (PlayerPrefs.HasKey("StingerEquipped"))
        {
            guiTexture.texture = stingerequipped;
        }
        if (!PlayerPrefs.HasKey("StingerEquipped") && PlayerPrefs.HasKey("StingerBuy"))
        {
            guiTexture.texture = stingerbought;
        }
    }    
}
