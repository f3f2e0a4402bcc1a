/*
 * Loads, saves and prints trace records, both from sample.trc and from byte streams built here.
 * TraceMain fills its Reader from a file (LoadFile) or from a stream (AddRecords). GetLines then
 * prints one record through the descriptors and printer that TraceMain holds, so each test checks
 * the text a record prints. The stream tests depend on the record header written by Record, and on
 * AddRecords holding back a record that is cut off until more bytes arrive.
 */
using System;
using System.IO;
using System.Linq;
using Wrapper.Trace;
using Wrapper.TracePrint;
using Xunit;

namespace Netstar.Tests.Trace
{
	/// <summary>
	/// sample.trc holds, in the trace stream's format: type sizes, version, TIME, a HANDLE_MNG
	/// record creating thread 5 "MainThread", a STRING, a KER_HEAP_TOP, a CC message on core 1 with
	/// one IE, and a two-line LOG.
	/// </summary>
	public class TracePrintTests
	{
		/// <summary>
		/// The sample lies in a Trace folder beside the test assembly.
		/// </summary>
		static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Trace", "sample.trc");

		static TraceMain Load()
		{
			TraceMain M = new TraceMain();
			string Error;
			// If loading fails, the loader's error text becomes the message of the failed assert.
			Assert.True(M.LoadFile(Sample, false, out Error), Error);
			return M;
		}

		static string Print(TraceMain M, TracePrintGenerated.KerDefinesTraceIds Id)
		{
			// First throws when no record carries the id. Record ids are shorts, so the generated
			// id is cast before it is compared.
			TraceRecord R = (TraceRecord)M.Reader.First(r => r.Id == (short)Id);
			// The lines are joined with "\n", so Contains can match across them and Split can take
			// them apart again.
			return string.Join("\n", M.GetLines(R));
		}

		/// <summary>
		/// The header is 12 little-endian bytes: a 16-bit body length, a 16-bit core, a 32-bit
		/// time, a 16-bit id and 16 zero bits. The body follows the header.
		/// </summary>
		static byte[] Record(int Core, uint Time, TracePrintGenerated.KerDefinesTraceIds Id, byte[] Body)
		{
			MemoryStream S = new MemoryStream();
			BinaryWriter W = new BinaryWriter(S);
			W.Write((ushort)Body.Length); W.Write((ushort)Core); W.Write(Time); W.Write((ushort)Id); W.Write((ushort)0);
			W.Write(Body);
			return S.ToArray();
		}

		[Fact]
		public void OpenTraceFileListsRecordsWithTimeAndId()
		{
			TraceMain M = Load();
			// This is the eight records listed in the summary, in that order, so index 4 is the
			// STRING record.
			Assert.Equal(8, M.Reader.Count);
			TraceRecord Str = (TraceRecord)M.Reader[4];
			Assert.Equal((short)TracePrintGenerated.KerDefinesTraceIds.STRING, Str.Id);
			Assert.Equal("1.500", Str.FormatTime(TracePrintTimeFormat.TimeFromStart));
			// Only the CC message runs on core 1.
			Assert.Equal(1, M.Reader.Count(r => ((TraceRecord)r).Core.Link.CoreId == 1));
		}

		[Fact]
		public void NonTraceFileIsRefused()
		{
			string F = Path.GetTempFileName();
			File.WriteAllText(F, "This is a plain text file, not a trace.");
			TraceMain M = new TraceMain();
			string Error;
			Assert.False(M.LoadFile(F, false, out Error));
			Assert.Contains("not a trace", Error);
			// When a file is refused, the Reader stays empty.
			Assert.Equal(0, M.Reader.Count);
			File.Delete(F);
		}

		[Fact]
		public void SavedTraceReadsBackTheSameRecords()
		{
			TraceMain M = Load();
			string F = Path.GetTempFileName();
			M.SaveFile(F, 0);
			TraceMain N = new TraceMain();
			string Error;
			Assert.True(N.LoadFile(F, false, out Error));
			Assert.Equal(M.Reader.Select(r => r.Id), N.Reader.Select(r => r.Id));
			// Loading the same file again with true adds its records to the ones already there: 8
			// + 8 = 16.
			Assert.True(N.LoadFile(F, true, out Error));
			Assert.Equal(16, N.Reader.Count);
			File.Delete(F);
		}

		[Fact]
		public void StructureWithEnumsAndUnionPrintsMemberNames()
		{
			string Text = Print(Load(), TracePrintGenerated.KerDefinesTraceIds.HANDLE_MNG);
			Assert.Contains("Handle:5", Text);
			Assert.Contains("Type:THREAD", Text);
			Assert.Contains("Event:CREATE", Text);
			// the union member is chosen by Event
			Assert.Contains("Name:MainThread", Text);
		}

