namespace NetworkScanner.Models
{
	/// <summary>
	/// The phone's own address and the three octets that every scanned address shares with it.
	/// </summary>
	public class LocalIp
	{
		public LocalIp(string value)
		{
			Value = value;
			var octets = value.Split('.');
			Octet1 = octets[0];
			Octet2 = octets[1];
			Octet3 = octets[2];
		}

		public string Value { get; }

		public string Octet1 { get; }

		public string Octet2 { get; }

		public string Octet3 { get; }
	}
}
