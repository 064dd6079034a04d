/*
 * Drives the menu screens each frame from static flags that buttons and item panels write. The
 * start flag moves from the menu to character choice, the map flag moves on to map choice, and the
 * shop flag shows the shop frame. Update runs its blocks in a fixed order, and SetActive takes
 * effect at once, so an object touched twice in one frame ends in the state the later block set. A
 * view request from ButtonView shows the detail entry of whichever item panel is selected and
 * hides the other detail entries.
 */
using System;
using UnityEngine;

[Serializable]
public class MainGUIControl : MonoBehaviour
{
	/// <summary>
	/// Menu objects. Indices 0 to 5 are toggled as one group and index 6 shows with the character
	/// choice, so at least seven entries are needed or Update throws.
	/// </summary>
	public GameObject[] guis;

	/// <summary>
	/// Shop objects, indexed 0 to 35. Entries 3, 5, 12, 14, 16, 18, 20, 22, 24, 26, 28, 30, 33 and
	/// 35 are the per-item details, shown one at a time by view requests. The other 22 are shown
	/// every frame while the shop is open.
	/// </summary>
	public GameObject[] shopgui;

	/// <summary>
	/// Character choice objects; indices 0 to 3 are used.
	/// </summary>
	public GameObject[] charcgui;

	/// <summary>
	/// Map choice objects; indices 0 to 4 are used, hidden in Start and every frame maptime is off.
	/// </summary>
	public GameObject[] mapgui;

	[NonSerialized]
	public static bool moveon;

	[NonSerialized]
	public static bool startum;

	/// <summary>
	/// When true and the shop is closed, Update swaps the character choice for the map choice; this
	/// class only resets it, in Start.
	/// </summary>
	[NonSerialized]
	public static bool maptime;

	/// <summary>
	/// Set by Update once the shop opens. While it is true, the menu group guis 0 to 5 stays hidden
	/// and the menu-return branch further down cannot run.
	/// </summary>
	[NonSerialized]
	public static bool inshop;

	public MainGUIControl()
	{
	}

	/// <summary>
	/// Static fields keep their values across scene loads, so each shared flag is cleared here
	/// before the first Update reads it.
	/// </summary>
	public void Start()
	{
		// Needs a main camera carrying a SplashScreen component; otherwise this line throws and
		// none of the resets below run.
		Camera.main.GetComponent<SplashScreen>().enabled = false;
		MainGUIControl.moveon = false;
		MainGUIControl.maptime = false;
		MainGUIControl.inshop = false;
		ButtonShop.shopopen = false;
		ButtonStart.started = false;
		ButtonTutorial.tut = false;
		// Maps start hidden, and Update keeps hiding them every frame until maptime is set.
		this.mapgui[0].SetActive(false);
		this.mapgui[1].SetActive(false);
		this.mapgui[2].SetActive(false);
		this.mapgui[3].SetActive(false);
		this.mapgui[4].SetActive(false);
	}

