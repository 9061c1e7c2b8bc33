/*
 * Checks Connection.State against its own scan of the network interfaces for one that is up, is
 * not loopback and has a unicast address.
 */
using System.Linq;
using System.Net.NetworkInformation;
using Internet;
using Xunit;

namespace Internet.Tests
{
	public class ConnectionTests
	{
		[Fact]
		public void State_is_true_exactly_when_an_interface_other_than_loopback_is_up_with_an_address()
		{
			bool up = NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up
				&& n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetIPProperties().UnicastAddresses.Count > 0);
			Assert.Equal(up, new Connection().State());
		}
	}
}
