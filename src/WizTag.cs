/*
 * At Start, parents this object under the nearest "AWiz" object, and each "Kinife" collision
 * raises WizDeadInt. From the second hit on, Update sends ApplyDamageWiz upward, destroys this
 * object, adds one to fireeee.WinS and spawns projectile3 at the nearest "WizHead". Both finders
 * rank every tagged object by squared distance, which orders them the same as true distance
 * without a square root.
 */
using System;
using UnityEngine;

[Serializable]
public class WizTag : MonoBehaviour
{
    public int WizDeadInt = 0;
    public GameObject projectile3;

    void Start()
    {
        FindClosestWiz();
    }

    void Update()
    {

        // Destroy takes effect only after this frame's update, so the lines after it still run,
        // and FindClosestWizHead measures from this object's current position.
        if (WizDeadInt > 1)
        {
            // Sent before FindClosestWizHead reparents this object, so it reaches the "AWiz"
            // parent chosen in Start and that object's ancestors.
            SendMessageUpwards("ApplyDamageWiz", true);
            Destroy(gameObject);
            fireeee.WinS++;
            FindClosestWizHead();
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Kinife")
        {
            WizDeadInt++;
        }
    }

    public GameObject FindClosestWiz()
    {
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("AWiz");
        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = transform.position;
        foreach (GameObject go in gos)
        {
            Vector3 diff = (go.transform.position - position);
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance)
            {
                closest = go;
                distance = curDistance;
                // Reparenting inside the loop leaves this object under the overall nearest one,
                // since each nearer candidate replaces the last. With no "AWiz" objects, the
                // parent stays as it was and null is returned.
                gameObject.transform.parent = closest.transform;
            }
        }
        return closest;
    }

    /// <summary>
    /// projectile3 is spawned once, at the nearest "WizHead" the scan finds; with none found, none
    /// is spawned.
    /// </summary>
    public GameObject FindClosestWizHead()
    {
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("WizHead");
        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = transform.position;
        foreach (GameObject go in gos)
        {
            Vector3 diff = (go.transform.position - position);
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance)
            {
                closest = go;
                distance = curDistance;
                // As in FindClosestWiz, this object ends up parented under the nearest "WizHead".
                gameObject.transform.parent = closest.transform;
            }
        }
        if (closest != null)
        {
            Instantiate(projectile3, closest.transform.position, closest.transform.rotation);
        }
        return closest;
    }
}
