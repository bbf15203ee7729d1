// Stand-in for the Chartboost ads SDK: showing an interstitial only prints it.
namespace ChartboostSDK
{
	public class Chartboost
	{
		public static void showInterstitial(CBLocation location)
		{
			System.Console.WriteLine("Chartboost: interstitial shown at " + location);
		}
	}

	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");

		private string m_name;

		private CBLocation(string name)
		{
			m_name = name;
		}

		public override string ToString()
		{
			return m_name;
		}
	}
}
