/*
 * Fires a projectile when a new touch lands on this GUITexture while gun mode is on and no reload
 * is under way. Each frame, Update looks up the spawn point and the player. On a hit, it spawns a
 * muzzle flash and a projectile at SpawnPoint#2, aims the projectile along the player's forward
 * axis, plays a sound chosen from PlayerPrefs keys and starts timing, which clears up afterwards.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class LShootButton : MonoBehaviour
{
    private int touchCount;
    private GameObject spawnpoint;
    private float bulletSpeed;
    private GameObject player;
    [NonSerialized]
    public static bool pressed;
    public Transform proj;
    public GameObject muzzelflash;

    public virtual void Start()
    {
        LShootButton.pressed = false;
        // Velocity is set rather than added, and TransformDirection ignores scale, so a shot
        // leaves at 100 units per second.
        bulletSpeed = 100;
        Rect rect = new Rect((Screen.width / 4f), (Screen.height / -2.5f), (Screen.width / 7f), (Screen.height / 4.5f));
        this.guiTexture.pixelInset = rect;
    }

    public virtual void Update()
    {
        Transform bullet = null;
        spawnpoint = GameObject.Find("SpawnPoint#2");
        // The player is chosen by character key. If a Man or Female key is set as well, the tag
        // lookup runs second and wins; with none of these keys, player keeps its last value.
        if (PlayerPrefs.HasKey("Blockyman"))
        {
            player = GameObject.Find("BlockMans(Clone)");
        }
        if (PlayerPrefs.HasKey("Man") || PlayerPrefs.HasKey("Female"))
        {
            player = GameObject.FindWithTag("Player");
        }
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position))
            {
                touchCount++;
                // Taps outside gun mode or during a reload still raise touchCount but spawn
                // nothing.
                if (PlayerScript.gunmode && !ReloadButton.relod)
                {
                    LShootButton.pressed = true;
                    Instantiate(muzzelflash, spawnpoint.gameObject.transform.position, transform.rotation);
                    // The projectile takes this button's rotation; only its velocity comes from
                    // the player.
                    bullet = (Transform)Instantiate(proj, spawnpoint.gameObject.transform.position, transform.rotation);
                    bullet.rigidbody.velocity = player.gameObject.transform.TransformDirection(Vector3.forward * bulletSpeed);
                    StartCoroutine(timing());
                    // Each key is tested on its own, so every equipped key that is set adds its
                    // own sound; a Blockyman key replaces all of them with SFXBlocky.
                    if (PlayerPrefs.HasKey("DesertEagleBlackEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    {
                        Instantiate(Resources.Load("SFXShootDE"));
                    }
                    if (PlayerPrefs.HasKey("DesertEagleGoldEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    {
                        Instantiate(Resources.Load("SFXShootDE"));
                    }
                    if (PlayerPrefs.HasKey("BerrettaOriginalEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    {
                        Instantiate(Resources.Load("SFXShootBer"));
                    }
                    if (PlayerPrefs.HasKey("BerrettaRedEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    {
                        Instantiate(Resources.Load("SFXShootBer"));
                    }
                    if (PlayerPrefs.HasKey("ColtBlackEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    {
                        Instantiate(Resources.Load("SFXShootClt"));
                    }
                    if (PlayerPrefs.HasKey("ColtGoldEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    {
                        Instantiate(Resources.Load("SFXShootClt"));
                    }
                    if (PlayerPrefs.HasKey("RevolverEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    {
                        Instantiate(Resources.Load("SFXShootRev"));
                    }
                    if (PlayerPrefs.HasKey("BGRevolverEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    {
                        Instantiate(Resources.Load("SFXShootRev"));
                    }
                    if (PlayerPrefs.HasKey("UnknownEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                    {
                        Instantiate(Resources.Load("SFXShootUnk"));
                    }
                    if (PlayerPrefs.HasKey("Blockyman"))
                    {
                        Instantiate(Resources.Load("SFXBlocky"));
                    }
                }
            }
            else
            {
                // Any touch that is not a new hit on this button clears pressed, including the
                // same finger held on the next frame, so pressed usually stays true for about one
                // frame; with no touches at all it keeps its value.
                LShootButton.pressed = false;
            }
        }
    }

    public virtual System.Collections.IEnumerator timing()
    {
        // After one second, Find returns one object with that name, which need not be the one this
        // shot spawned. The delay of 1 removes it about two seconds after the shot.
        yield return new WaitForSeconds(1);
        Destroy(GameObject.Find("ProjectileB(Clone)"), 1);
        // Sound clones go at once after the wait, using the same key tests as Update, so the clone
        // name matches the sound that was played.
        if (PlayerPrefs.HasKey("DesertEagleBlackEquipped") && !PlayerPrefs.HasKey("Blockyman"))
        {
            Destroy(GameObject.Find("SFXShootDE(Clone)"));
        }
        if (PlayerPrefs.HasKey("DesertEagleGoldEquipped") && !PlayerPrefs.HasKey("Blockyman"))
        {
            Destroy(GameObject.Find("SFXShootDE(Clone)"));
        }
        if (PlayerPrefs.HasKey("BerrettaOriginalEquipped") && !PlayerPrefs.HasKey("Blockyman"))
        {
            Destroy(GameObject.Find("SFXShootBer(Clone)"));
        }
        if (PlayerPrefs.HasKey("BerrettaRedEquipped") && !PlayerPrefs.HasKey("Blockyman"))
        {
            Destroy(GameObject.Find("SFXShootBer(Clone)"));
        }
        if (PlayerPrefs.HasKey("ColtBlackEquipped") && !PlayerPrefs.HasKey("Blockyman"))
        {
            Destroy(GameObject.Find("SFXShootClt(Clone)"));
        }
        if (PlayerPrefs.HasKey("ColtGoldEquipped") && !PlayerPrefs.HasKey("Blockyman"))
        {
            Destroy(GameObject.Find("SFXShootClt(Clone)"));
        }
        if (PlayerPrefs.HasKey("RevolverEquipped") && !PlayerPrefs.HasKey("Blockyman"))
        {
            Destroy(GameObject.Find("SFXShootRev(Clone)"));
        }
        if (PlayerPrefs.HasKey("BGRevolverEquipped") && !PlayerPrefs.HasKey("Blockyman"))
        {
            Destroy(GameObject.Find("SFXShootRev(Clone)"));
        }
        if (PlayerPrefs.HasKey("UnknownEquipped") && !PlayerPrefs.HasKey("Blockyman"))
        {
            Destroy(GameObject.Find("SFXShootUnk(Clone)"));
        }
        if (PlayerPrefs.HasKey("Blockyman"))
        {
            Destroy(GameObject.Find("SFXBlocky(Clone)"));
        }
        yield break;
    }

    public virtual void Main()
    {
    }
}
