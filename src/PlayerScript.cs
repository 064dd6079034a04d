/*
 * Animates the player and switches between gun and knife modes, driven by static button flags.
 * Each frame it polls the switch, reload, shoot and throw handlers. It then shows the button
 * groups and gun models that fit the active mode. When ammo runs out it forces a reload and plays
 * a reload sound for the equipped gun. Update relies on Start having filled guis and currgun.
 */
using UnityEngine;
using System.Collections;

public class PlayerScript : MonoBehaviour
{
    [System.NonSerialized]
    public static bool gunmode;

    [System.NonSerialized]
    public static bool knifemode;

    public GameObject[] guis;

    public AnimationState lfire;

    public AnimationState rfire;

    public AnimationState reload;

    public AnimationState switchtoknife;

    public AnimationState switchtogun;

    public AnimationState lthrow;

    public AnimationState rthrow;

    GameObject[] currgun;

    public virtual void Start()
    {
        // Update uses fixed slots: 1 is the gun switch, 2 the knife switch, 3 and 4 shoot, 5 and 6
        // throw, and 7 reload. Slots 0 and 8 are looked up but never toggled in this class.
        guis = new GameObject[9];
        lfire = animation["LShoot"];
        // The shoot and throw clips sit on layer 2 with additive blending, so they play on top of
        // the idle clip instead of replacing it.
        lfire.layer = 2;
        lfire.blendMode = AnimationBlendMode.Additive;
        rfire = animation["RShoot"];
        rfire.layer = 2;
        rfire.blendMode = AnimationBlendMode.Additive;
        lthrow = animation["LThrow"];
        lthrow.layer = 2;
        lthrow.blendMode = AnimationBlendMode.Additive;
        rthrow = animation["RThrow"];
        rthrow.layer = 2;
        rthrow.blendMode = AnimationBlendMode.Additive;
        reload = animation["Reload"];
        reload.layer = 1;
        reload.blendMode = AnimationBlendMode.Additive;
        switchtoknife = animation["SwitchToKnife"];
        switchtoknife.layer = 1;
        // A speed of 0.1 plays the switch clip at a tenth of its normal rate.
        switchtoknife.speed = 0.1F;
        switchtogun = animation["SwitchToGun"];
        switchtogun.layer = 1;
        switchtogun.speed = 0.1F;
        gunmode = true;
        knifemode = false;
        guis[0] = GameObject.Find("CameraButtons");
        guis[1] = GameObject.Find("GunSwitchButtons");
        guis[2] = GameObject.Find("KnifeSwitchButtons");
        guis[3] = GameObject.Find("LShootButtons");
        guis[4] = GameObject.Find("RShootButtons");
        guis[5] = GameObject.Find("LThrowButtons");
        guis[6] = GameObject.Find("RThrowButtons");
        guis[7] = GameObject.Find("ReloadButtons");
        guis[8] = GameObject.Find("PauseButtons");
        // Update reads slots [0] and [1], so at least two objects tagged Gun must exist whenever a
        // Man or Female key is saved.
        currgun = GameObject.FindGameObjectsWithTag("Gun");
    }

