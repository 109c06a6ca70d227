/*
 * Static state shared between the thrower and other scripts, kept across scene loads: the chosen
 * throw object ("Can" by default), the out, miss and respawn flags, and counters.
 */
using UnityEngine;

[System.Serializable]
public class Global : MonoBehaviour {

	[System.NonSerialized]
	public static string CURRENT_MODE;
	[System.NonSerialized]
	public static string game_obj = "Can";

    [System.NonSerialized]
    public static bool isout;
    [System.NonSerialized]
    public static bool ismiss;
    [System.NonSerialized]
    public static bool isrec;
    [System.NonSerialized]
    public static int out_count;
    [System.NonSerialized]
    public static int miss_count;

    public void Main (){}
}
