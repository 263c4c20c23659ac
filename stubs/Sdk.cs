// Empty stand-ins for the ad SDK (GoogleMobileAds.Api) and the games SDK
// (GooglePlayGames.BasicApi.Multiplayer) types that src/ names. Nothing calls them.
namespace GoogleMobileAds.Api
{
	public class AdSize { }

	public class AdRequest { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation { }

	public class TurnBasedMatch { }
}
