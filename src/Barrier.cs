/*
 * Records a miss and removes a thrown lounge item when it hits this collider, matching the item by
 * its exact GameObject name.
 */
using System;
using UnityEngine;

[Serializable]
public class Barrier : MonoBehaviour
{
    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Magic_Ball_Lounge(Clone)" || collision.gameObject.name == "Tennis_Ball_Lounge(Clone)" || collision.gameObject.name == "Can_Lounge(Clone)" || collision.gameObject.name == "Aeroplane_Lounge(Clone)" || collision.gameObject.name == "Paper_Ball_Lounge(Clone)")
        {
            // Names ending in (Clone) match only copies made by Instantiate.
            Global.ismiss = true;
            UnityEngine.Object.Destroy(collision.gameObject);
        }
    }
}
