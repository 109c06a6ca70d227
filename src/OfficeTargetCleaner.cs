/*
 * Sets the shared Global.ismiss flag and destroys any office throwable that collides with this
 * object, matching it by its exact instantiated name.
 */
using System;
using UnityEngine;

[Serializable]
public class OfficeTargetCleaner : MonoBehaviour
{
    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Magic_Ball_Office(Clone)" || collision.gameObject.name == "Tennis_Ball_Office(Clone)" || collision.gameObject.name == "Can_Office(Clone)" || collision.gameObject.name == "Aeroplane_Office(Clone)" || collision.gameObject.name == "Paper_Ball_Office(Clone)")
        {
            Global.ismiss = true;
            // Destroy takes effect at the end of the frame, after this handler returns.
            UnityEngine.Object.Destroy(collision.gameObject);
        }
    }
}
