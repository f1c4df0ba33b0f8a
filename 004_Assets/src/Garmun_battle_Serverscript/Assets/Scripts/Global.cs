/*
 * Holds static defaults shared through the class: a duration of 1.0 and a font size of 24.
 */
using UnityEngine;

public class Global : MonoBehaviour {

    public static float global_duration = 1.0f;
    public static int global_fontSize = 24;

    GameObject ap_object;
}
