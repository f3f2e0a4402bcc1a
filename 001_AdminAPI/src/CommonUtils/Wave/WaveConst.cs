/*
 * Declares result codes for wave handling, a compression enum, convertor outcomes, and
 * WaveFileInfo, a plain struct that bundles header facts with a Stream.
 */
using System.IO;

namespace CommonUtils.Wave
{
public enum WaveResult {
	Ok,
	StreamError,
	HeaderError,
	ChunkError,
	FmtError,
	FmtMissing,
	FmtUnsupported,
	DataMissing
}
/// <summary>
/// The numbers follow the WAVE format tag values, so a tag read from the fmt chunk maps straight
/// onto a member.
/// </summary>
public enum WaveCompression {
	Unknown   = 0,
	Pcm       = 1,
	MsAdpcm   = 2,
	G711ALaw  = 6,
	G711uLaw  = 7,
	ImaAdpcm  = 17,
	G723Adpcm = 20,
	G721Adpcm = 64
}
public enum WaveConvertorResult {
	Ok,
	SourceFileError,
	DestinationFileError,
	UnsupportedConversion
}

public struct WaveFileInfo {
	public bool Wave;
	public WaveCompression Compression;
	public int Channels;
	public int SampleRate;
	public Stream Stream;
}
}
