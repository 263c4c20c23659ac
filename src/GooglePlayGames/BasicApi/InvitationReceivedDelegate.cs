namespace GooglePlayGames.BasicApi
{
    using System;

    /// <summary>Delegate called when an invitation is received.</summary>
    /// <param name="invitation">The received invitation.</param>
    /// <param name="shouldAutoAccept">
    /// If <c>true</c>, the invitation should be accepted immediately.
    /// </param>
    public delegate void InvitationReceivedDelegate(
        Multiplayer.Invitation invitation,
        bool shouldAutoAccept);
}
