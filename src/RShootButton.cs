/*
 * Touch fire button. Each frame it looks up the spawn point and the player object. For every touch
 * that begins on this GUI texture, it fires if PlayerScript.gunmode is on and ReloadButton.relod
 * is off. A shot spawns a muzzle flash and a projectile at the spawn point, sends the projectile
 * along the player's forward axis, and plays a sound picked from PlayerPrefs weapon and character
 * keys. The timing coroutine, started once per shot, later removes a projectile clone and the
 * matching sound clone. The public static pressed1 flag shows whether the last touch examined
 * fired.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class RShootButton : MonoBehaviour
{
    private int touchCount;
    [NonSerialized]
    public static bool pressed1;
    public Transform proj;
    public GameObject muzzelflash;
    private GameObject spawnpoint;
    private float bulletSpeed;
    private GameObject player;

    public virtual void Start()
    {
        pressed1 = false;
        // TransformDirection keeps vector length, so bullets leave at 100 units per second along
        // the player's forward axis.
        this.bulletSpeed = 100;
        // For an 800x480 screen this gives an inset of x -320, y -192, width about 114.3 and
        // height about 106.7, relative to the texture's position.
        Rect rect1 = new Rect((float)(Screen.width / -2.5), (float)(Screen.height / -2.5), Screen.width / 7f, (float)(Screen.height / 4.5));
        this.guiTexture.pixelInset = rect1;
    }

    public virtual void Update()
    {
        Transform bullet = null;
        this.spawnpoint = GameObject.Find("SpawnPoint#1");
        // These lookups run every frame, so the player object can change while playing.
        this.player = GameObject.FindWithTag("Player");
        // The named clone replaces the tagged player when Blockyman is set. If Man or Female is
        // also set, the next check restores the tagged object.
        if (PlayerPrefs.HasKey("Blockyman"))
            this.player = GameObject.Find("BlockMans(Clone)");
        if (PlayerPrefs.HasKey("Man") || PlayerPrefs.HasKey("Female"))
            this.player = GameObject.FindWithTag("Player");
        for (int index = 0; index < Input.touchCount; ++index)
        {
            Touch touch = Input.GetTouch(index);
            // Only a touch's first frame counts, so holding a finger on the button fires one shot,
            // not a stream.
            if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position))
            {
                ++this.touchCount;
                // A hit on the button still counts but does nothing unless gun mode is on and no
                // reload is running.
                if (PlayerScript.gunmode && !ReloadButton.relod)
                {
                    pressed1 = true;
                    UnityEngine.Object.Instantiate(this.muzzelflash, this.spawnpoint.gameObject.transform.position, this.transform.rotation);
                    bullet = (Transform)UnityEngine.Object.Instantiate(this.proj, this.spawnpoint.gameObject.transform.position, this.transform.rotation);
                    // Velocity follows the player's facing, not this button's rotation, which only
                    // sets the spawned objects' orientation.
                    bullet.rigidbody.velocity = this.player.gameObject.transform.TransformDirection(Vector3.forward * this.bulletSpeed);
                    StartCoroutine(timing());
                    // Each set weapon key adds its own sound, so several set keys play several
                    // sounds. With Blockyman set, only the blocky sound plays.
                    if (PlayerPrefs.HasKey("DesertEagleBlackEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                        UnityEngine.Object.Instantiate(Resources.Load("SFXShootDE"));
                    if (PlayerPrefs.HasKey("DesertEagleGoldEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                        UnityEngine.Object.Instantiate(Resources.Load("SFXShootDE"));
                    if (PlayerPrefs.HasKey("BerrettaOriginalEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                        UnityEngine.Object.Instantiate(Resources.Load("SFXShootBer"));
                    if (PlayerPrefs.HasKey("BerrettaRedEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                        UnityEngine.Object.Instantiate(Resources.Load("SFXShootBer"));
                    if (PlayerPrefs.HasKey("ColtBlackEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                        UnityEngine.Object.Instantiate(Resources.Load("SFXShootClt"));
                    if (PlayerPrefs.HasKey("ColtGoldEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                        UnityEngine.Object.Instantiate(Resources.Load("SFXShootClt"));
                    if (PlayerPrefs.HasKey("RevolverEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                        UnityEngine.Object.Instantiate(Resources.Load("SFXShootRev"));
                    if (PlayerPrefs.HasKey("BGRevolverEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                        UnityEngine.Object.Instantiate(Resources.Load("SFXShootRev"));
                    if (PlayerPrefs.HasKey("UnknownEquipped") && !PlayerPrefs.HasKey("Blockyman"))
                        UnityEngine.Object.Instantiate(Resources.Load("SFXShootUnk"));
                    if (PlayerPrefs.HasKey("Blockyman"))
                        UnityEngine.Object.Instantiate(Resources.Load("SFXBlocky"));
                }
            }
            else
                RShootButton.pressed1 = false;
        }
    }

    /// <summary>
    /// After one second, it schedules one projectile clone found by name for destruction one second
    /// later. It then destroys one sound clone for each set key, using the same key tests as the
    /// firing code so that each played sound has a matching removal.
    /// </summary>
    public virtual System.Collections.IEnumerator timing()
    {
        yield return new WaitForSeconds(1f);
        UnityEngine.Object.Destroy(GameObject.Find("ProjectileB(Clone)"), 1f);
        if (PlayerPrefs.HasKey("DesertEagleBlackEquipped") && !PlayerPrefs.HasKey("Blockyman"))
            UnityEngine.Object.Destroy(GameObject.Find("SFXShootDE(Clone)"));
        if (PlayerPrefs.HasKey("DesertEagleGoldEquipped") && !PlayerPrefs.HasKey("Blockyman"))
            UnityEngine.Object.Destroy(GameObject.Find("SFXShootDE(Clone)"));
        if (PlayerPrefs.HasKey("BerrettaOriginalEquipped") && !PlayerPrefs.HasKey("Blockyman"))
            UnityEngine.Object.Destroy(GameObject.Find("SFXShootBer(Clone)"));
        if (PlayerPrefs.HasKey("BerrettaRedEquipped") && !PlayerPrefs.HasKey("Blockyman"))
            UnityEngine.Object.Destroy(GameObject.Find("SFXShootBer(Clone)"));
        if (PlayerPrefs.HasKey("ColtBlackEquipped") && !PlayerPrefs.HasKey("Blockyman"))
            UnityEngine.Object.Destroy(GameObject.Find("SFXShootClt(Clone)"));
        if (PlayerPrefs.HasKey("ColtGoldEquipped") && !PlayerPrefs.HasKey("Blockyman"))
            UnityEngine.Object.Destroy(GameObject.Find("SFXShootClt(Clone)"));
        if (PlayerPrefs.HasKey("RevolverEquipped") && !PlayerPrefs.HasKey("Blockyman"))
            UnityEngine.Object.Destroy(GameObject.Find("SFXShootRev(Clone)"));
        if (PlayerPrefs.HasKey("BGRevolverEquipped") && !PlayerPrefs.HasKey("Blockyman"))
            UnityEngine.Object.Destroy(GameObject.Find("SFXShootRev(Clone)"));
        if (PlayerPrefs.HasKey("UnknownEquipped") && !PlayerPrefs.HasKey("Blockyman"))
            UnityEngine.Object.Destroy(GameObject.Find("SFXShootUnk(Clone)"));
        if (PlayerPrefs.HasKey("Blockyman"))
            UnityEngine.Object.Destroy(GameObject.Find("SFXBlocky(Clone)"));
    }
}
