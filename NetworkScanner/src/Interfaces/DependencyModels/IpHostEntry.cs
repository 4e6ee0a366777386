/*
 * Plain data holder for one host look-up result, as the INetworkManager methods return it.
 */
namespace NetworkScanner.Interfaces.DependencyModels
{
	public class IpHostEntry
	{
		public string Address { get; set; }

		public string[] Aliases { get; set; }

		public string HostName { get; set; }
	}
}
