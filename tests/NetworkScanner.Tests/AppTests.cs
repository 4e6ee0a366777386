/*
 * Drives the Android app as its host does. Each test starts MainActivity and takes the InputView
 * from Application.Current, then checks the page, the view model's scan, row tapping, the
 * converter, or a failed NetworkManager look-up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NetworkScanner.Converters;
using NetworkScanner.Droid;
using NetworkScanner.Models;
using NetworkScanner.ViewModels;
using Xamarin.Forms;
using Xunit;
using InputView = NetworkScanner.Views.InputView;

namespace NetworkScanner.Tests
{
	/// <summary>Starts the app as the Android host does; scans stay on loopback (run inside unshare -n).</summary>
	public class AppTests
	{
		static InputView Start()
		{
			new MainActivity().PerformCreate(null);
			return (InputView)((NavigationPage)Application.Current.MainPage).CurrentPage;
		}

		[Fact]
		public void StartShowsTheScannerPageWithTheCurrentIp()
		{
			var page = Start();
			var myIp = ((InputViewModel)page.BindingContext).MyIp;
			Assert.Equal("Network Scanner", page.Title);
			Assert.Equal(new NetworkManager().GetCurrentHost().Address, myIp.Value);
			Assert.StartsWith($"{myIp.Octet1}.{myIp.Octet2}.{myIp.Octet3}.", myIp.Value);
		}

		[Fact]
		public void ScanPingsAndNamesEachAddressInTheRange()
		{
			var viewModel = (InputViewModel)Start().BindingContext;
			var busy = new List<bool>();
			// Only IsBusy raises notifications on the view model, so a full scan records true,
			// then false.
			viewModel.PropertyChanged += (sender, e) => busy.Add(viewModel.IsBusy);
			viewModel.From = 1;
			viewModel.To = 3;
			viewModel.StartScanCommand.Execute(null);
			// Execute returns at the scan's first pending await, so the test polls IsBusy for up
			// to 30 seconds.
			Assert.True(SpinWait.SpinUntil(() => !viewModel.IsBusy, TimeSpan.FromSeconds(30)));
			var prefix = $"{viewModel.MyIp.Octet1}.{viewModel.MyIp.Octet2}.{viewModel.MyIp.Octet3}.";
			Assert.Equal(new[] { prefix + 1, prefix + 2, prefix + 3 }, viewModel.Items.Select(item => item.IpAddress));
			Assert.All(viewModel.Items, item =>
			{
				Assert.False(item.IsPinging);
				Assert.EndsWith(" ms", item.PingTime);
				Assert.NotEmpty(item.HostName);
			});
			Assert.Equal(new[] { true, false }, busy);
		}

		[Fact]
		public void ScanWithFromAboveToGivesNoRows()
		{
			var viewModel = (InputViewModel)Start().BindingContext;
			viewModel.From = 3;
			viewModel.To = 1;
			viewModel.StartScanCommand.Execute(null);
			// With an empty range, WhenAll of no tasks is already complete, so Execute finishes
			// the whole scan synchronously and no wait is needed.
			Assert.Empty(viewModel.Items);
			Assert.False(viewModel.IsBusy);
		}

		[Fact]
		public void TappingARowClearsTheSelection()
		{
			var page = Start();
			var list = page.FindByName<ListView>("ItemsListView");
			list.SelectedItem = new ScanItem();
			// Passes the selected item as the tapped one; the test expects the page's handler to
			// reset SelectedItem to null.
			page.OnItemTapped(list, new ItemTappedEventArgs(null, list.SelectedItem, 0));
			Assert.Null(list.SelectedItem);
		}

		[Fact]
		public void NegateBooleanConverterNegatesBothWays()
		{
			var converter = new NegateBooleanConverter();
			Assert.Equal(false, converter.Convert(true, typeof(bool), null, null));
			Assert.Equal(true, converter.ConvertBack(false, typeof(bool), null, null));
		}

		[Fact]
		public async Task GetInetAddressInfoWrapsALookupFailure()
		{
			// A name under the reserved .invalid domain cannot resolve, so the look-up must fail
			// with a plain Exception that wraps the cause.
			var exception = await Assert.ThrowsAsync<Exception>(() => new NetworkManager().GetInetAddressInfo("no-such-host.invalid"));
			Assert.NotNull(exception.InnerException);
		}
	}
}
