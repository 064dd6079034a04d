/*
 * A selectable panel whose static berrettaredselected flag turns on when a tap begins on it. While
 * any touch that did not begin here is processed, the flag turns off if another panel's flag is
 * found set. TapSelected reads the flag to position its highlight.
 */
using UnityEngine;

[System.Serializable]
public class RedBerettaPanel : MonoBehaviour
{
    private int touchCount;
    public static bool berrettaredselected;

    public void Start()
    {
        // Gives (96, -108, 240, 216) on 1920x1080, matching the rectangle TapSelected uses for
        // this panel.
        Rect r1 = new Rect (Screen.width / 20, Screen.height / -10, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r1;
        
            // Resetting the static flag in Start makes every load of this panel begin unselected.
            berrettaredselected = false;
    }
    
    public void Update ()
    {
        for(int i = 0; i < Input.touchCount; ++i) {
            Touch touch = Input.GetTouch(i);
            // check if panel is tapped
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
                touchCount++;
                berrettaredselected = true;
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
                ColtPanel.coltbselected ||
                GoldColtPanel.coltgselected ||
                UnknownPanel.redcamselected ||
                EvilWingPanel.evilwingselected)
                {
                    // Clearing needs another panel's flag to be set. A tap on empty space reaches
                    // this branch but leaves the selection on.
                    berrettaredselected = false;
                }
        }

    }
}
