/*
 * Holds a static bullet count, shared by all scripts and never serialized.
 */
using UnityEngine;

[System.Serializable]
public class Bullets_Controller : MonoBehaviour
{
    [System.NonSerialized]
    public static int bullets;
}
