/*
 * Drives a crawling enemy that looks up the player every frame. Within 2.5 units it plays its
 * attack and removes the player; otherwise it crawls forward at a speed tiered by the global kill
 * count. Knife hits lower its health by the current knife damage and add 5 score. At zero health
 * it removes the walker, counts a kill, adds 15 money and spawns a ragdoll prefab.
 */
using UnityEngine;

public class SkeletonCrawl : MonoBehaviour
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
        theanim = animation["CrawlingWalk"];
        theanim.layer = 1;
        theanim1 = animation["CrawlingAttk"];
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
            if (!(distance >= 2.5f))
            {
                animation.CrossFade("CrawlingAttk");
                mySpeed = 0;
                Destroy(other);
            }
            else
                animation.CrossFade("CrawlingWalk");
        }
        // Each check runs on its own, so the highest matching tier wins: 35 kills gives 3. At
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
        if (hit.gameObject.tag == "Knife")
        {
            if (hit.gameObject)
            {
                hp -= LoadInPlayer.knifedmg;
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
            MoneyControl.moneycounter += 15;
            if (ragdoll == null)
                ragdoll = Instantiate(Resources.Load("SCrawl"), transform.position, transform.rotation) as GameObject;
        }
    }

    public virtual void Main()
    {
    }
}
