namespace GooglePlayGames.BasicApi.Multiplayer
{
    using System;

    /// <summary>Delegate that is used when a match is presented.</summary>
    /// <param name="match">The match.</param>
    /// <param name="shouldAutoLaunch">
    /// If <c>true</c> the game should automatically launch the match.
    /// Most games do not want to use this feature.
    /// </param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
