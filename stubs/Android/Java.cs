// Stand-in for the Java classes of Android's runtime that NetworkManager calls: look-ups run through
// System.Net.Dns and commands through System.Diagnostics.Process.
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Java.Net
{
	public class InetAddress
	{
		readonly IPAddress address;

		InetAddress(IPAddress address)
		{
			this.address = address;
		}

		public string HostAddress => address.ToString();

		/// <summary>The textual address where no name can be found, as Java gives it.</summary>
		public string CanonicalHostName
		{
			get
			{
				try
				{
					return Dns.GetHostEntry(address).HostName;
				}
				catch (SocketException)
				{
					return HostAddress;
				}
			}
		}

		public static InetAddress GetByName(string host) => new InetAddress(Dns.GetHostAddresses(host)[0]);
	}
}

namespace Java.Lang
{
	public class Exception : System.Exception
	{
	}

	public class Runtime
	{
		public static Runtime GetRuntime() => new Runtime();

		/// <summary>
		/// Splits on each single space, so repeated spaces give empty arguments; Java's exec
		/// tokenizes on any whitespace and drops empty tokens.
		/// </summary>
		public Process Exec(string command) => Exec(command.Split(' '));

		public Process Exec(string[] command)
		{
			var arguments = string.Join(" ", command.Skip(1).Select(a => "\"" + a + "\""));
			var startInfo = new System.Diagnostics.ProcessStartInfo(command[0], arguments) { RedirectStandardOutput = true, UseShellExecute = false };
			return new Process(System.Diagnostics.Process.Start(startInfo));
		}
	}

	public class Process
	{
		readonly System.Diagnostics.Process process;

		public Process(System.Diagnostics.Process process)
		{
			this.process = process;
		}

		public Stream InputStream => process.StandardOutput.BaseStream;

		public void Destroy() => process.Kill();
	}
}

namespace Java.IO
{
	public class InputStreamReader : StreamReader
	{
		public InputStreamReader(Stream stream) : base(stream)
		{
		}
	}

	public class BufferedReader
	{
		readonly TextReader reader;

		public BufferedReader(TextReader reader)
		{
			this.reader = reader;
		}

		public string ReadLine() => reader.ReadLine();

		public void Close() => reader.Dispose();
	}
}
