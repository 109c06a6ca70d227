/*
 * Sets the shared Global.ismiss flag and destroys any room throwable that collides with this
 * object, matching it by its exact instantiated name.
 */
using System;
using UnityEngine;

[Serializable]
public class RoomTargetCleaner : MonoBehaviour
{
    public virtual void OnCollisionEnter(Collision collision)
    {
        // Only names with the (Clone) suffix match, so objects placed in the scene are left alone.
        if (collision.gameObject.name == "Magic_Ball_Room(Clone)" || collision.gameObject.name == "Tennis_Ball_Room(Clone)" || collision.gameObject.name == "Can_Room(Clone)" || collision.gameObject.name == "Aeroplane_Room(Clone)" || collision.gameObject.name == "Paper_Ball_Room(Clone)")
        {
            Global.ismiss = true;
            UnityEngine.Object.Destroy(collision.gameObject);
        }
    }
}
