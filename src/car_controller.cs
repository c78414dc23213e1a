using UnityEngine;

/// <summary>
/// The player's car: its top speed, lowered off-road, and the pause that holds it still.
/// </summary>
public class car_controller : MonoBehaviour
{
    public static float MaxcarSpeed;
    public static bool pausebool;
}
