/*
 * Holds a static siren value, shared by all scripts and never serialized.
 */
using UnityEngine;

[System.Serializable]
public class Button_Siren : MonoBehaviour
{
    [System.NonSerialized]
    public static int siren;
}
