/*
 * Holds a static menu layer number that the menu screens share.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_Main_Menu : MonoBehaviour
{
    [System.NonSerialized]
    public static int canvas_layer;
}
