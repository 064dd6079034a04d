using UnityEngine;

/// <summary>
/// Panel that uses the redcamselected flag, with the same single-selection rule as the other
/// panels.
/// </summary>
[System.Serializable]
public class UnknownPanel : MonoBehaviour
{
	private int touchCount;
	public static bool redcamselected;

    public void Start()
    {
        // This must equal TapSelected r12.
        Rect r1 = new Rect (Screen.width / -4, Screen.height / 7, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r1;
        
            redcamselected = false;
    }
    
    public void Update ()
    {
        bool b = true;
        for(int i = 0; i < Input.touchCount; ++i) {
            Touch touch = Input.GetTouch(i);
            // check if panel is tapped
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
                touchCount++;
                // The flag stays true until a later touch arrives while another flag is set.
                redcamselected = true;          
            }   
            
            else if (RevolverPanel.revolveselected == b ||
            BldyGoldRevolverPanel.gldrevolveselected ||
            RainBowSkullPanel.rbskullselected == b ||
            ThrowingKnifePanel.tkselected == b ||
            ShurikenPanel.shurikenselected == b ||
            StingerPanel.stingerselected == b ||
            DesertEaglePanel.debselected == b ||
            GoldDesertEaglePanel.degselected == b ||
            BerettaPanel.berrettaselected == b ||
            RedBerettaPanel.berrettaredselected == b ||
            GoldColtPanel.coltgselected == b ||
            ColtPanel.coltbselected == b ||
            EvilWingPanel.evilwingselected == b)
                {
                    // Clears only on a touch, never on its own.
                    redcamselected = false;
                }
        
        }
    }
}
