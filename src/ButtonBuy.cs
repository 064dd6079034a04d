/*
 * Drives the shop's buy button. A touch that begins on its GUITexture swaps in the pressed texture
 * and plays a click effect, then checks every item panel's static selection flag, showing or
 * hiding the shared message alerts and clearing ButtonShop.shopopen. The checks are independent
 * ifs run in order, so when several match, the alerts left showing are those set by the last
 * matching block. Ownership comes from PlayerPrefs keys ending in Buy and funds from
 * MoneyControl.moneycounter, and no key is written here. The static alerts array is filled in
 * Start and ButtonEquip reads it too, so this Start must run before any equip press.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonBuy : MonoBehaviour {
	
	private int touchCount = 0;
	string bought ="";
	string bought1 ="";
	public Texture2D neww;
	public Texture2D oldd;
	
	/// <summary>
	/// Shared with ButtonEquip. Index meanings follow the names found in Start: 0 already bought, 1
	/// confirm purchase, 2 confirm close, 3 not enough silver, 4 go buy first, 5 nothing selected,
	/// 6 demo. Only 0 through 6 are filled.
	/// </summary>
	public static GameObject[] alerts;
	
	void Start ()
	{
		// pixelInset is measured from the object's screen position, and the width terms use
		// integer division: on an 800 by 480 screen this gives x = -200, y ≈ -228.6, width 133 and
		// height 60.
		Rect px = new Rect (Screen.width / -4,  Screen.height / -2.1f,  Screen.width / 6,  Screen.height / 8);
		
		guiTexture.pixelInset = px;
		
		bought = "GunBought";
		bought1 = "KnifeBought";
		
		alerts = new GameObject[9];
		
		// GameObject.Find returns only active objects, so the alert objects must be active in the
		// scene when this runs, and the lookups must come before the SetActive(false) calls below.
		alerts[0] = GameObject.Find ("MessageAlert[AlreadyBought]");
		alerts[1] = GameObject.Find ("MessageAlert[ConfirmPurchase]");
		alerts[2] = GameObject.Find ("MessageAlert[ConfirmClose]");
		alerts[3] = GameObject.Find ("MessageAlert[NotEnoughSilver]");
		alerts[4] = GameObject.Find ("MessageAlert[GoBuyFirst]");
		alerts[5] = GameObject.Find ("MessageAlert[NothingSelected]");
		alerts[6] = GameObject.Find ("MessageAlert[Demo]");
		
		
		alerts[0].SetActive(false);
		alerts[1].SetActive(false);
		alerts[2].SetActive(false);
		alerts[3].SetActive(false);
		alerts[4].SetActive(false);
		alerts[5].SetActive(false);
		alerts[6].SetActive(false);
		
	}
	
	void Update() 
	{
		
		// Each touch that begins on the button in this frame runs the whole handler, so two
		// fingers landing together run it twice.
		for (int i=0; i<Input.touchCount; i++)
		{
			Touch touch = Input.touches[i];
			
			if (touch.phase == TouchPhase.Began)
			{
				if (guiTexture.HitTest(touch.position))
				{
					touchCount++;
					
					// Pressed look; several blocks below put oldd back at once, and timed restores
					// it after 0.3 seconds in any case.
					guiTexture.texture = neww;
					
					StartCoroutine("timed");
					Instantiate(Resources.Load("SFXGUI"));
					
					// None of the twelve listed panels is selected, so the nothing-selected alert
					// shows. UnknownPanel and EvilWingPanel are not in this list, so selecting
					// only one of them also lands here before the check below hides the alert
					// again.
					if (ThrowingKnifePanel.tkselected != true && ShurikenPanel.shurikenselected != true && RainBowSkullPanel.rbskullselected != true 
						&& StingerPanel.stingerselected != true && RevolverPanel.revolveselected != true && BldyGoldRevolverPanel.gldrevolveselected != true 
						&& DesertEaglePanel.debselected != true && GoldDesertEaglePanel.degselected != true && BerettaPanel.berrettaselected != true
						&& RedBerettaPanel.berrettaredselected != true && ColtPanel.coltbselected != true && GoldColtPanel.coltgselected != true)
					{
						alerts[5].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;
					}
					
					// Any listed panel selected: both confirm alerts go up as the default, and the
					// item checks further down may hide them and show another alert instead.
					if (ThrowingKnifePanel.tkselected || ShurikenPanel.shurikenselected || RainBowSkullPanel.rbskullselected 
						|| StingerPanel.stingerselected || RevolverPanel.revolveselected || BldyGoldRevolverPanel.gldrevolveselected 
						|| DesertEaglePanel.debselected || GoldDesertEaglePanel.degselected || BerettaPanel.berrettaselected
						|| RedBerettaPanel.berrettaredselected || ColtPanel.coltbselected || GoldColtPanel.coltgselected)
					{
						alerts[1].SetActive(true);
						alerts[2].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;
					
					}
					
					// This reopen does not last the pass: the UnknownPanel and EvilWingPanel
					// blocks near the end set shopopen back to false and show the demo alert.
					if (UnknownPanel.redcamselected || EvilWingPanel.evilwingselected)
					{
						alerts[5].SetActive(false);
						ButtonShop.shopopen = true;
					}

					// The revolver, bloody gold revolver, both Berettas, shuriken and rainbow
					// skull all end in the demo alert, replacing the confirm alerts raised above.
					if (RevolverPanel.revolveselected)
					{
						
						alerts[0].SetActive(false);
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[6].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					if (BldyGoldRevolverPanel.gldrevolveselected)
					{
						
						alerts[0].SetActive(false);
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[6].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					// Owned when the DesertEagleBlackBuy key exists; the already-bought alert then
					// replaces the confirm and not-enough alerts.
					if (DesertEaglePanel.debselected && PlayerPrefs.HasKey("DesertEagleBlackBuy"))
					{
						Debug.Log ("YouAlreadyHaveThisDesertEagleBlack");
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[3].SetActive(false);
						alerts[0].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}

					// Example: not owned and moneycounter at 5500, below 6000, so alert 3 shows;
					// at 6000 or more no block here fires and the confirm alerts from above stay
					// up. The gold Desert Eagle, gold Colt and Stinger follow the same pattern
					// with 10000, 4000 and 5000.
					if (DesertEaglePanel.debselected && !PlayerPrefs.HasKey("DesertEagleBlackBuy") && MoneyControl.moneycounter < 6000)
					{
						alerts[0].SetActive(false);
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[3].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					if (GoldDesertEaglePanel.degselected && PlayerPrefs.HasKey("DesertEagleGoldBuy"))
					{
						Debug.Log ("YouAlreadyHaveThisDesertEagleGold");
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[3].SetActive(false);
						alerts[0].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					if (GoldDesertEaglePanel.degselected && !PlayerPrefs.HasKey("DesertEagleGoldBuy") && MoneyControl.moneycounter < 10000)
					{
						alerts[0].SetActive(false);
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[3].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					if (BerettaPanel.berrettaselected)
					{
						
						alerts[0].SetActive(false);
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[6].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					if (RedBerettaPanel.berrettaredselected)
					{
						
						alerts[0].SetActive(false);
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[6].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					// The two halves cover both states of ColtBlackBuy, so selecting the black
					// Colt shows the already-bought alert whatever PlayerPrefs holds.
					if (ColtPanel.coltbselected && !PlayerPrefs.HasKey("ColtBlackBuy") || ColtPanel.coltbselected && PlayerPrefs.HasKey("ColtBlackBuy"))
					{
						Debug.Log ("YouAlreadyHaveThisColtBlack");
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[3].SetActive(false);
						alerts[0].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					if (GoldColtPanel.coltgselected && PlayerPrefs.HasKey("ColtGoldBuy"))
					{
						Debug.Log ("YouAlreadyHaveThisColtGol");
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[3].SetActive(false);
						alerts[0].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					if (GoldColtPanel.coltgselected && !PlayerPrefs.HasKey("ColtGoldBuy") && MoneyControl.moneycounter < 4000)
					{
						alerts[0].SetActive(false);
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[3].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					// Runs after the block that set shopopen true, so a red cam selection ends
					// with the shop flag false and the demo alert shown.
					if (UnknownPanel.redcamselected)
					{
						
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[3].SetActive(false);
						alerts[6].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					// As with the black Colt, both halves together make this fire whenever the
					// throwing knife panel is selected, whatever ThrowKnifeBuy holds.
					if (ThrowingKnifePanel.tkselected && !PlayerPrefs.HasKey("ThrowKnifeBuy")|| ThrowingKnifePanel.tkselected && PlayerPrefs.HasKey("ThrowKnifeBuy"))
					{
						Debug.Log ("YouAlreadyHaveThisShuriken");
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[3].SetActive(false);
						alerts[0].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					if (ShurikenPanel.shurikenselected)
					{
						
						alerts[0].SetActive(false);
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[6].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					if (RainBowSkullPanel.rbskullselected)
					{
						
						alerts[0].SetActive(false);
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[6].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					if (StingerPanel.stingerselected && PlayerPrefs.HasKey("StingerBuy"))
					{
						Debug.Log ("YouAlreadyHaveThisStinger");
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[3].SetActive(false);
						alerts[0].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					if (StingerPanel.stingerselected && !PlayerPrefs.HasKey("StingerBuy") && MoneyControl.moneycounter < 5000)
					{
						alerts[0].SetActive(false);
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[3].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
					
					// Same for EvilWingPanel: its earlier reopen is overwritten here.
					if (EvilWingPanel.evilwingselected)
					{
						
						alerts[1].SetActive(false);
						alerts[2].SetActive(false);
						alerts[3].SetActive(false);
						alerts[6].SetActive(true);
						ButtonShop.shopopen = false;
						guiTexture.texture = oldd;				
					}
			
				}
			}
		}
		
	}
	
	/// <summary>
	/// Started by name on each press. After 0.3 seconds it schedules one SFXGUI clone for
	/// destruction 2 seconds later and restores the idle texture. Instantiate names copies with a
	/// (Clone) suffix, which is what the Find matches; with several clones alive, one is picked per
	/// call.
	/// </summary>
	public IEnumerator timed()
	{
		yield return new WaitForSeconds (.3f);
		Destroy(GameObject.Find("SFXGUI(Clone)"), 2);
		guiTexture.texture = oldd;
	}
	
}
