using System;
using UnityEngine;

/// <summary>
/// Shop panel for the gold revolver; it uses the same select and clear rules as the other weapon
/// panels.
/// </summary>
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
		// Sits right of centre: on 1280x720 this gives x ~449.1, y = -72, w = 160, h = 144.
		Rect rect = new Rect(Screen.width / 2.85f, Screen.height / -10, Screen.width / 8, Screen.height / 5);
		this.guiTexture.pixelInset = rect;
		BldyGoldRevolverPanel.gldrevolveselected = false;
	}

	public void Update()
	{
		bool on = true;
		int i = 0;
		while (i < Input.touchCount)
		{
			Touch touch = Input.GetTouch(i);
			// Only the touch-began phase is taken, so one tap sets the flag once.
			bool tapped = touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position);
			bool hit = tapped;
			if (hit)
			{
				this.touchCount++;
				BldyGoldRevolverPanel.gldrevolveselected = true;
			}
			else
			{
				// The flag is cleared only by a touch that misses this panel while some other
				// weapon flag is set. Without any touch the selection stays as it is.
				bool otherSelected = RevolverPanel.revolveselected == on || ThrowingKnifePanel.tkselected == on || RainBowSkullPanel.rbskullselected == on || ShurikenPanel.shurikenselected == on || StingerPanel.stingerselected == on || DesertEaglePanel.debselected == on || GoldDesertEaglePanel.degselected == on || BerettaPanel.berrettaselected == on || RedBerettaPanel.berrettaredselected == on || ColtPanel.coltbselected == on || GoldColtPanel.coltgselected == on || UnknownPanel.redcamselected == on || EvilWingPanel.evilwingselected == on;
				bool deselect = otherSelected;
				if (deselect)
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
