// Stand-in for NinjaTrader's vendor licence server, which is not here: it refuses every request.
namespace NinjaTrader.NinjaScript
{
	public static class LicenseServer
	{
		public static bool IsLicensed(string vendor, string product)
		{
			return false;
		}
	}
}
