/*
 * Supplies host and address lookups to the shared Forms code, registered with DependencyService as
 * the INetworkManager implementation. Lookups by name go through System.Net.Dns and are mapped to
 * the shared IpHostEntry model. Lookups through Java.Net.InetAddress wrap any error in a new
 * Exception that keeps the original as inner exception. A private helper runs a shell command,
 * optionally through su, and collects its output.
 */
using System;
using System.Linq;
using Java.IO;
using Java.Net;
[assembly: Xamarin.Forms.Dependency(typeof(NetworkScanner.Droid.NetworkManager))]
namespace NetworkScanner.Droid
{
    using System.Threading.Tasks;
    using NetworkScanner.Interfaces;
    using NetworkScanner.Interfaces.DependencyModels;
    using IpHostEntry = NetworkScanner.Interfaces.DependencyModels.IpHostEntry;

    public class NetworkManager : INetworkManager
    {
        public IpHostEntry GetCurrentHost()
        {
            var hostName = System.Net.Dns.GetHostName();
            // The device's own name goes through the same DNS path, so the result holds only its
            // first listed address.
            return this.GetHostByAddress(hostName);
        }

        public IpHostEntry GetHostByAddress(string address)
        {
            var entry = System.Net.Dns.GetHostEntry(address);
            return this.ToDependencyModel(entry);
        }

        public async Task<IpHostEntry> GetInetAddressInfo(string strAddress)
        {
            // Task.Run moves the blocking name resolution off the caller's thread, and failures
            // from either step surface as the wrapping exception.
            return await Task.Run(async () =>
            {
                try
                {
                    var address = InetAddress.GetByName(strAddress);
                    return await this.GetInetAddressInfo(address);
                }
                catch (Exception exception)
                {
                    throw new Exception("An exception occurred whle trying to get the InetAddresInfo from a string address.", exception);
                }
            });
        }

#pragma warning disable CS1998
        /// <summary>
        /// Runs synchronously despite the async signature, so CanonicalHostName's reverse lookup
        /// happens on the calling thread.
        /// </summary>
        public async Task<IpHostEntry> GetInetAddressInfo(InetAddress address)
        {
            try
            {
                return new IpHostEntry
                {
                    Address = address.HostAddress,
                    HostName = address.CanonicalHostName
                };
            }
            catch (Exception exception)
            {
                throw new Exception("An exception occurred while trying to get an InetAddress information.", exception);
            }
        }
#pragma warning restore CS1998

        private IpHostEntry ToDependencyModel(System.Net.IPHostEntry entry)
        {
            return new IpHostEntry
            {
                Address = entry.AddressList.Select(i => i.ToString()).FirstOrDefault(),
                Aliases = entry.Aliases,
                HostName = entry.HostName,
            };
        }

        private string ExecuteCmd(string cmd, bool sudo)
        {
            try
            {
                Java.Lang.Process p;
                if (!sudo)
                {
                    p = Java.Lang.Runtime.GetRuntime().Exec(cmd);
                }
                else
                {
                    // Passing an array hands su the whole command as one -c argument instead of
                    // splitting it on spaces.
                    string[] su = {"su", "-c", cmd};
                    p = Java.Lang.Runtime.GetRuntime().Exec(su);
                }
                var br = new BufferedReader(new InputStreamReader(p.InputStream));
                string line;
                string reply = "";
                try
                {
                    // Each line gets a trailing newline, so output "a" then "b" gives "a\nb\n",
                    // and no output gives an empty string.
                    while ((line = br.ReadLine()) != null)
                    {
                        reply = reply + line + "\n";
                    }
                }
                finally
                {
                    // The reader is closed and the process destroyed even when reading throws.
                    br.Close();
                    p.Destroy();
                }
                return reply;
            }
            catch (Java.Lang.Exception exception)
            {
                // Only Java exceptions are wrapped, and others propagate unchanged.
                throw new Exception("An exception occurred while trying to execute a command.", exception);
            }
        }
    }
}
