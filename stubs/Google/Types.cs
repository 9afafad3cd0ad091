// Empty stand-ins for the Google Play Games binding and Battlehub types that the declarations
// name (a sign-in service that is not rebuilt here).
namespace Com.Google.Android.Gms.Common.Api
{
	public class Status { }
	public class PendingResult<R> { }
	public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class Stats_LoadPlayerStatsResultObject { }
}

namespace Battlehub.Integration
{
	public class IntegrationArgs { }
}
