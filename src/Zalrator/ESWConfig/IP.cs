using System;
using System.Text.RegularExpressions;

namespace Zalrator.ESWConfig
{
	/// <summary>
	/// The IP helper class. Provides methods to manipulate IP and MAC addresses.
	/// </summary>
	internal static class IP
	{
		/// <summary>
		/// Converts multicast IPv4 address to multicast MAC address value.
		/// </summary>
		/// <param name="ipv4addr">Multicast IPv4 address.</param>
		/// <returns>Multicast MAC address.</returns>
		public static string ConvertMulticastIpv4ToMac(string ipv4addr)
		{
			// The pattern checks only the dotted shape with one to three digits per part; the
			// 0-255 range is enforced by byte.Parse below.
			Regex ipv4AddrRegex = new Regex(@"^(?<byte1>\d{1,3})\.(?<byte2>\d{1,3})\.(?<byte3>\d{1,3})\.(?<byte4>\d{1,3})$");

			Match ipAddrMatch;
			if ((ipAddrMatch = ipv4AddrRegex.Match(ipv4addr)).Success == false)
				throw new ArgumentException("Argument IP address has invalid format.");

			byte byte1, byte2, byte3, byte4;
			try
			{
				byte1 = byte.Parse(ipAddrMatch.Groups["byte1"].Value);
				byte2 = byte.Parse(ipAddrMatch.Groups["byte2"].Value);
				byte3 = byte.Parse(ipAddrMatch.Groups["byte3"].Value);
				byte4 = byte.Parse(ipAddrMatch.Groups["byte4"].Value);
			}
			catch (Exception e)
			{
				throw new ArgumentException("Argument IP address has invalid format (number outside of allowed range 0-255 ?).", e);
			}

			// Multicast IPv4 addresses have 1110 in the top four bits of the first octet, which
			// means 224 through 239.
			if ((byte1 & 0xF0) != 0xE0)
				throw new ArgumentException("Argument IP address has invalid format: Not a multicast IPv4 address.");

			return (string.Format("01:00:5e:{0:x2}:{1:x2}:{2:x2}", byte2 & 0x7f, byte3, byte4));
		}

		/// <summary>
		/// Converts multicast MAC address to multicast IPv4 addresses.
		/// </summary>
		/// <param name="macAddr">Multicast MAC address.</param>
		/// <returns>List of multicast IPv4 addresses associated with MAC multicast addres.</returns>
		public static string[] ConvertMulticastMacToIpv4(string macAddr)
		{
			Regex macAddrRegex = new Regex(@"^01[:-]00[:-]5[eE][:-](?<byte2>[0-9a-fA-F]{2})[:-](?<byte3>[0-9a-fA-F]{2})[:-](?<byte4>[0-9a-fA-F]{2})$");

			Match macAddrMatch;
			if ((macAddrMatch = macAddrRegex.Match(macAddr)).Success == false)
				throw new ArgumentException("Argument is not valid IPv4-to-MAC mapped multicast address.");

			byte byte2 = byte.Parse(macAddrMatch.Groups["byte2"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
			byte byte3 = byte.Parse(macAddrMatch.Groups["byte3"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);
			byte byte4 = byte.Parse(macAddrMatch.Groups["byte4"].Value, System.Globalization.NumberStyles.AllowHexSpecifier);

			// The mapped range never sets the top bit of the fourth MAC byte, so such an address
			// has no IPv4 source.
			if ((byte2 & 0x80) != 0)
				throw new ArgumentException("Argument is not valid IPv4-to-MAC mapped multicast address.");

			// Five bits are lost in the forward mapping: four from the first octet and one from
			// the second. That makes 2^5 = 32 candidate addresses.
			string [] result = new string[32];
			for (int value = 0; value < result.Length; value++)
			{
				// Bits 1-4 of the index pick the first octet (224-239), and bit 0 restores the top
				// bit of the second octet. For index 3 and byte2 = 1, this gives 225.129.x.y.
				result[value] = string.Format("{0}.{1}.{2}.{3}", 0xE0 + (value >> 1), byte2 + ((value & 0x01) << 7), byte3, byte4);
			}

			return (result);
		}
	}
}