		[Fact]
		public void MessageNamesComeFromTheGroupEnumAndHandles()
		{
			string Text = Print(Load(), TracePrintGenerated.KerDefinesTraceIds.MSGB_MNG_MESS);
			// The message line names both ends of the message and takes the message name from the
			// CC group's enum.
			Assert.Contains("Msg ( 5 -> Kernel ) : CC_DESTINATION_IND", Text);
			Assert.Contains("CP_IE_TID", Text);
		}

		[Fact]
		public void RegistrarFormatterReplacesTheDefault()
		{
			string Text = Print(Load(), TracePrintGenerated.KerDefinesTraceIds.KER_HEAP_TOP);
			// The formatter registered for KER_HEAP_TOP prints this line in place of the generic
			// structure dump.
			Assert.StartsWith("HEAP[1]: Size=", Text);
		}

		[Fact]
		public void StringRecordKeepsFurtherLinesAsChildren()
		{
			string[] Lines = Print(Load(), TracePrintGenerated.KerDefinesTraceIds.LOG).Split('\n');
			Assert.Equal("log line one", Lines[0]);
			Assert.Equal(TraceRecordPrintNode.Indent + "second line", Lines[1]);
		}

		[Fact]
		public void BitfieldPrintsSetFlagsAndUnknownBits()
		{
			TraceMain M = new TraceMain();
			BitfieldDescriptor D = M.Descriptors.GetBitfieldDesc(TracePrintGenerated.KerDefinesGeneratedTypes.KER_TRACE_VIEW_INTRO_FLAGS);
			// Zero prints as "0". Set bits that have a name print as that name, and the others
			// follow as hex after a "|".
			Assert.Equal("0", D.Format(0));
			Assert.Equal("TIMESTAMP", D.Format(1));
			Assert.Equal("TIMESTAMP|0x80000000", D.Format(0x80000001));
		}

		[Fact]
		public void EnumValueWithoutNamePrintsAsNumber()
		{
			TraceMain M = new TraceMain();
			Assert.Equal("CREATE", M.Printer.FormatEnum(0, TracePrintGenerated.KerDefinesGeneratedTypes.KER_INDEP_CORE_E_TRACE_HANDLE_EVENT));
			// A value that has no enum name prints as its decimal number.
			Assert.Equal("77", M.Printer.FormatEnum(77, TracePrintGenerated.KerDefinesGeneratedTypes.KER_INDEP_CORE_E_TRACE_HANDLE_EVENT));
		}

		[Fact]
		public void RecordCutShortShowsTheParseException()
		{
			// HANDLE_MNG needs 12 bytes before its data; only 6 are there
			byte[] Data = Record(0, 10, TracePrintGenerated.KerDefinesTraceIds.HANDLE_MNG, new byte[] { 5, 0, 0, 0, 0, 0 });
			TraceMain M = new TraceMain();
			M.AddRecords(new MemoryStream(Data), Data.Length, true, false, null);
			// Printing the record cut short gives exception text in its printed lines. The test
			// expects that text; nothing is thrown.
			string Text = string.Join("\n", M.GetLines((TraceRecord)M.Reader[0]));
			Assert.Contains("EXCEPTION in TraceID:11", Text);
			Assert.Contains("Parse Exception", Text);
		}

		[Fact]
		public void StreamCutInsideARecordWaitsForTheRest()
		{
			// The record is the 12-byte header plus a 4-byte body, 16 bytes in all. One byte short
			// of that, the bytes are not accepted as a trace stream.
			byte[] Data = Record(0, 10, TracePrintGenerated.KerDefinesTraceIds.STRING, System.Text.Encoding.ASCII.GetBytes("abc\0"));
			Assert.False(TraceStreamReader.IsTraceStream(Data, Data.Length - 1));
			TraceMain M = new TraceMain();
			M.AddRecords(new MemoryStream(Data, 0, 7), 7, true, true, null);
			// Seven bytes do not even hold the 12-byte header, so no record is added yet.
			Assert.Equal(0, M.Reader.Count);
			M.AddRecords(new MemoryStream(Data, 7, Data.Length - 7), Data.Length - 7, false, true, null);
			// The rest completes the record, which is then read once.
			Assert.Equal(1, M.Reader.Count);
			// The trailing NUL does not appear in the printed text.
			Assert.Equal("abc", string.Join("\n", M.GetLines((TraceRecord)M.Reader[0])));
		}
	}
}
