/*
 * A selectable panel sharing its state through the static revolveselected flag. A tap beginning on
 * it sets the flag. Any other touch clears the flag if another panel's flag is set. TapSelected
 * follows the flag to draw its highlight here.
 */
using UnityEngine;

[System.Serializable]
public class RevolverPanel : MonoBehaviour
{
    private int touchCount;
    public static bool revolveselected;
    public void Start()
    {
        // On 1920x1080 this is (384, -108, 240, 216); TapSelected's revolver case uses the same
        // values.
        Rect r1 =
        new Rect(Screen.width / 5, Screen.height / -10, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r1;
            
        // Start clears the flag so the panel opens unselected.
        revolveselected = false;
    }
    public void Update ()
    {
        for(int i = 0; i < Input.touchCount; ++i) {
            Touch touch = Input.GetTouch(i);
            // check if panel is tapped
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
                touchCount++;
                revolveselected = true;
            }   
            
            else if (
                BldyGoldRevolverPanel.gldrevolveselected ||
                RainBowSkullPanel.rbskullselected ||
                ThrowingKnifePanel.tkselected ||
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
                        // The else branch also runs for touches in later phases, such as a finger
                        // still held on this panel after the frame it began. Such a touch can
                        // clear the flag when another flag is still set.
                        revolveselected = false;
                    }
        }

    }
}
