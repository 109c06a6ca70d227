/*
 * Plays a hit sound for each kind of office throwable that reaches this bin, through either a
 * physical collision or a trigger entry. Both handlers read the "sound" preference, where 0 means
 * play, and choose one of the four inspector-assigned clips. Items are identified only by their
 * exact GameObject name.
 */
using System;
using UnityEngine;

[Serializable]
public class Bin_Office : MonoBehaviour
{
    /// <summary>
    /// The aeroplane has no clip, so it passes both name checks yet falls through every sound
    /// branch.
    /// </summary>
    public AudioClip PaperBallSound;
    public AudioClip CanSound;
    public AudioClip TennisBallSound;
    public AudioClip MagicBallSound;

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Magic_Ball_Office(Clone)" || collision.gameObject.name == "Tennis_Ball_Office(Clone)" || collision.gameObject.name == "Can_Office(Clone)" || collision.gameObject.name == "Aeroplane_Office(Clone)" || collision.gameObject.name == "Paper_Ball_Office(Clone)")
            if (PlayerPrefs.GetInt("sound") == 0)
                if (collision.gameObject.name == "Magic_Ball_Office(Clone)")
                    audio.PlayOneShot(MagicBallSound);
                else if (collision.gameObject.name == "Tennis_Ball_Office(Clone)")
                    audio.PlayOneShot(TennisBallSound);
                else if (collision.gameObject.name == "Can_Office(Clone)")
                    audio.PlayOneShot(CanSound);
                else if (collision.gameObject.name == "Paper_Ball_Office(Clone)")
                    audio.PlayOneShot(PaperBallSound);
    }

    public virtual void OnTriggerEnter(Collider collision)
    {
        // Unlike the collision check, the tennis ball and can are matched as "tennisball" and
        // "pCylinder1", names without the (Clone) suffix.
        if (collision.gameObject.name == "Magic_Ball_Office(Clone)" || collision.gameObject.name == "tennisball" || collision.gameObject.name == "pCylinder1" || collision.gameObject.name == "Aeroplane_Office(Clone)" || collision.gameObject.name == "Paper_Ball_Office(Clone)")
        {
            // This line runs for every matched trigger entry before the sound setting is checked.
            Debug.Log("TELTEREL GARVIVAN");
            if (PlayerPrefs.GetInt("sound") == 0)
                if (collision.gameObject.name == "Magic_Ball_Office(Clone)")
                    audio.PlayOneShot(MagicBallSound);
                else if (collision.gameObject.name == "tennisball")
                    audio.PlayOneShot(TennisBallSound);
                else if (collision.gameObject.name == "pCylinder1")
                    audio.PlayOneShot(CanSound);
                else if (collision.gameObject.name == "Paper_Ball_Office(Clone)")
                    audio.PlayOneShot(PaperBallSound);
        }
    }
}
