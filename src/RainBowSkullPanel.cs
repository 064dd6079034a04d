/*
 * A selectable panel. Its static rbskullselected flag is set by a tap that begins on this panel.
 * The flag is cleared when, during a touch that did not begin here, any other panel's selection
 * flag is found set. TapSelected reads this flag to move its highlight onto this panel's
 * rectangle.
 */
using UnityEngine;

[System.Serializable]
public class RainBowSkullPanel : MonoBehaviour
{
    private int touchCount;
    public static bool rbskullselected;

    public void Start()
    {
        // On 1920x1080 the inset is (384, -360, 240, 216), the same rectangle TapSelected uses for
        // this flag.
        Rect r1 =
        new Rect(Screen.width / 5, Screen.height / -3, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r1;
            
        // Start resets the shared flag, so each new instance begins unselected.
        rbskullselected = false;
    }
    
    public void Update ()
    {
        // The body runs once per active touch. With no touches in a frame the flag keeps its
        // value, so a selection persists until a later touch.
        for(int i = 0; i < Input.touchCount; ++i) {
            Touch touch = Input.GetTouch(i);
            // check if panel is tapped
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
                touchCount++;
                rbskullselected = true;                   
            }   
            
            else if (RevolverPanel.revolveselected ||
                BldyGoldRevolverPanel.gldrevolveselected ||
                ThrowingKnifePanel.tkselected ||
                ShurikenPanel.shurikenselected ||
                StingerPanel.stingerselected ||
                DesertEaglePanel.debselected ||
                GoldDesertEaglePanel.degselected ||
                BerettaPanel.berrettaselected ||
                RedBerettaPanel.berrettaredselected||
                ColtPanel.coltbselected ||
                GoldColtPanel.coltgselected ||
                UnknownPanel.redcamselected ||
                EvilWingPanel.evilwingselected)
                    {
                        rbskullselected = false;
                    }
        }
    }
}
