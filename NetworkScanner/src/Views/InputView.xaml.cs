/*
 * Page code-behind that creates its own view model as the binding context and clears list
 * selection after each tap.
 */
using NetworkScanner.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NetworkScanner.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class InputView : ContentPage
	{	
		InputViewModel viewModel;

		public InputView()
		{
			InitializeComponent();

			BindingContext = viewModel = new InputViewModel();
		}

		/// <summary>
		/// The sender must be a ListView or the cast throws; nulling SelectedItem drops the tapped
		/// row's selected state.
		/// </summary>
		public void OnItemTapped(object o, ItemTappedEventArgs e)
		{
			((ListView)o).SelectedItem = null;
		}
	}
}
