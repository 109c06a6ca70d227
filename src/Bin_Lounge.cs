/*
 * Plays a hit sound for each kind of lounge throwable that reaches this bin, through either a
 * physical collision or a trigger entry. Both handlers use the four inspector-assigned clips and
 * read the "sound" preference, where 0 means play. Items are told apart only by their exact
 * GameObject name.
 */
using System;
using UnityEngine;

[Serializable]
public class Bin_Lounge : MonoBehaviour
{
    /// <summary>
    /// There is no aeroplane clip, so an aeroplane hit passes the name check but plays nothing.
    /// </summary>
    public AudioClip PaperBallSound;
    public AudioClip CanSound;
    public AudioClip TennisBallSound;
    public AudioClip MagicBallSound;

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Magic_Ball_Lounge(Clone)" || collision.gameObject.name == "Tennis_Ball_Lounge(Clone)" || collision.gameObject.name == "Can_Lounge(Clone)" || collision.gameObject.name == "Aeroplane_Lounge(Clone)" || collision.gameObject.name == "Paper_Ball_Lounge(Clone)")
            if (PlayerPrefs.GetInt("sound") == 0)
                if (collision.gameObject.name == "Magic_Ball_Lounge(Clone)")
                    audio.PlayOneShot(MagicBallSound);
                else if (collision.gameObject.name == "Tennis_Ball_Lounge(Clone)")
                    audio.PlayOneShot(TennisBallSound);
                else if (collision.gameObject.name == "Can_Lounge(Clone)")
                    audio.PlayOneShot(CanSound);
                else if (collision.gameObject.name == "Paper_Ball_Lounge(Clone)")
                    audio.PlayOneShot(PaperBallSound);
    }

    public virtual void OnTriggerEnter(Collider collision)
    {
        // The trigger path matches different names from the collision path: plain "tennisball" and
        // "pCylinder1" without (Clone), and the office aeroplane.
        if (collision.gameObject.name == "Magic_Ball_Lounge(Clone)" || collision.gameObject.name == "tennisball" || collision.gameObject.name == "pCylinder1" || collision.gameObject.name == "Aeroplane_Office(Clone)" || collision.gameObject.name == "Paper_Ball_Lounge(Clone)")
        {
            // This fixed message is logged on every matched entry, even when sound is off.
            Debug.Log("TELTEREL GARVIVAN");
            if (PlayerPrefs.GetInt("sound") == 0)
                if (collision.gameObject.name == "Magic_Ball_Lounge(Clone)")
                    audio.PlayOneShot(MagicBallSound);
                else if (collision.gameObject.name == "tennisball")
                    audio.PlayOneShot(TennisBallSound);
                else if (collision.gameObject.name == "pCylinder1")
                    audio.PlayOneShot(CanSound);
                else if (collision.gameObject.name == "Paper_Ball_Lounge(Clone)")
                    audio.PlayOneShot(PaperBallSound);
        }
    }
}
