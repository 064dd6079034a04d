/*
 * A selectable panel. A tap beginning on its GUITexture sets the static shurikenselected flag.
 * During any other touch, the flag is dropped when one of the other panels' flags is set.
 * TapSelected reads the flag to place its highlight.
 */
using UnityEngine;

[System.Serializable]
public class ShurikenPanel : MonoBehaviour
{
    private int touchCount;
    public static bool shurikenselected;
    
    public void Start()
    {
        // Screen.width / 2.85f is a float division; on 1920x1080 the inset is about (673.7, -360,
        // 240, 216).
        Rect r1 =
        new Rect(Screen.width / 2.85f, Screen.height / -3, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r1;
            
        // Every new instance starts with the shared flag false.
        shurikenselected = false;
    }

    public void Update ()
    {
        for(int i = 0; i < Input.touchCount; ++i) {
            Touch touch = Input.GetTouch(i);
            // check if panel is tapped
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
                touchCount++;
                shurikenselected = true;
  
            }   
            
            else if (RevolverPanel.revolveselected ||
            BldyGoldRevolverPanel.gldrevolveselected ||
            ThrowingKnifePanel.tkselected ||
            RainBowSkullPanel.rbskullselected ||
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
                    // Reached only inside the touch loop, so without touches the flag keeps its
                    // last value.
                    shurikenselected = false;
                }
        }

    }
}
