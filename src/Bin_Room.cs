/*
 * Plays a hit sound for each kind of room throwable that reaches this bin, through either a
 * physical collision or a trigger entry. Both handlers read the "sound" preference, where 0 means
 * play, and pick one of the four inspector-assigned clips. Items are identified only by their
 * exact GameObject name.
 */
using System;
using UnityEngine;

[Serializable]
public class Bin_Room : MonoBehaviour
{
    /// <summary>
    /// No aeroplane clip exists, so an aeroplane match plays nothing.
    /// </summary>
    public AudioClip PaperBallSound;
    public AudioClip CanSound;
    public AudioClip TennisBallSound;
    public AudioClip MagicBallSound;

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Magic_Ball_Room(Clone)" || collision.gameObject.name == "Tennis_Ball_Room(Clone)" || collision.gameObject.name == "Can_Room(Clone)" || collision.gameObject.name == "Aeroplane_Room(Clone)" || collision.gameObject.name == "Paper_Ball_Room(Clone)")
            if (PlayerPrefs.GetInt("sound") == 0)
                if (collision.gameObject.name == "Magic_Ball_Room(Clone)")
                    audio.PlayOneShot(MagicBallSound);
                else if (collision.gameObject.name == "Tennis_Ball_Room(Clone)")
                    audio.PlayOneShot(TennisBallSound);
                else if (collision.gameObject.name == "Can_Room(Clone)")
                    audio.PlayOneShot(CanSound);
                else if (collision.gameObject.name == "Paper_Ball_Room(Clone)")
                    audio.PlayOneShot(PaperBallSound);
    }

    public virtual void OnTriggerEnter(Collider collision)
    {
        // This check matches "tennisball", "pCylinder1" and the office-named aeroplane, not the
        // room names used by the collision handler.
        if (collision.gameObject.name == "Magic_Ball_Room(Clone)" || collision.gameObject.name == "tennisball" || collision.gameObject.name == "pCylinder1" || collision.gameObject.name == "Aeroplane_Office(Clone)" || collision.gameObject.name == "Paper_Ball_Room(Clone)")
        {
            // This line is logged on every matched entry, whether or not sound is enabled.
            Debug.Log("TELTEREL GARVIVAN");
            if (PlayerPrefs.GetInt("sound") == 0)
                if (collision.gameObject.name == "Magic_Ball_Room(Clone)")
                    audio.PlayOneShot(MagicBallSound);
                else if (collision.gameObject.name == "tennisball")
                    audio.PlayOneShot(TennisBallSound);
                else if (collision.gameObject.name == "pCylinder1")
                    audio.PlayOneShot(CanSound);
                else if (collision.gameObject.name == "Paper_Ball_Room(Clone)")
                    audio.PlayOneShot(PaperBallSound);
        }
    }
}
