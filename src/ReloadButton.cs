/*
 * Touch reload button. A touch that begins on this GUI texture, while AmmoAmount.ammono is below
 * LoadInPlayer.maxammo, sets the static relod flag, starts the timing coroutine and plays the
 * reload sound or sounds for the set weapon keys. The coroutine clears relod after 1.7 seconds and
 * removes those sound clones. RShootButton will not fire while relod is true, and entering knife
 * mode clears the flag at once.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class ReloadButton : MonoBehaviour
{
    private int touchCount;
    [NonSerialized]
    public static bool relod;

    public virtual void Start()
    {
        // Width and height use integer division: on 800x480 the inset is x about 313.7, y about
        // -208.7, width 66 (800/12 truncated) and height 60.
        Rect rect1 = new Rect((float)(Screen.width / 2.55), (float)(Screen.height / -2.3), Screen.width / 12, Screen.height / 8);
        this.guiTexture.pixelInset = rect1;
        ReloadButton.relod = false;
    }

    public virtual void Update()
    {
        for (int index = 0; index < Input.touchCount; ++index)
        {
            Touch touch = Input.GetTouch(index);
            // No reload starts when the ammo count has reached the maximum. A touch during a
            // running reload is not checked against relod, so it starts another coroutine and
            // another sound.
            if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position) && AmmoAmount.ammono < LoadInPlayer.maxammo)
            {
                ++this.touchCount;
                // This must come before StartCoroutine, because timing tests relod before its
                // first yield. Started with the flag false, it would end at once and never clear
                // sounds.
                ReloadButton.relod = true;
                StartCoroutine(timing());
                if (PlayerPrefs.HasKey("DesertEagleBlackEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    UnityEngine.Object.Instantiate(Resources.Load("SFXReloadDE"));
                if (PlayerPrefs.HasKey("DesertEagleGoldEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    UnityEngine.Object.Instantiate(Resources.Load("SFXReloadDE"));
                if (PlayerPrefs.HasKey("BerrettaOriginalEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    UnityEngine.Object.Instantiate(Resources.Load("SFXReloadBer"));
                if (PlayerPrefs.HasKey("BerrettaRedEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    UnityEngine.Object.Instantiate(Resources.Load("SFXReloadBer"));
                if (PlayerPrefs.HasKey("ColtBlackEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    UnityEngine.Object.Instantiate(Resources.Load("SFXReloadClt"));
                if (PlayerPrefs.HasKey("ColtGoldEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    UnityEngine.Object.Instantiate(Resources.Load("SFXReloadClt"));
                if (PlayerPrefs.HasKey("RevolverEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    UnityEngine.Object.Instantiate(Resources.Load("SFXReloadRev"));
                if (PlayerPrefs.HasKey("BGRevolverEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    UnityEngine.Object.Instantiate(Resources.Load("SFXReloadRev"));
                if (PlayerPrefs.HasKey("UnknownEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    UnityEngine.Object.Instantiate(Resources.Load("SFXReloadUnk"));
                // With Blockyman set, the blocky sound plays together with the SFXReloadClt sound.
                if (PlayerPrefs.HasKey("Blockyman"))
                {
                    UnityEngine.Object.Instantiate(Resources.Load("SFXBlocky"));
                    UnityEngine.Object.Instantiate(Resources.Load("SFXReloadClt"));
                }
            }
        }
        // This runs after the touch loop every frame. A timing coroutine already waiting still
        // runs to its end, because it tested relod only before its wait.
        if (PlayerScript.knifemode)
            ReloadButton.relod = false;
    }

    /// <summary>
    /// Checks relod once, before waiting. After 1.7 s it destroys one reload sound clone per set
    /// key and clears relod, even if a newer reload started during the wait.
    /// </summary>
    public virtual System.Collections.IEnumerator timing()
    {
        if (ReloadButton.relod)
        {
            yield return new WaitForSeconds(1.7f);
            if (PlayerPrefs.HasKey("DesertEagleBlackEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                UnityEngine.Object.Destroy(GameObject.Find("SFXReloadDE(Clone)"));
            if (PlayerPrefs.HasKey("DesertEagleGoldEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                UnityEngine.Object.Destroy(GameObject.Find("SFXReloadDE(Clone)"));
            if (PlayerPrefs.HasKey("BerrettaOriginalEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                UnityEngine.Object.Destroy(GameObject.Find("SFXReloadBer(Clone)"));
            if (PlayerPrefs.HasKey("BerrettaRedEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                UnityEngine.Object.Destroy(GameObject.Find("SFXReloadBer(Clone)"));
            if (PlayerPrefs.HasKey("ColtBlackEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                UnityEngine.Object.Destroy(GameObject.Find("SFXReloadClt(Clone)"));
            if (PlayerPrefs.HasKey("ColtGoldEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                UnityEngine.Object.Destroy(GameObject.Find("SFXReloadClt(Clone)"));
            if (PlayerPrefs.HasKey("RevolverEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                UnityEngine.Object.Destroy(GameObject.Find("SFXReloadRev(Clone)"));
            if (PlayerPrefs.HasKey("BGRevolverEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                UnityEngine.Object.Destroy(GameObject.Find("SFXReloadRev(Clone)"));
            if (PlayerPrefs.HasKey("UnknownEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                UnityEngine.Object.Destroy(GameObject.Find("SFXReloadUnk(Clone)"));
            if (PlayerPrefs.HasKey("Blockyman"))
            {
                UnityEngine.Object.Destroy(GameObject.Find("SFXBlocky(Clone)"));
                UnityEngine.Object.Destroy(GameObject.Find("SFXReloadClt(Clone)"));
            }
            ReloadButton.relod = false;
        }
    }
}
