/*
 * Removes its own object about five seconds after its first Update; every frame starts another
 * timer, and the first one to finish ends them all.
 */
using System.Collections;
using UnityEngine;

public class RagdollRemove : MonoBehaviour
{
    public virtual void Update()
    {
        StartCoroutine(Remove());
    }

    public virtual IEnumerator Remove()
    {
        yield return new WaitForSeconds(5F);
        Destroy(this);
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
