/*
 * Delegate that receives an invitation and whether it should be auto-accepted.
 */
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    public delegate void InvitationReceivedDelegate(Multiplayer.Invitation invitation,
        bool shouldAutoAccept);
}
