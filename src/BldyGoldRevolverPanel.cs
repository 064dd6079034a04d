/*
 * Works like the other item panels. Start places this texture and clears its static flag, each new
 * tap on it raises the flag, and any other touch lowers the flag while another item's flag is set.
 */
using System;
using UnityEngine;

[Serializable]
public class BldyGoldRevolverPanel : MonoBehaviour
{
	private int touchCount;

	[NonSerialized]
	public static bool gldrevolveselected;

	public BldyGoldRevolverPanel()
	{
	}

	public void Start()
	{
		// The x offset uses float division; at 1280x720 x is about 449.1, y -72, width 160 and
		// height 144.
		Rect rect = new Rect(Screen.width / 2.85f, Screen.height / -10, Screen.width / 8, Screen.height / 5);
		this.guiTexture.pixelInset = rect;
		// Static fields outlive scene loads, so the flag is reset here.
		BldyGoldRevolverPanel.gldrevolveselected = false;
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
				BldyGoldRevolverPanel.gldrevolveselected = true;
			}
			else
			{
				bool otherSelected = RevolverPanel.revolveselected || ThrowingKnifePanel.tkselected || RainBowSkullPanel.rbskullselected || ShurikenPanel.shurikenselected || StingerPanel.stingerselected || DesertEaglePanel.debselected || GoldDesertEaglePanel.degselected || BerettaPanel.berrettaselected || RedBerettaPanel.berrettaredselected || ColtPanel.coltbselected || GoldColtPanel.coltgselected || UnknownPanel.redcamselected || EvilWingPanel.evilwingselected;
				if (otherSelected)
				{
					BldyGoldRevolverPanel.gldrevolveselected = false;
				}
			}
			i++;
		}
	}

    public virtual void Main()
    {
    }
}
