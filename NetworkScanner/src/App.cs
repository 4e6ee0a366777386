/*
 * Starts the app on InputView, wrapped in a NavigationPage that supplies the page's title bar.
 */
using Xamarin.Forms;

namespace NetworkScanner
{
	public class App : Application
	{
		public App()
		{
			MainPage = new NavigationPage(new Views.InputView());
		}
	}
}
