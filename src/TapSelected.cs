using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class TapSelected : MonoBehaviour
{
	private int touchCount;
    public Texture2D neww;
    public Texture2D oldd;
    public bool onoff;
    
    /// <summary>
    /// The marker starts in its "neww" phase.
    /// </summary>
    public void Start () { 
        onoff = true;
    
    }
    
    /// <summary>
    /// Alternates between the neww and oldd textures. Each phase flips onoff back about 0.5 s after
    /// it is set.
    /// </summary>
    public void Update () {
        bool bollean2 = true;
        if (onoff == bollean2)
        {
            StartCoroutine(timed());
            guiTexture.texture = neww;
        }
        else if (onoff == false)
        {
            StartCoroutine(timed1());
            guiTexture.texture = oldd;
        }
    
        // The first true flag in this chain wins. Panels only clear their own flag on a touch, so
        // this order decides which one is highlighted while two flags are still true.
        if (DesertEaglePanel.debselected == bollean2)
        {
            // Each rect copies the matching panel's Start inset. Changing one without the other
            // misaligns the marker.
            Rect r1 = new Rect (Screen.width / 5, Screen.height / 7, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r1;
        }
        else if (GoldDesertEaglePanel.degselected == bollean2)
        {
            Rect r2 = new Rect (Screen.width / 2.85f, Screen.height / 7, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r2;
        }
        else if (BerettaPanel.berrettaselected == bollean2)
        {
            Rect r3 = new Rect (Screen.width / -10, Screen.height / -10, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r3;
        }
        else if (RedBerettaPanel.berrettaredselected == bollean2)
        {
            // The same as RedBerettaPanel's rect. At 1280x720 this is (64, -72, 160, 144).
            Rect r4 = new Rect (Screen.width / 20, Screen.height / -10, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r4;
        }
        else if (ColtPanel.coltbselected == bollean2)
        {
            Rect r5 = new Rect (Screen.width / -10, Screen.height / 7, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r5;
        }
        else if (GoldColtPanel.coltgselected == bollean2)
        {
            Rect r6 = new Rect (Screen.width / 20, Screen.height / 7, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r6;
        }   
        else if (RevolverPanel.revolveselected == bollean2)
        {
            Rect r7 = new Rect (Screen.width / 5, Screen.height / -10, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r7;
        }
        else if (BldyGoldRevolverPanel.gldrevolveselected == bollean2)
        {
            Rect r8 = new Rect (Screen.width / 2.85f, Screen.height / -10, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r8;
        }
        else if (ThrowingKnifePanel.tkselected == bollean2)
        {
            Rect r9 = new Rect (Screen.width / -10, Screen.height / -3, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r9;
        } 
        else if (ShurikenPanel.shurikenselected == bollean2)
        {
            Rect r0 = new Rect (Screen.width / 2.85f, Screen.height / -3, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r0;
        }
        else if (RainBowSkullPanel.rbskullselected == bollean2)
        {
            Rect r10 = new Rect (Screen.width / 5, Screen.height / -3, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r10;
        }
        else if (StingerPanel.stingerselected == bollean2)
        {
            Rect r11 = new Rect (Screen.width / 20, Screen.height / -3, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r11;
        } 
        else if (UnknownPanel.redcamselected == bollean2)
        {
            // The same as UnknownPanel's inset.
            Rect r12 = new Rect (Screen.width / -4, Screen.height / 7, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r12;
        }
        else if (EvilWingPanel.evilwingselected == bollean2)
        {
            Rect r13 = new Rect (Screen.width / -4, Screen.height / -3, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r13;
        }
    }
    
    /// <summary>
    /// Ends the "neww" phase after half a second.
    /// </summary>
    public IEnumerator timed ()
    {
        yield return new WaitForSeconds(0.5f);
        onoff = false;
    } 
    
    /// <summary>
    /// Ends the "oldd" phase after half a second.
    /// </summary>
    public IEnumerator timed1 ()
    {
        yield return new WaitForSeconds(0.5f);
        onoff = true;
    }
}
