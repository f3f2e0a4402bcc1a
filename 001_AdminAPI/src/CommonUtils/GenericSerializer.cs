/*
 * Static XmlSerializer helpers for any type T, reading and writing strings, XmlWriter/XmlReader
 * and files. Each has an overload taking extraTypes, the extra types the serializer must know
 * about. The string overloads wrap a StringWriter or StringReader. The file overloads open an
 * XmlWriter or XmlReader with character checking off and pass it to the writer or reader
 * overloads. A new XmlSerializer is built on every call.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace CommonUtils
{
	public class GenericSerializer
	{
		public static string Serialize<T>(T obj)
		{
			StringWriter sw = null;
			XmlSerializer xs = null;
			try
			{
				xs = new XmlSerializer(typeof(T));
				sw = new StringWriter();
				xs.Serialize(sw, obj);
				sw.Flush();
				return sw.ToString();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (sw != null)
				{
					// The writer is closed in finally, so it is released whether serialization
					// succeeds or throws.
					sw.Close();
					sw.Dispose();
				}
			}
		}

		public static string Serialize<T>(T obj, Type[] extraTypes)
		{
			StringWriter sw = null;
			XmlSerializer xs = null;

			try
			{
				xs = new XmlSerializer(typeof(T), extraTypes);
				sw = new StringWriter();
				xs.Serialize(sw, obj);
				sw.Flush();
				return sw.ToString();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (sw != null)
				{
					sw.Close();
					sw.Dispose();
				}
			}
		}

		public static void Serialize<T>(T obj, XmlWriter writer)
		{
			XmlSerializer xs = new XmlSerializer(typeof(T));
			xs.Serialize(writer, obj);
		}

		public static void Serialize<T>(T obj, XmlWriter writer, Type[] extraTypes)
		{
			XmlSerializer xs = new XmlSerializer(typeof(T), extraTypes);
			xs.Serialize(writer, obj);
		}

		public static T Deserialize<T>(XmlReader reader)
		{
			XmlSerializer xs = new XmlSerializer(typeof(T));
			return (T)xs.Deserialize(reader);
		}

		public static T Deserialize<T>(XmlReader reader, Type[] extraTypes)
		{
			XmlSerializer xs = new XmlSerializer(typeof(T), extraTypes);
			return (T)xs.Deserialize(reader);
		}

		public static T Deserialize<T>(string XML)
		{
			// Null or empty XML returns default(T), which is null for reference types, instead of
			// throwing.
			if (XML==null || XML == string.Empty)
			{
				return default(T);
			}

			StringReader sr = null;
			XmlSerializer xs = null;
			try
			{
				xs = new XmlSerializer(typeof(T));
				sr = new StringReader(XML);
				return (T)xs.Deserialize(sr);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (sr != null)
				{
					sr.Close();
					sr.Dispose();
				}
			}
		}

		public static T Deserialize<T>(string XML, Type[] extraTypes)
		{
			if (XML == null || XML == string.Empty)
			{
				return default(T);
			}

			StringReader sr = null;
			XmlSerializer xs = null;
			try
			{
				xs = new XmlSerializer(typeof(T), extraTypes);
				sr = new StringReader(XML);
				return (T)xs.Deserialize(sr);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (sr != null)
				{
					sr.Close();
					sr.Dispose();
				}
			}
		}

		/// <summary>
		/// An existing target file is deleted first. Missing directories are then created, with a
		/// relative FileName resolved against the current directory.
		/// </summary>
		public static void SaveAs<T>(T Obj, string FileName, Encoding encoding, Type[] extraTypes)
		{
			// delete file
			if (File.Exists(FileName))
			{
				File.Delete(FileName);
			}
			// create directory if doesnt exist
			DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(Path.GetFullPath(FileName)));
			if (!di.Exists)
			{
				di.Create();
			}

			XmlDocument document = new XmlDocument();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.Encoding = encoding;
			// CloseOutput makes disposing the writer also close the file it created.
			settings.CloseOutput = true;
			settings.CheckCharacters = false;
			using (XmlWriter writer = XmlWriter.Create(FileName, settings))
			{
				// A null extraTypes selects the overload that takes no extra types.
				if (extraTypes != null)
				{
					Serialize<T>(Obj, writer, extraTypes);
				}
				else
				{
					Serialize<T>(Obj, writer);
				}
				writer.Flush();
				document.Save(writer);
			}
		}
		/// <summary>
		/// The overloads without an encoding default to UTF-8; the overloads without extraTypes
		/// pass null.
		/// </summary>
		public static void SaveAs<T>(T Obj, string FileName, Type[] extraTypes)
		{
			SaveAs<T>(Obj, FileName, Encoding.UTF8, extraTypes);
		}

		public static void SaveAs<T>(T Obj, string FileName, Encoding encoding)
		{
			SaveAs<T>(Obj, FileName, encoding, null);
		}
		public static void SaveAs<T>(T Obj, string FileName)
		{
			SaveAs<T>(Obj, FileName, Encoding.UTF8);
		}

		public static T Open<T>(string FileName, Type[] extraTypes)
		{
			T Obj = default(T);
			// A missing file returns default(T) without throwing.
			if (File.Exists(FileName))
			{
				XmlReaderSettings settings = new XmlReaderSettings();
				settings.CloseInput = true;
				settings.CheckCharacters = false;
				using (XmlReader reader = XmlReader.Create(FileName, settings))
				{
					reader.ReadOuterXml();
					if (extraTypes != null)
					{
						Obj = Deserialize<T>(reader, extraTypes);
					}
					else
					{
						Obj = Deserialize<T>(reader);
					}
				}
			}

			return Obj;
		}

		public static T Open<T>(string FileName)
		{
			return Open<T>(FileName, null);
		}
	}
}
