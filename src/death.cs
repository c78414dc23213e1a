using UnityEngine;

/// <summary>
/// Set once the car has crashed.
/// </summary>
public class death : MonoBehaviour
{
    public static bool deathbool;
}
