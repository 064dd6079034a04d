/*
 * Spawns a random enemy prefab at a random spawn point on a repeating timer, and holds the static
 * kill and score counters that the enemy scripts update and read.
 */
using System;
using UnityEngine;
using System.Collections;

public class EnemySpawn : MonoBehaviour
{
    public float waitTime;

    public GameObject[] enemies;

    public Transform[] spawning;

    [System.NonSerialized]
    public static int killcounter;

    [System.NonSerialized]
    public static int highscorecounter;

    public virtual void Start()
    {
        waitTime = 5f;
        killcounter = 0;
        highscorecounter = 0;
        StartCoroutine(Do());
    }

    public virtual void Update()
    {
        // Each check runs on its own, so the last tier that matches wins: 45 kills gives 3. At
        // exactly 10 kills neither of the first two checks matches, so the previous delay is kept.
        if (killcounter < 10)
            waitTime = 5f;
        if (killcounter > 10)
            waitTime = 4.5f;
        if (killcounter > 20)
            waitTime = 4f;
        if (killcounter > 30)
            waitTime = 3.5f;
        if (killcounter > 40)
            waitTime = 3f;
        if (killcounter > 70)
            waitTime = 2.5f;
    }

    public virtual IEnumerator Do()
    {
        // The delay is read when the wait begins, so a new tier only takes effect from the next
        // spawn. Spawn restarts this coroutine, which makes the loop run forever.
        yield return new WaitForSeconds(waitTime);
        Spawn();
    }

    public virtual void Spawn()
    {
        Transform point = spawning[UnityEngine.Random.Range(0, spawning.Length)];
        Instantiate(enemies[UnityEngine.Random.Range(0, enemies.Length)], point.transform.position, point.transform.rotation);
        StartCoroutine("Do");
    }

    public virtual void Main()
    {
    }
}
