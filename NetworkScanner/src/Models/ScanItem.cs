/*
 * One row of the scan list. The address is set once when the row is built. Host name, ping state
 * and ping time raise change notifications, so bound cells update as each ping finishes.
 */
using Xamarin.Forms;

namespace NetworkScanner.Models
{
	public class ScanItem : BindableObject
	{
		string hostName;
		bool isPinging;
		string pingTime;

		public string IpAddress { get; set; }

		public string HostName { get => hostName; set { hostName = value; OnPropertyChanged(); } }

		public bool IsPinging { get => isPinging; set { isPinging = value; OnPropertyChanged(); } }

		public string PingTime { get => pingTime; set { pingTime = value; OnPropertyChanged(); } }
	}
}
