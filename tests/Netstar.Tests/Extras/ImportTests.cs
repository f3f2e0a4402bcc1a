using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using AdminAPI.CC.Add;
using Xunit;

namespace Netstar.Tests.Extras
{
	public class CsvImportTests
	{
		// Reads the file through the project's CSV import and gives the rows it would send to the
		// exchange (CreateDataParams).
		class Probe : CSVXMLImport
		{
			public Probe(ColumnMappingCollection cmc, string file) : base("ImportTelNums", cmc, file, "TELNUMS") { }
			public DataTransferParams Rows() { return (DataTransferParams)CreateDataParams(); }
		}

		static string Csv(string text)
		{
			string file = Path.Combine(Path.GetTempPath(), "netstar_import_" + Path.GetRandomFileName() + ".csv");
			File.WriteAllText(file, text);
			return file;
		}

		static Probe Read(string text)
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			return new Probe(PreparedColumnMappingCollections.GetColumnMappingCollection(
				PreparedColumnMappingCollections.PreparedCollections.TELNUMS), Csv(text));
		}

		[Fact]
		public void MissingColumnWithoutDefaultIsRefused()
		{
			Probe probe = Read("Prezdivka,Jmeno,Schema,PrefixID\njan,Jan,TEL,2\n");
			ImportException e = Assert.Throws<ImportException>(() => probe.Rows());
			Assert.Equal(ImportException.ErrorCode.BADTABLESCHEMA, e.m_ErrorCode);
		}

		[Fact]
		public void LineWithMoreFieldsThanColumnsIsABadFile()
		{
			ImportException e = Assert.Throws<ImportException>(() => Read("Prezdivka,Jmeno\njan,Jan,extra\n"));
			Assert.Equal(ImportException.ErrorCode.BADFILEFORMAT, e.m_ErrorCode);
		}
	
		/// <summary>
		/// The XML form the export writes (one table, its Fields, Default typed from the first row,
		/// one Rec per row) is read back by the import under the table's name, with its types: a name
		/// with a quote, an empty cell and an int among them.
		/// </summary>
		[Fact]
		public void XmlExportIsReadBackWithItsColumnsAndTypes()
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			DataTable table = new DataTable("TELNUMS");
			foreach (string col in new[] { "Prezdivka", "Jmeno", "Schema", "PrefixID", "CisloURL", "RingTon", "Photo", "Since", "CFNAId" })
				table.Columns.Add(col, typeof(object));
			table.Rows.Add("jan", "Jan O'Brien", DBNull.Value, 2m, "123456", true, new byte[] { 10, 255 }, new DateTime(2024, 1, 31, 10, 0, 0), 5);
			string file = Path.Combine(Path.GetTempPath(), "netstar_import_" + Path.GetRandomFileName() + ".xml");
			Assert.True(CSVXMLExport.WriteDataTableToXMLFile(table, file));
			Assert.Contains("Default=\"'','','',0,'',false,#b#,#d1/1/1601 0:00:00#,0\"", File.ReadAllText(file));
			Assert.Contains("'jan','Jan O\\'Brien','',2,'123456',true,#b0AFF#,#d31/1/2024 10:00:00#,5\"", File.ReadAllText(file));
			// the CSV form keeps the bytes the same way
			Assert.True(CSVXMLExport.WriteDataTableToCSVFile(table, file + ".csv"));
			Assert.Contains(",#b0AFF#,", File.ReadAllText(file + ".csv"));

			ColumnMappingCollection cmc = PreparedColumnMappingCollections.GetColumnMappingCollection(PreparedColumnMappingCollections.PreparedCollections.TELNUMS);
			DataTransferParam row = (DataTransferParam)new Probe(cmc, file).Rows()[0];
			Assert.Equal("Jan O'Brien", row.Get("Name"));
			Assert.Equal(2m, row.Get("Contact_Prefix"));
			Assert.Equal("123456", row.Get("Contact_pInfo"));
			Assert.Equal(5m, row.Get("CFNADest_Id"));
			// a ring tone that is no number takes its default
			Assert.Equal(-1, row.Get("RingPatternId"));

			table.TableName = "OTHER";
			Assert.True(CSVXMLExport.WriteDataTableToXMLFile(table, file));
			ImportException e = Assert.Throws<ImportException>(() => new Probe(cmc, file));
			Assert.Equal(ImportException.ErrorCode.TABLENOTFOUND, e.m_ErrorCode);
		}
	}
}
