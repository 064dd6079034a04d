/*
 * Throws a knife when a new touch lands on this GUITexture in knife mode. Start sets throw speed
 * and LoadInPlayer.knifedmg from the equipped knife key. Update spawns the matching projectile at
 * KnifePoint#2, sends it along the player's forward axis and starts timing, which later removes
 * sound clones and knife objects.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class LThrowButton : MonoBehaviour
{
    private int touchCount;
    private GameObject spawnpoint;
    private int knifeSpeed;
    private GameObject player;
    [NonSerialized]
    public static bool press;
    public Transform proj1;
    public Transform proj2;

    public virtual void Start()
    {
        LThrowButton.press = false;
        Rect rect = new Rect((Screen.width / 4f), (Screen.height / -2.5f), (Screen.width / 7f), (Screen.height / 4.5f));
        this.guiTexture.pixelInset = rect;
        // Stinger is tested second, so if both keys are set it wins: speed 75, damage 30. With
        // neither key, knifeSpeed stays 0 and knifedmg keeps its value.
        if (PlayerPrefs.HasKey("ThrowKnifeEquipped"))
        {
            knifeSpeed = 100;
            LoadInPlayer.knifedmg = 15;
        }
        if (PlayerPrefs.HasKey("StingerEquipped"))
        {
            knifeSpeed = 75;
            LoadInPlayer.knifedmg = 30;
        }
    }

    public virtual void Update()
    {
        Transform knife = null;
        spawnpoint = GameObject.Find("KnifePoint#2");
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
                if (PlayerScript.knifemode)
                {
                    LThrowButton.press = true;
                    if (PlayerPrefs.HasKey("ThrowKnifeEquipped"))
                    {
                        knife = (Transform)Instantiate(proj1, spawnpoint.gameObject.transform.position, transform.rotation);
                        Instantiate(Resources.Load(PlayerPrefs.HasKey("Blockyman") ? "SFXBlocky" : "SFXThrow"));
                        // Find returns one clone with this name, and Destroy schedules it for
                        // removal one second from now.
                        Destroy(GameObject.Find("ProjectileK(Clone)"), 1);
                    }
                    if (PlayerPrefs.HasKey("StingerEquipped"))
                    {
                        knife = (Transform)Instantiate(proj2, spawnpoint.gameObject.transform.position, transform.rotation);
                        Instantiate(Resources.Load(PlayerPrefs.HasKey("Blockyman") ? "SFXBlocky" : "SFXThrow"));
                        Destroy(GameObject.Find("ProjectileT(Clone)"), 1);
                    }
                    // knife is only set by the two branches above, so one of the two knife keys
                    // must be set here or this line throws.
                    knife.rigidbody.velocity = player.gameObject.transform.TransformDirection(Vector3.forward * knifeSpeed);
                    StartCoroutine(timing());
                }
            }
            else
            {
                // Any touch that is not a new hit clears press, so it is usually true for about
                // one frame per tap.
                LThrowButton.press = false;
            }
        }
    }

    public virtual System.Collections.IEnumerator timing()
    {
        // Removes the sound clones after one second, then schedules one projectile clone and one
        // object tagged Knife for removal a second later.
        yield return new WaitForSeconds(1);
        Destroy(GameObject.Find("SFXThrow(Clone)"));
        Destroy(GameObject.Find("SFXBlocky(Clone)"));
        if (PlayerPrefs.HasKey("ThrowKnifeEquipped"))
        {
            Destroy(GameObject.Find("ProjectileK(Clone)"), 1);
        }
        if (PlayerPrefs.HasKey("StingerEquipped"))
        {
            Destroy(GameObject.Find("ProjectileT(Clone)"), 1);
        }
        Destroy(GameObject.FindWithTag("Knife"), 1);
        yield break;
    }

    public virtual void Main()
    {
    }
}