    public virtual void Update()
    {
        KnifeSwitch();
        GunSwitch();
        Reloadz();
        LeftShootz();
        RightShootz();
        LeftThrowz();
        RightThrowz();
        // The gun branch runs first and clears knifemode, so if both flags are true, gun mode
        // wins. Both branches are skipped while ResumeScript.weresume is set.
        if (gunmode && !ResumeScript.weresume)
        {
            animation.CrossFade("GunIdle", 0.1F);
            knifemode = false;
            guis[1].SetActive(false);
            guis[5].SetActive(false);
            guis[6].SetActive(false);
            guis[2].SetActive(true);
            guis[3].SetActive(true);
            guis[4].SetActive(true);
            guis[7].SetActive(true);
            if (PlayerPrefs.HasKey("Man") || PlayerPrefs.HasKey("Female"))
            {
                currgun[0].SetActive(true);
                currgun[1].SetActive(true);
            }
        }
        if (knifemode && !ResumeScript.weresume)
        {
            animation.CrossFade("KnifeIdle", 0.1F);
            gunmode = false;
            guis[2].SetActive(false);
            guis[3].SetActive(false);
            guis[4].SetActive(false);
            guis[7].SetActive(false);
            guis[1].SetActive(true);
            guis[5].SetActive(true);
            guis[6].SetActive(true);
            if (PlayerPrefs.HasKey("Man") || PlayerPrefs.HasKey("Female"))
            {
                currgun[0].SetActive(false);
                currgun[1].SetActive(false);
            }
        }
        // Reloadz refills ammo to LoadInPlayer.maxammo at once, so this block and its sound fire
        // only on the frame ammo drops to zero or below. Reloadz is called again here because
        // relod has only just been set, after the earlier call this frame already ran.
        if (!(AmmoAmount.ammono > 0))
        {
            ReloadButton.relod = true;
            Reloadz();
            // Each equipped gun variant adds its own reload sound, unless the Blockyman key is
            // saved.
            if (PlayerPrefs.HasKey("DesertEagleBlackEquipped") && !PlayerPrefs.HasKey("Blockyman"))
            {
                Instantiate(Resources.Load("SFXReloadDE"));
            }
            if (PlayerPrefs.HasKey("DesertEagleGoldEquipped") && !PlayerPrefs.HasKey("Blockyman"))
            {
                Instantiate(Resources.Load("SFXReloadDE"));
            }
            if (PlayerPrefs.HasKey("ColtBlackEquipped") && !PlayerPrefs.HasKey("Blockyman"))
            {
                Instantiate(Resources.Load("SFXReloadClt"));
            }
            if (PlayerPrefs.HasKey("ColtGoldEquipped") && !PlayerPrefs.HasKey("Blockyman"))
            {
                Instantiate(Resources.Load("SFXReloadClt"));
            }
        }
    }

    public virtual void LeftShootz()
    {
        // Ammo drops by one on every frame the flag stays true, not once per press.
        if (LShootButton.pressed && gunmode)
        {
            animation.CrossFade("LShoot", 0.05F);
            AmmoAmount.ammono -= 1;
        }
    }

    public virtual void RightShootz()
    {
        if (RShootButton.pressed1 && gunmode)
        {
            animation.CrossFade("RShoot", 0.05F);
            AmmoAmount.ammono -= 1;
        }
    }

    public virtual void LeftThrowz()
    {
        if (LThrowButton.press && knifemode)
            animation.CrossFade("LThrow", 0.1F);
    }

    public virtual void RightThrowz()
    {
        if (RThrowButton.press1 && knifemode)
            animation.CrossFade("RThrow", 0.1F);
    }

    public virtual void KnifeSwitch()
    {
        // Only plays the transition clip; this method does not change gunmode or knifemode.
        if (KnifeSwitchButtons.knifes)
        {
            animation.CrossFade("SwitchToKnife", 0.7F);
            animation["SwitchToKnife"].speed = 0.1F;
        }
    }

    public virtual void GunSwitch()
    {
        if (GunSwitchButtons.gunning)
        {
            animation.CrossFade("SwitchToGun", 0.7F);
            animation["SwitchToGun"].speed = 0.1F;
        }
    }

    public virtual void Reloadz()
    {
        // While relod stays true, this runs every frame: it refills ammo and starts another timing
        // coroutine each time. The first coroutine to finish, 1.7 seconds later, clears relod.
        if (ReloadButton.relod)
        {
            animation.CrossFade("Reload", 0.1F);
            animation["Reload"].speed = 1.5F;
            StartCoroutine(timing());
            AmmoAmount.ammono = LoadInPlayer.maxammo;
        }
    }

    public virtual IEnumerator timing()
    {
        // A coroutine that starts after relod has been cleared exits at once, without waiting.
        if (ReloadButton.relod)
        {
            yield return new WaitForSeconds(1.7F);
            ReloadButton.relod = false;
        }
    }

    public virtual void Main()
    {
    }
}
