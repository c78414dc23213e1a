using UnityEngine;

/// <summary>
/// Menu scene controller. Its static fields hold the player's choices and cars for the other
/// scenes.
/// </summary>
public class menu : MonoBehaviour
{
    public static bool zvukbool = true;
    /// <summary>
    /// Plays the button sounds; Awake takes the AudioSource on this object.
    /// </summary>
    public static AudioSource audioforzvuk;
    /// <summary>
    /// One entry per car, 1 = owned. Car 0 is owned at the start; car 6 is the one sold by the
    /// garage's buy button.
    /// </summary>
    public static int[] availableCar = { 1, 0, 0, 0, 0, 0, 0 };
    public static int selectedCarID;
    public static bool teachbool;
    /// <summary>
    /// 0 to 3, picking the trees and the road texture.
    /// </summary>
    public static int season;
    public static bool VisualEff = true;

    void Awake()
    {
        audioforzvuk = GetComponent<AudioSource>();
    }
}
