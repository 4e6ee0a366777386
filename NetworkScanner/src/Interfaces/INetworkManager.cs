/*
 * Platform network operations that InputViewModel obtains through DependencyService: the device's
 * own host, plus look-ups of a given address, one of them asynchronous.
 */
using System.Threading.Tasks;
using NetworkScanner.Interfaces.DependencyModels;

namespace NetworkScanner.Interfaces
{
	public interface INetworkManager
	{
		IpHostEntry GetCurrentHost();

		IpHostEntry GetHostByAddress(string address);

		Task<IpHostEntry> GetInetAddressInfo(string strAddress);
	}
}
