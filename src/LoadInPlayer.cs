using System;
using UnityEngine;

/// <summary>
/// Loads the player into the level: spawns the chosen character at this object's position and
/// rotation, and sets the magazine size and bullet damage from the equipped gun.
/// </summary>
[Serializable]
public class LoadInPlayer : MonoBehaviour
{
    /// <summary>
    /// Rounds in a full magazine; AmmoAmount starts from it and reloads refill to it.
    /// </summary>
    [NonSerialized]
    public static int maxammo;

    /// <summary>
    /// Damage of each knife; set by the throw buttons from the equipped knife.
    /// </summary>
    [NonSerialized]
    public static float knifedmg;

    public virtual void Start()
    {
        // The Blockyman character is looked up as "BlockMans(Clone)", the other two by the Player
        // tag.
        if (PlayerPrefs.HasKey("Blockyman"))
        {
            Instantiate(Resources.Load("BlockMans"), transform.position, transform.rotation);
        }
        if (PlayerPrefs.HasKey("Man"))
        {
            Instantiate(Resources.Load("Man"), transform.position, transform.rotation);
        }
        if (PlayerPrefs.HasKey("Female"))
        {
            Instantiate(Resources.Load("Female"), transform.position, transform.rotation);
        }
        // Every enemy starts with 200 hp. The shop lets only these four guns be equipped.
        if (PlayerPrefs.HasKey("ColtBlackEquipped"))
        {
            maxammo = 12;
            AmmoAmount.bulletdmg = 25;
        }
        if (PlayerPrefs.HasKey("ColtGoldEquipped"))
        {
            maxammo = 12;
            AmmoAmount.bulletdmg = 40;
        }
        if (PlayerPrefs.HasKey("DesertEagleBlackEquipped"))
        {
            maxammo = 14;
            AmmoAmount.bulletdmg = 50;
        }
        if (PlayerPrefs.HasKey("DesertEagleGoldEquipped"))
        {
            maxammo = 14;
            AmmoAmount.bulletdmg = 80;
        }
    }
}
