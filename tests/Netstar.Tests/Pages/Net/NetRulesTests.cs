/*
 * Checks the address helpers and the MIB store. Dotted IPv4 text parses into a uint with the first
 * part in the high byte, and DHCP byte lists format only whole four-byte groups. A compiled MIB
 * file lets one object be found both by name and by numeric OID.
 */
using System.IO;
using AdminAPI.Net;
using CommonUtils;
using Xunit;

namespace Netstar.Tests.Pages.Net
{
	public class AddressParsingTests
	{
		[Fact]
		public void DottedAddressParsesHighByteFirstAndSkipsEmptyParts()
		{
			uint addr;
			Assert.True(NetDhcp.TryParseIpAddr("192.168.1.10", out addr));
			Assert.Equal(0xC0A8010Au, addr);
			// The empty part between the two dots is expected to be skipped, so the parts 10, 0,
			// 0, 1 give 0x0A000001, and formatting that value gives back the plain text.
			Assert.True(NetDhcp.TryParseIpAddr("10..0.0.1", out addr));
			Assert.Equal(0x0A000001u, addr);
			Assert.Equal("10.0.0.1", NetDhcp.FormatIpAddr(addr));
		}

		[Fact]
		public void DhcpAddressListShowsWholeAddressesOnly()
		{
			// Nine bytes hold two whole addresses and one stray byte (7), and the stray byte is
			// dropped; three bytes alone are expected to give an empty string.
			Assert.Equal("10.0.0.1, 10.0.0.2", NetDhcp.FormatIpAddrList(new byte[] { 10, 0, 0, 1, 10, 0, 0, 2, 7 }));
			Assert.Equal("", NetDhcp.FormatIpAddrList(new byte[3]));
		}
	}

	public class MibTests
	{
		[Fact]
		public void CompiledMibNamesItsObjectsAndAMissingFileIsNotFound()
		{
			string path = Path.GetTempFileName();
			File.WriteAllText(path, "NETSTAR-TEST-MIB DEFINITIONS ::= BEGIN\n" +
				"netstar OBJECT IDENTIFIER ::= { enterprises 9999 }\nEND\n");
			Mib mib = new Mib();
			try
			{
				Assert.True(mib.InsertFile(path));
				// Inserting the same path a second time is expected to return false.
				Assert.False(mib.InsertFile(path));
				MibObject obj = mib.SearchObject("netstar");
				Assert.NotNull(obj);
				Assert.Same(obj, mib.SearchObject(new Oid("1.3.6.1.4.1.9999", null, false)));

				mib.InsertFile(path + ".none");
				MibFile missing = null;
				// The handler is attached after the missing file's insert and before its removal,
				// so it captures that file with its state.
				mib.OnFileRemove = f => missing = f;
				mib.RemoveFile(path + ".none");
				Assert.Equal(MibFileState.NotFound, missing.State);
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
