// Stand-in for the AdMob banner library (Xamarinos.AdMob.Forms): the page's banner view and the
// Android renderer's start. No ads are served.
using Xamarin.Forms;

namespace Xamarinos.AdMob.Forms
{
	public class AdBanner : View
	{
		public string AdID { get; set; }
	}
}

namespace Xamarinos.AdMob.Forms.Android
{
	public static class AdBannerRenderer
	{
		public static void Init(string[] testDevices)
		{
		}
	}
}
