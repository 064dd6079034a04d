/*
 * A selectable panel whose static redcamselected flag is set by a tap beginning on it. The flag is
 * cleared during other touches once another panel's flag is set. TapSelected uses this flag to
 * place its highlight on this panel's rectangle.
 */
using UnityEngine;

[System.Serializable]
public class UnknownPanel : MonoBehaviour
{
	private int touchCount;
	public static bool redcamselected;

    public void Start()
    {
        // Integer division gives (-480, 154, 240, 216) on 1920x1080, matching TapSelected's
        // rectangle for this flag.
        Rect r1 = new Rect (Screen.width / -4, Screen.height / 7, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r1;
        
            // Start makes each instance begin unselected.
            redcamselected = false;
    }
    
    public void Update ()
    {
        for(int i = 0; i < Input.touchCount; ++i) {
            Touch touch = Input.GetTouch(i);
            // check if panel is tapped
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
                touchCount++;
                redcamselected = true;          
            }   
            
            else if (RevolverPanel.revolveselected ||
            BldyGoldRevolverPanel.gldrevolveselected ||
            RainBowSkullPanel.rbskullselected ||
            ThrowingKnifePanel.tkselected ||
            ShurikenPanel.shurikenselected ||
            StingerPanel.stingerselected ||
            DesertEaglePanel.debselected ||
            GoldDesertEaglePanel.degselected ||
            BerettaPanel.berrettaselected ||
            RedBerettaPanel.berrettaredselected ||
            GoldColtPanel.coltgselected ||
            ColtPanel.coltbselected ||
            EvilWingPanel.evilwingselected)
                {
                    // A touch elsewhere clears the flag only when some other panel is selected, so
                    // tapping empty space keeps this selection.
                    redcamselected = false;
                }
        
        }
    }
}
