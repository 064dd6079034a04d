/*
 * Touch throw button. Start picks the throw speed and sets LoadInPlayer.knifedmg from the equipped
 * knife key. Update throws a knife for each touch that begins on this GUI texture while
 * PlayerScript.knifemode is on. Each knife gets velocity along the player's forward axis and a
 * throw or blocky sound. The timing coroutine clears the sound and knife clones about a second
 * later.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class RThrowButton : MonoBehaviour
{
    private int touchCount;
    [NonSerialized]
    public static bool press1;
    public Transform proj1;
    public Transform proj2;
    private GameObject spawnpoint;
    /// <summary>
    /// Stays 0 when neither knife key is set.
    /// </summary>
    private int knifeSpeed;
    private GameObject player;

    public virtual void Start()
    {
        press1 = false;
        Rect rect1 = new Rect((float) (Screen.width / -2.5), (float) (Screen.height / -2.5), Screen.width / 7f, (float) (Screen.height / 4.5));
        this.guiTexture.pixelInset = rect1;
        // The checks run in order, so if both keys exist the second wins: speed 75 and damage 30
        // instead of 100 and 15.
        if (PlayerPrefs.HasKey("ThrowKnifeEquipped"))
        {
            this.knifeSpeed = 100;
            LoadInPlayer.knifedmg = 15;
        }
        if (PlayerPrefs.HasKey("StingerEquipped"))
        {
            this.knifeSpeed = 75;
            LoadInPlayer.knifedmg = 30;
        }
    }

    public virtual void Update()
    {
        Transform knife = null;
        this.spawnpoint = GameObject.Find("KnifePoint#1");
        // The player is assigned only when one of these keys exists. Otherwise it keeps its
        // earlier value.
        if (PlayerPrefs.HasKey("Blockyman"))
            this.player = GameObject.Find("BlockMans(Clone)");
        if (PlayerPrefs.HasKey("Man") || PlayerPrefs.HasKey("Female"))
            this.player = GameObject.FindWithTag("Player");
        for (int index = 0; index < Input.touchCount; ++index)
        {
            Touch touch = Input.GetTouch(index);
            if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position))
            {
                ++this.touchCount;
                if (PlayerScript.knifemode)
                {
                    RThrowButton.press1 = true;
                    // Each set key spawns its own knife. The knife variable keeps the last one
                    // spawned.
                    if (PlayerPrefs.HasKey("ThrowKnifeEquipped"))
                    {
                        knife = (Transform)UnityEngine.Object.Instantiate(this.proj1, this.spawnpoint.gameObject.transform.position, this.transform.rotation);
                        UnityEngine.Object.Instantiate(Resources.Load(PlayerPrefs.HasKey("Blockyman") ? "SFXBlocky" : "SFXThrow"));
                        UnityEngine.Object.Destroy(GameObject.Find("ProjectileK(Clone)"), 1f);
                    }
                    if (PlayerPrefs.HasKey("StingerEquipped"))
                    {
                        knife = (Transform)UnityEngine.Object.Instantiate(this.proj2, this.spawnpoint.gameObject.transform.position, this.transform.rotation);
                        UnityEngine.Object.Instantiate(Resources.Load(PlayerPrefs.HasKey("Blockyman") ? "SFXBlocky" : "SFXThrow"));
                        UnityEngine.Object.Destroy(GameObject.Find("ProjectileT(Clone)"), 1f);
                    }
                    // Only the knife held in the variable gets velocity. With speed 100 it moves
                    // at 100 units per second along the player's forward axis.
                    knife.rigidbody.velocity = this.player.gameObject.transform.TransformDirection(Vector3.forward * this.knifeSpeed);
                    StartCoroutine(timing());
                }
            }
            else
                RThrowButton.press1 = false;
        }
    }

    /// <summary>
    /// After one second, it destroys one sound clone of each kind. It then schedules one projectile
    /// clone per set key, and one object tagged Knife, for destruction a further second later.
    /// </summary>
    public virtual System.Collections.IEnumerator timing()
    {
        yield return new WaitForSeconds(1f);
        UnityEngine.Object.Destroy(GameObject.Find("SFXThrow(Clone)"));
        UnityEngine.Object.Destroy(GameObject.Find("SFXBlocky(Clone)"));
        if (PlayerPrefs.HasKey("ThrowKnifeEquipped"))
            UnityEngine.Object.Destroy(GameObject.Find("ProjectileK(Clone)"), 1f);
        if (PlayerPrefs.HasKey("StingerEquipped"))
            UnityEngine.Object.Destroy(GameObject.Find("ProjectileT(Clone)"), 1f);
        UnityEngine.Object.Destroy(GameObject.FindWithTag("Knife"), 1f);
    }
}
