/*
 * Turns a texture into one selectable shop item. Start places it and clears a static flag. Update
 * raises the flag on a fresh tap and drops it once another item panel's flag is up, and
 * MainGUIControl reads the flag.
 */
using System;
using UnityEngine;

[Serializable]
public class BerettaPanel : MonoBehaviour
{
	private int touchCount;

	[NonSerialized]
	public static bool berrettaselected;

	public BerettaPanel()
	{
	}

	public void Start()
	{
		// At 1280x720 the integer divisions give x -128, y -72, width 160 and height 144 pixels.
		Rect rect = new Rect(Screen.width / -10, Screen.height / -10, Screen.width / 8, Screen.height / 5);
		this.guiTexture.pixelInset = rect;
		// Static fields keep their values across scene loads, so the flag is cleared on every
		// start.
		BerettaPanel.berrettaselected = false;
	}

	public void Update()
	{
		int i = 0;
		while (i < Input.touchCount)
		{
			Touch touch = Input.GetTouch(i);
			bool tapped = touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position);
			if (tapped)
			{
				this.touchCount++;
				BerettaPanel.berrettaselected = true;
			}
			else
			{
				// This branch runs only for touches that are not a new tap here, so with no
				// touches the flag keeps its value.
				bool otherSelected = RevolverPanel.revolveselected || BldyGoldRevolverPanel.gldrevolveselected || RainBowSkullPanel.rbskullselected || ThrowingKnifePanel.tkselected || ShurikenPanel.shurikenselected || StingerPanel.stingerselected || DesertEaglePanel.debselected || GoldDesertEaglePanel.degselected || RedBerettaPanel.berrettaredselected || ColtPanel.coltbselected || GoldColtPanel.coltgselected || UnknownPanel.redcamselected || EvilWingPanel.evilwingselected;
				if (otherSelected)
				{
					BerettaPanel.berrettaselected = false;
				}
			}
			i++;
		}
	}

    public virtual void Main()
    {
    }
}
