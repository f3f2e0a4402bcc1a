// Stands in for tar_cs (not served by a registry): the members FirmwareDialog calls, handing on to
// SharpZipLib's tar reader.
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Tar;

namespace tar_cs
{
	public interface ITarHeader
	{
		string FileName { get; }
		long SizeInBytes { get; }
	}

	/// <summary>
	/// Reads a tar archive entry by entry: MoveNext goes to the next entry's header, Read copies
	/// the current entry's data.
	/// </summary>
	public class TarReader
	{
		class Header : ITarHeader
		{
			readonly TarEntry m_Entry;
			public Header(TarEntry entry) { m_Entry = entry; }
			public string FileName { get { return m_Entry.Name; } }
			public long SizeInBytes { get { return m_Entry.Size; } }
		}

		readonly TarInputStream m_Tar;
		ITarHeader m_FileInfo;

		public TarReader(Stream tarredData)
		{
			m_Tar = new TarInputStream(tarredData, Encoding.UTF8);
			m_Tar.IsStreamOwner = false;
		}

		public ITarHeader FileInfo
		{
			get { return m_FileInfo; }
		}

		/// <summary>
		/// Goes to the next entry; the rest of the current entry's data is skipped. False at the
		/// end of the archive. A stream that is no tar archive throws.
		/// </summary>
		public bool MoveNext(bool skipData)
		{
			TarEntry entry = m_Tar.GetNextEntry();
			m_FileInfo = entry == null ? null : new Header(entry);
			return entry != null;
		}

		/// <summary>
		/// Copies the current entry's data to dataDestination.
		/// </summary>
		public void Read(Stream dataDestination)
		{
			m_Tar.CopyEntryContents(dataDestination);
		}
	}
}