	/// <summary>
	/// Each block reads static flags and overwrites whole groups, so the last block to touch an
	/// object decides its state for the frame. Example: with started set and the shop closed, the
	/// inshop block shows guis 0 to 5, and the character block later in the same frame hides them
	/// again.
	/// </summary>
	public void Update()
	{
		bool tutorialOff = !ButtonTutorial.tut;
		if (tutorialOff)
		{
			this.guis[0].SetActive(true);
			this.guis[1].SetActive(true);
			this.guis[2].SetActive(true);
			this.guis[3].SetActive(true);
			this.guis[4].SetActive(true);
			this.guis[5].SetActive(true);
		}
		bool tutorialOn = ButtonTutorial.tut;
		if (tutorialOn)
		{
			this.guis[0].SetActive(false);
			this.guis[1].SetActive(false);
			this.guis[2].SetActive(false);
			this.guis[3].SetActive(false);
			this.guis[4].SetActive(false);
			this.guis[5].SetActive(false);
		}
		// This block runs after the tutorial block, so when inshop is false the menu is
		// re-enabled even while the tutorial flag is set.
		bool menuFree = !MainGUIControl.inshop;
		if (menuFree)
		{
			this.guis[0].SetActive(true);
			this.guis[1].SetActive(true);
			this.guis[2].SetActive(true);
			this.guis[3].SetActive(true);
			this.guis[4].SetActive(true);
			this.guis[5].SetActive(true);
		}
		else
		{
			bool menuBlocked = MainGUIControl.inshop;
			if (menuBlocked)
			{
				this.guis[0].SetActive(false);
				this.guis[1].SetActive(false);
				this.guis[2].SetActive(false);
				this.guis[3].SetActive(false);
				this.guis[4].SetActive(false);
				this.guis[5].SetActive(false);
			}
		}
		// While the shop is closed, all 36 shop entries are hidden each frame. This also clears
		// any detail panel left showing from an earlier visit.
		bool shopClosed = !ButtonShop.shopopen;
		if (shopClosed)
		{
			this.shopgui[0].SetActive(false);
			this.shopgui[1].SetActive(false);
			this.shopgui[2].SetActive(false);
			this.shopgui[3].SetActive(false);
			this.shopgui[4].SetActive(false);
			this.shopgui[5].SetActive(false);
			this.shopgui[6].SetActive(false);
			this.shopgui[7].SetActive(false);
			this.shopgui[8].SetActive(false);
			this.shopgui[9].SetActive(false);
			this.shopgui[10].SetActive(false);
			this.shopgui[11].SetActive(false);
			this.shopgui[12].SetActive(false);
			this.shopgui[13].SetActive(false);
			this.shopgui[14].SetActive(false);
			this.shopgui[15].SetActive(false);
			this.shopgui[16].SetActive(false);
			this.shopgui[17].SetActive(false);
			this.shopgui[18].SetActive(false);
			this.shopgui[19].SetActive(false);
			this.shopgui[20].SetActive(false);
			this.shopgui[21].SetActive(false);
			this.shopgui[22].SetActive(false);
			this.shopgui[23].SetActive(false);
			this.shopgui[24].SetActive(false);
			this.shopgui[25].SetActive(false);
			this.shopgui[26].SetActive(false);
			this.shopgui[27].SetActive(false);
			this.shopgui[28].SetActive(false);
			this.shopgui[29].SetActive(false);
			this.shopgui[30].SetActive(false);
			this.shopgui[31].SetActive(false);
			this.shopgui[32].SetActive(false);
			this.shopgui[33].SetActive(false);
			this.shopgui[34].SetActive(false);
			this.shopgui[35].SetActive(false);
		}
		else
		{
			// Opening the shop sets inshop, which hides the menu above from the next frame
			// on. Nothing in this file clears it again after Start.
			bool shopOpen = ButtonShop.shopopen;
			if (shopOpen)
			{
				MainGUIControl.inshop = true;
				// Only frame entries are switched on here; detail entries keep their state, so an
				// item's detail appears only after a view request.
				this.shopgui[0].SetActive(true);
				this.shopgui[1].SetActive(true);
				this.shopgui[2].SetActive(true);
				this.shopgui[4].SetActive(true);
				this.shopgui[6].SetActive(true);
				this.shopgui[7].SetActive(true);
				this.shopgui[8].SetActive(true);
				this.shopgui[9].SetActive(true);
				this.shopgui[10].SetActive(true);
				this.shopgui[11].SetActive(true);
				this.shopgui[13].SetActive(true);
				this.shopgui[15].SetActive(true);
				this.shopgui[17].SetActive(true);
				this.shopgui[19].SetActive(true);
				this.shopgui[21].SetActive(true);
				this.shopgui[23].SetActive(true);
				this.shopgui[25].SetActive(true);
				this.shopgui[27].SetActive(true);
				this.shopgui[29].SetActive(true);
				this.shopgui[31].SetActive(true);
				this.shopgui[32].SetActive(true);
				this.shopgui[34].SetActive(true);
			}
		}

		// The menu only returns when start, shop and inshop are all off. This re-enables
		// guis 0 to 5 even if the tutorial block just hid them.
		bool showMenu = !ButtonStart.started && !ButtonShop.shopopen && !MainGUIControl.inshop;
		if (showMenu)
		{
			this.guis[0].SetActive(true);
			this.guis[1].SetActive(true);
			this.guis[2].SetActive(true);
			this.guis[3].SetActive(true);
			this.guis[4].SetActive(true);
			this.guis[5].SetActive(true);
			// Entry 6 goes with the character choice, so it is hidden whenever the menu comes
			// back.
			this.guis[6].SetActive(false);
			this.charcgui[0].SetActive(false);
			this.charcgui[1].SetActive(false);
			this.charcgui[2].SetActive(false);
			this.charcgui[3].SetActive(false);
		}
		else
		{
			// With inshop set and started off, neither branch runs, and guis 0 to 5 stay hidden
			// from the inshop block above. Characters show only while the shop is closed.
			bool showCharacters = ButtonStart.started && !ButtonShop.shopopen;
			if (showCharacters)
			{
				this.guis[0].SetActive(false);
				this.guis[1].SetActive(false);
				this.guis[2].SetActive(false);
				this.guis[3].SetActive(false);
				this.guis[4].SetActive(false);
				this.guis[5].SetActive(false);
				this.guis[6].SetActive(true);
				this.charcgui[0].SetActive(true);
				this.charcgui[1].SetActive(true);
				this.charcgui[2].SetActive(true);
				this.charcgui[3].SetActive(true);
			}
		}
		// This block runs after the character block, so when maps show, the four characters shown
		// just above are hidden again in the same frame. Entry 6 keeps whatever the character
		// block set.
		bool mapHidden = !MainGUIControl.maptime;
		if (mapHidden)
		{
			this.mapgui[0].SetActive(false);
			this.mapgui[1].SetActive(false);
			this.mapgui[2].SetActive(false);
			this.mapgui[3].SetActive(false);
			this.mapgui[4].SetActive(false);
		}
		else
		{
			bool showMaps = MainGUIControl.maptime && !ButtonShop.shopopen;
			if (showMaps)
			{
				this.charcgui[0].SetActive(false);
				this.charcgui[1].SetActive(false);
				this.charcgui[2].SetActive(false);
				this.charcgui[3].SetActive(false);
				this.mapgui[0].SetActive(true);
				this.mapgui[1].SetActive(true);
				this.mapgui[2].SetActive(true);
				this.mapgui[3].SetActive(true);
				this.mapgui[4].SetActive(true);
			}
		}
		// Each view block answers a one-shot request. It needs the item's selection flag and
		// ButtonView.viewthis, hides the other thirteen detail entries, shows the item's own entry
		// and clears viewthis. Because viewthis is cleared, when several selection flags are set
		// only the first matching block in this order acts; for example, the knife (12) wins over
		// the shuriken (22).
		bool knifeView = ThrowingKnifePanel.tkselected && ButtonView.viewthis;
		if (knifeView)
		{
			this.shopgui[22].SetActive(false);
			this.shopgui[26].SetActive(false);
			this.shopgui[24].SetActive(false);
			this.shopgui[28].SetActive(false);
			this.shopgui[30].SetActive(false);
			this.shopgui[3].SetActive(false);
			this.shopgui[5].SetActive(false);
			this.shopgui[14].SetActive(false);
			this.shopgui[16].SetActive(false);
			this.shopgui[18].SetActive(false);
			this.shopgui[20].SetActive(false);
			this.shopgui[33].SetActive(false);
			this.shopgui[35].SetActive(false);
			this.shopgui[12].SetActive(true);
			ButtonView.viewthis = false;
		}
		// Detail entry for each selection: knife 12, shuriken 22, skull 26, stinger 24, revolver
		// 28, gold revolver 30, eagle 3, gold eagle 5, Beretta 14, red Beretta 16, Colt 18, gold
		// Colt 20, UnknownPanel 33, evil wing 35.
		bool shurikenView = ShurikenPanel.shurikenselected && ButtonView.viewthis;
		if (shurikenView)
		{
			this.shopgui[26].SetActive(false);
			this.shopgui[12].SetActive(false);
			this.shopgui[24].SetActive(false);
			this.shopgui[28].SetActive(false);
			this.shopgui[30].SetActive(false);
			this.shopgui[3].SetActive(false);
			this.shopgui[5].SetActive(false);
			this.shopgui[14].SetActive(false);
			this.shopgui[16].SetActive(false);
			this.shopgui[18].SetActive(false);
			this.shopgui[20].SetActive(false);
			this.shopgui[33].SetActive(false);
			this.shopgui[35].SetActive(false);
			this.shopgui[22].SetActive(true);
			ButtonView.viewthis = false;
		}
		bool skullView = RainBowSkullPanel.rbskullselected && ButtonView.viewthis;
		if (skullView)
		{
			this.shopgui[22].SetActive(false);
			this.shopgui[12].SetActive(false);
			this.shopgui[24].SetActive(false);
			this.shopgui[28].SetActive(false);
			this.shopgui[30].SetActive(false);
			this.shopgui[3].SetActive(false);
			this.shopgui[5].SetActive(false);
			this.shopgui[14].SetActive(false);
			this.shopgui[16].SetActive(false);
			this.shopgui[18].SetActive(false);
			this.shopgui[20].SetActive(false);
			this.shopgui[33].SetActive(false);
			this.shopgui[35].SetActive(false);
			this.shopgui[26].SetActive(true);
			ButtonView.viewthis = false;
		}
		bool stingerView = StingerPanel.stingerselected && ButtonView.viewthis;
		if (stingerView)
		{
			this.shopgui[22].SetActive(false);
			this.shopgui[12].SetActive(false);
			this.shopgui[26].SetActive(false);
			this.shopgui[28].SetActive(false);
			this.shopgui[30].SetActive(false);
			this.shopgui[3].SetActive(false);
			this.shopgui[5].SetActive(false);
			this.shopgui[14].SetActive(false);
			this.shopgui[16].SetActive(false);
			this.shopgui[18].SetActive(false);
			this.shopgui[20].SetActive(false);
			this.shopgui[33].SetActive(false);
			this.shopgui[35].SetActive(false);
			this.shopgui[24].SetActive(true);
			ButtonView.viewthis = false;
		}
		bool revolverView = RevolverPanel.revolveselected && ButtonView.viewthis;
		if (revolverView)
		{
			this.shopgui[22].SetActive(false);
			this.shopgui[12].SetActive(false);
			this.shopgui[26].SetActive(false);
			this.shopgui[24].SetActive(false);
			this.shopgui[30].SetActive(false);
			this.shopgui[3].SetActive(false);
			this.shopgui[5].SetActive(false);
			this.shopgui[14].SetActive(false);
			this.shopgui[16].SetActive(false);
			this.shopgui[18].SetActive(false);
			this.shopgui[20].SetActive(false);
			this.shopgui[33].SetActive(false);
			this.shopgui[35].SetActive(false);
			this.shopgui[28].SetActive(true);
			ButtonView.viewthis = false;
		}
		bool goldRevolverView = BldyGoldRevolverPanel.gldrevolveselected && ButtonView.viewthis;
		if (goldRevolverView)
		{
			this.shopgui[22].SetActive(false);
			this.shopgui[12].SetActive(false);
			this.shopgui[26].SetActive(false);
			this.shopgui[24].SetActive(false);
			this.shopgui[28].SetActive(false);
			this.shopgui[3].SetActive(false);
			this.shopgui[5].SetActive(false);
			this.shopgui[14].SetActive(false);
			this.shopgui[16].SetActive(false);
			this.shopgui[18].SetActive(false);
			this.shopgui[20].SetActive(false);
			this.shopgui[33].SetActive(false);
			this.shopgui[35].SetActive(false);
			this.shopgui[30].SetActive(true);
			ButtonView.viewthis = false;
		}
		bool eagleView = DesertEaglePanel.debselected && ButtonView.viewthis;
		if (eagleView)
		{
			this.shopgui[22].SetActive(false);
			this.shopgui[12].SetActive(false);
			this.shopgui[26].SetActive(false);
			this.shopgui[24].SetActive(false);
			this.shopgui[28].SetActive(false);
			this.shopgui[30].SetActive(false);
			this.shopgui[5].SetActive(false);
			this.shopgui[14].SetActive(false);
			this.shopgui[16].SetActive(false);
			this.shopgui[18].SetActive(false);
			this.shopgui[20].SetActive(false);
			this.shopgui[33].SetActive(false);
			this.shopgui[35].SetActive(false);
			this.shopgui[3].SetActive(true);
			ButtonView.viewthis = false;
		}
		bool goldEagleView = GoldDesertEaglePanel.degselected && ButtonView.viewthis;
		if (goldEagleView)
		{
			this.shopgui[22].SetActive(false);
			this.shopgui[12].SetActive(false);
			this.shopgui[26].SetActive(false);
			this.shopgui[24].SetActive(false);
			this.shopgui[28].SetActive(false);
			this.shopgui[30].SetActive(false);
			this.shopgui[3].SetActive(false);
			this.shopgui[14].SetActive(false);
			this.shopgui[16].SetActive(false);
			this.shopgui[18].SetActive(false);
			this.shopgui[20].SetActive(false);
			this.shopgui[33].SetActive(false);
			this.shopgui[35].SetActive(false);
			this.shopgui[5].SetActive(true);
			ButtonView.viewthis = false;
		}
		bool berettaView = BerettaPanel.berrettaselected && ButtonView.viewthis;
		if (berettaView)
		{
			this.shopgui[22].SetActive(false);
			this.shopgui[12].SetActive(false);
			this.shopgui[26].SetActive(false);
			this.shopgui[24].SetActive(false);
			this.shopgui[28].SetActive(false);
			this.shopgui[30].SetActive(false);
			this.shopgui[3].SetActive(false);
			this.shopgui[5].SetActive(false);
			this.shopgui[16].SetActive(false);
			this.shopgui[18].SetActive(false);
			this.shopgui[20].SetActive(false);
			this.shopgui[33].SetActive(false);
			this.shopgui[35].SetActive(false);
			this.shopgui[14].SetActive(true);
			ButtonView.viewthis = false;
		}
		bool redBerettaView = RedBerettaPanel.berrettaredselected && ButtonView.viewthis;
		if (redBerettaView)
		{
			this.shopgui[22].SetActive(false);
			this.shopgui[12].SetActive(false);
			this.shopgui[26].SetActive(false);
			this.shopgui[24].SetActive(false);
			this.shopgui[28].SetActive(false);
			this.shopgui[30].SetActive(false);
			this.shopgui[3].SetActive(false);
			this.shopgui[5].SetActive(false);
			this.shopgui[14].SetActive(false);
			this.shopgui[18].SetActive(false);
			this.shopgui[20].SetActive(false);
			this.shopgui[33].SetActive(false);
			this.shopgui[35].SetActive(false);
			this.shopgui[16].SetActive(true);
			ButtonView.viewthis = false;
		}
		bool coltView = ColtPanel.coltbselected && ButtonView.viewthis;
		if (coltView)
		{
			this.shopgui[22].SetActive(false);
			this.shopgui[12].SetActive(false);
			this.shopgui[26].SetActive(false);
			this.shopgui[24].SetActive(false);
			this.shopgui[28].SetActive(false);
			this.shopgui[30].SetActive(false);
			this.shopgui[3].SetActive(false);
			this.shopgui[5].SetActive(false);
			this.shopgui[14].SetActive(false);
			this.shopgui[16].SetActive(false);
			this.shopgui[20].SetActive(false);
			this.shopgui[33].SetActive(false);
			this.shopgui[35].SetActive(false);
			this.shopgui[18].SetActive(true);
			ButtonView.viewthis = false;
		}
		bool goldColtView = GoldColtPanel.coltgselected && ButtonView.viewthis;
		if (goldColtView)
		{
			this.shopgui[22].SetActive(false);
			this.shopgui[12].SetActive(false);
			this.shopgui[26].SetActive(false);
			this.shopgui[24].SetActive(false);
			this.shopgui[28].SetActive(false);
			this.shopgui[30].SetActive(false);
			this.shopgui[3].SetActive(false);
			this.shopgui[5].SetActive(false);
			this.shopgui[14].SetActive(false);
			this.shopgui[16].SetActive(false);
			this.shopgui[18].SetActive(false);
			this.shopgui[33].SetActive(false);
			this.shopgui[35].SetActive(false);
			this.shopgui[20].SetActive(true);
			ButtonView.viewthis = false;
		}
		bool redCamView = UnknownPanel.redcamselected && ButtonView.viewthis;
		if (redCamView)
		{
			this.shopgui[22].SetActive(false);
			this.shopgui[12].SetActive(false);
			this.shopgui[26].SetActive(false);
			this.shopgui[24].SetActive(false);
			this.shopgui[28].SetActive(false);
			this.shopgui[30].SetActive(false);
			this.shopgui[3].SetActive(false);
			this.shopgui[5].SetActive(false);
			this.shopgui[14].SetActive(false);
			this.shopgui[16].SetActive(false);
			this.shopgui[18].SetActive(false);
			this.shopgui[20].SetActive(false);
			this.shopgui[35].SetActive(false);
			this.shopgui[33].SetActive(true);
			ButtonView.viewthis = false;
		}
		// Last in the order, so this block acts only if no earlier block has already cleared
		// viewthis this frame.
		bool evilWingView = EvilWingPanel.evilwingselected && ButtonView.viewthis;
		if (evilWingView)
		{
			this.shopgui[22].SetActive(false);
			this.shopgui[12].SetActive(false);
			this.shopgui[26].SetActive(false);
			this.shopgui[24].SetActive(false);
			this.shopgui[28].SetActive(false);
			this.shopgui[30].SetActive(false);
			this.shopgui[3].SetActive(false);
			this.shopgui[5].SetActive(false);
			this.shopgui[14].SetActive(false);
			this.shopgui[16].SetActive(false);
			this.shopgui[18].SetActive(false);
			this.shopgui[20].SetActive(false);
			this.shopgui[33].SetActive(false);
			this.shopgui[35].SetActive(true);
			ButtonView.viewthis = false;
		}
	}

    public virtual void Main()
    {
    }
}
