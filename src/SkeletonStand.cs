/*
 * Drives a standing enemy with two ranges. Within 6 units of the player it plays its attack clip;
 * within 2 units it also removes the player. Unlike the other enemies, it never sets its own speed
 * to zero. Bullet hits lower its health and add score. At zero health it removes the walker,
 * counts a kill, adds 10 money and spawns a ragdoll prefab.
 */
using UnityEngine;

public class SkeletonStand : MonoBehaviour
{
    public AnimationState theanim;

    public AnimationState theanim1;

    public GameObject walker;

    public float mySpeed;

    public GameObject other;

    public float hp;

    GameObject ragdoll;

    public virtual void Start()
    {
        mySpeed = 1.5f;
        hp = 200f;
        theanim = animation["StandWalk"];
        theanim.layer = 1;
        theanim1 = animation["StandAttk"];
        theanim1.layer = 1;
    }

    public virtual void Update()
    {
        other = GameObject.FindWithTag("Player");
        // When no object tagged Player is left, the enemy destroys itself.
        if (other == null)
            Destroy(gameObject);
        else
        {
            float distance = Vector3.Distance(other.gameObject.transform.position, transform.position);
            if (!(distance >= 6))
                animation.CrossFade("StandAttk");
            else
                animation.CrossFade("StandWalk");
            // This is a separate, tighter check than the animation range: at 4 units the attack
            // clip plays but the player stays.
            if (!(distance >= 2))
                Destroy(other);
        }
        // Each check runs on its own, so the highest matching tier wins: 25 kills gives 2.5. At
        // exactly 10 kills mySpeed keeps its current value.
        if (EnemySpawn.killcounter < 10)
            mySpeed = 1.5f;
        if (EnemySpawn.killcounter > 10)
            mySpeed = 2f;
        if (EnemySpawn.killcounter > 20)
            mySpeed = 2.5f;
        if (EnemySpawn.killcounter > 30)
            mySpeed = 3f;
        if (EnemySpawn.killcounter > 40)
            mySpeed = 3.5f;
        if (EnemySpawn.killcounter > 50)
            mySpeed = 4f;
        if (EnemySpawn.killcounter > 70)
            mySpeed = 5f;
        // Moves along the walker's local forward axis, scaled by frame time so the speed is in
        // units per second.
        walker.transform.Translate(0, 0, mySpeed * Time.deltaTime);
    }

    public virtual void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Bullet")
        {
            if (hit.gameObject)
            {
                hp -= AmmoAmount.bulletdmg;
                EnemySpawn.highscorecounter += 5;
            }
            Destroy(hit.gameObject);
        }
        // Destroy takes effect at the end of the frame, so hit.gameObject still tests true here.
        // Once the ragdoll is set, later hits cannot count the kill again.
        if (!(hp > 0) && hit.gameObject && ragdoll == null)
        {
            Destroy(walker);
            EnemySpawn.killcounter++;
            MoneyControl.moneycounter += 10;
            if (ragdoll == null)
                ragdoll = Instantiate(Resources.Load("SStand"), transform.position, transform.rotation) as GameObject;
        }
    }

    public virtual void Main()
    {
    }
}
