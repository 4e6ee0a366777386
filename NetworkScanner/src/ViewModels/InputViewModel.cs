/*
 * Backs the scanner page. Construction reads the device's own address. The start command rebuilds
 * Items with one row per last octet from From to To, pings every row concurrently, and then looks
 * up each row's host name. IsBusy stays true until every row is done.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using NetworkScanner.Interfaces;
using NetworkScanner.Models;
using Xamarin.Forms;

namespace NetworkScanner.ViewModels
{
	public class InputViewModel : BindableObject
	{
		readonly INetworkManager networkManager = DependencyService.Get<INetworkManager>();
		bool isBusy;

		public InputViewModel()
		{
			MyIp = new LocalIp(networkManager.GetCurrentHost().Address);
			StartScanCommand = new Command(async () => await Scan());
		}

		public LocalIp MyIp { get; }

		public int From { get; set; }

		public int To { get; set; }

		public Command StartScanCommand { get; }

		public ObservableCollection<ScanItem> Items { get; } = new ObservableCollection<ScanItem>();

		public bool IsBusy { get => isBusy; set { isBusy = value; OnPropertyChanged(); } }

		async Task Scan()
		{
			IsBusy = true;
			Items.Clear();
			// The count is clamped at zero, so From above To gives an empty range rather than an
			// exception. For example, From 1 and To 3 gives three rows, ending .1, .2 and .3.
			var items = Enumerable.Range(From, Math.Max(0, To - From + 1))
				.Select(n => new ScanItem { IpAddress = $"{MyIp.Octet1}.{MyIp.Octet2}.{MyIp.Octet3}.{n}", IsPinging = true })
				.ToList();
			items.ForEach(Items.Add);
			// Rows are added before any ping starts, so they all show at once.
			await Task.WhenAll(items.Select(Ping));
			IsBusy = false;
		}

		async Task Ping(ScanItem item)
		{
			using (var ping = new Ping())
			{
				try
				{
					var reply = await ping.SendPingAsync(item.IpAddress);
					item.PingTime = reply.Status == IPStatus.Success ? $"{reply.RoundtripTime} ms" : reply.Status.ToString();
				}
				catch (PingException exception)
				{
					item.PingTime = exception.Message;
				}
			}
			// The name is looked up whether the ping succeeded, failed or threw PingException.
			item.HostName = (await networkManager.GetInetAddressInfo(item.IpAddress)).HostName;
			item.IsPinging = false;
		}
	}
}
