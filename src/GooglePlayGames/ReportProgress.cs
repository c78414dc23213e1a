/*
 * Internal delegate that reports a progress value for an id and later reports success or failure
 * through a bool callback.
 */
using System;
using Logger = GooglePlayGames.OurUtils.Logger;


namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress,
                                          Action<bool> callback);
}
