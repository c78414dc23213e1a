using UnityEngine;

/// <summary>
/// The player's coins and the daily task's state.
/// </summary>
public class intcs : MonoBehaviour
{
    public static SecureInt mileCoin = new SecureInt(0);
    /// <summary>
    /// Days of the seven-day streak done.
    /// </summary>
    public static int zapTask;
    /// <summary>
    /// True once today's task is done.
    /// </summary>
    public static bool zapDay;
    /// <summary>
    /// True when the goal counts as a total, false when within one game.
    /// </summary>
    public static bool summa;
    public static int idTask;
    public static int MaxSum;
    public static int sum;
}
