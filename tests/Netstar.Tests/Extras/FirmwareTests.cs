using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BraviLor;
using ICSharpCode.SharpZipLib.Tar;
using Xunit;

namespace Netstar.Tests.Extras
{
	/// <summary>
	/// The firmware dialog reads the version of a package chosen in its file box: a tar archive
	/// with an INI entry "info".
	/// </summary>
	public class FirmwareTests
	{
		static string Package(string name, string info)
		{
			string file = Path.Combine(Path.GetTempPath(), "nsfw" + Path.GetRandomFileName() + ".img");
			using (TarOutputStream tar = new TarOutputStream(File.Create(file), Encoding.UTF8))
			{
				byte[] image = new byte[700];
				foreach (var entry in new[] { new { Name = "image.bin", Data = image }, new { Name = name, Data = Encoding.ASCII.GetBytes(info) } })
				{
					TarEntry e = TarEntry.CreateTarEntry(entry.Name);
					e.Size = entry.Data.Length;
					tar.PutNextEntry(e);
					tar.Write(entry.Data, 0, entry.Data.Length);
					tar.CloseEntry();
				}
			}
			return file;
		}

		static string VersionShown(string file)
		{
			using (FirmwareDialog dlg = new FirmwareDialog())
			{
				BindingFlags f = BindingFlags.Instance | BindingFlags.NonPublic;
				((ComboBox)typeof(FirmwareDialog).GetField("cbFile", f).GetValue(dlg)).Text = file;
				return ((Label)typeof(FirmwareDialog).GetField("lbFileVerion", f).GetValue(dlg)).Text;
			}
		}

		[Fact]
		public void HandMadePackageShowsItsVersion()
		{
			Assert.Equal("3.2.17", VersionShown(Package("info", "[General]\nName=x\n[Product]\nVerStr=3.2.17\nVer=30217\n")));
		}

		[Fact]
		public void PackageWithoutVersionOrNotTarShowsNone()
		{
			Assert.Equal(string.Empty, VersionShown(Package("readme", "[Product]\nVerStr=1.0\n")));
			Assert.Equal(string.Empty, VersionShown(Package("info", "[Other]\nVerStr=1.0\n")));
			string notTar = Path.Combine(Path.GetTempPath(), "nsfw" + Path.GetRandomFileName() + ".img");
			File.WriteAllText(notTar, "[Product]\nVerStr=1.0\n" + new string('x', 2000));
			Assert.Equal(string.Empty, VersionShown(notTar));
		}
	}
}
