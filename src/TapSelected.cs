/*
 * A highlight that blinks and follows the current selection. Update alternates between two
 * textures about every 0.5 s, driven by onoff and two delayed coroutines that flip it. It also
 * moves its pixel inset onto the rectangle of the first panel whose static selection flag it finds
 * set. The rectangles repeat those the panels set in their own Start methods, so the highlight
 * sits over the selected panel.
 */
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
    
    public void Start () { 
        // onoff is public, but Start overwrites any inspector value, so blinking always begins
        // with neww.
        onoff = true;
    
    }
    
    public void Update () {
        // A coroutine starts on every frame, not once per phase. At a steady 60 fps about 30
        // copies of timed start in the first 0.5 s. The first to finish sets onoff false, and the
        // rest only rewrite false before the first timed1 sets it true again. Each texture
        // therefore shows for roughly 0.5 s.
        if (onoff)
        {
            StartCoroutine(timed());
            guiTexture.texture = neww;
        }
        else if (onoff == false)
        {
            StartCoroutine(timed1());
            guiTexture.texture = oldd;
        }
    
        // Flags are checked in this order and the first one set wins. If two are set at once, the
        // earlier case decides; with none set, the inset keeps its previous value.
        if (DesertEaglePanel.debselected)
        {
            Rect r1 = new Rect (Screen.width / 5, Screen.height / 7, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r1;
        }
        else if (GoldDesertEaglePanel.degselected)
        {
            Rect r2 = new Rect (Screen.width / 2.85f, Screen.height / 7, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r2;
        }
        else if (BerettaPanel.berrettaselected)
        {
            Rect r3 = new Rect (Screen.width / -10, Screen.height / -10, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r3;
        }
        else if (RedBerettaPanel.berrettaredselected)
        {
            Rect r4 = new Rect (Screen.width / 20, Screen.height / -10, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r4;
        }
        else if (ColtPanel.coltbselected)
        {
            Rect r5 = new Rect (Screen.width / -10, Screen.height / 7, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r5;
        }
        else if (GoldColtPanel.coltgselected)
        {
            Rect r6 = new Rect (Screen.width / 20, Screen.height / 7, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r6;
        }   
        else if (RevolverPanel.revolveselected)
        {
            // On 1920x1080 this is (384, -108, 240, 216), matching RevolverPanel's inset.
            Rect r7 = new Rect (Screen.width / 5, Screen.height / -10, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r7;
        }
        else if (BldyGoldRevolverPanel.gldrevolveselected)
        {
            Rect r8 = new Rect (Screen.width / 2.85f, Screen.height / -10, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r8;
        }
        else if (ThrowingKnifePanel.tkselected)
        {
            Rect r9 = new Rect (Screen.width / -10, Screen.height / -3, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r9;
        } 
        else if (ShurikenPanel.shurikenselected)
        {
            Rect r0 = new Rect (Screen.width / 2.85f, Screen.height / -3, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r0;
        }
        else if (RainBowSkullPanel.rbskullselected)
        {
            Rect r10 = new Rect (Screen.width / 5, Screen.height / -3, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r10;
        }
        else if (StingerPanel.stingerselected)
        {
            Rect r11 = new Rect (Screen.width / 20, Screen.height / -3, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r11;
        } 
        else if (UnknownPanel.redcamselected)
        {
            Rect r12 = new Rect (Screen.width / -4, Screen.height / 7, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r12;
        }
        else if (EvilWingPanel.evilwingselected)
        {
            Rect r13 = new Rect (Screen.width / -4, Screen.height / -3, Screen.width / 8, Screen.height / 5);
            guiTexture.pixelInset = r13;
        }
    }
    
    public IEnumerator timed ()
    {
        yield return new WaitForSeconds(0.5f);
        onoff = false;
    } 
    
    public IEnumerator timed1 ()
    {
        yield return new WaitForSeconds(0.5f);
        onoff = true;
    }
}
