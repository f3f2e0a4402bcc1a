/*
 * File-based XmlSerializer helpers that return a bool for success instead of throwing on read or
 * write errors. Deserialize replaces the instance with the object read from the file. If the
 * instance is still null afterwards, it builds a fresh one with the type's public parameterless
 * constructor and returns false.
 */
using System;

using System.IO;
using System.Xml.Serialization;
using System.Reflection;

namespace CommonUtils
{
	public class Serializer
	{
		public static bool Deserialize(Type type,string file, ref object instance)
		{
			bool retVal =  true;
			Stream stream = null;
			XmlSerializer xs = new XmlSerializer(type);
			try{
				stream = new FileStream(file, FileMode.Open, FileAccess.Read);
				// If reading fails, the instance keeps the value the caller passed in, so the
				// fallback below runs only when that value was null.
				instance = (object)xs.Deserialize(stream);
			}catch{
				retVal = false;
			}finally{
				if(stream != null) stream.Close();
			}

			if (instance == null)
			{
				retVal = false;
				ConstructorInfo constructorInfoObj = type.GetConstructor(
					BindingFlags.CreateInstance |
					BindingFlags.Instance | BindingFlags.Public, null,
					new Type[0], null);
				// The type needs a public parameterless constructor; otherwise GetConstructor
				// returns null and this call throws.
				instance = constructorInfoObj.Invoke(new object[]{});
			}
			return retVal;
		}

		public static bool Serialize(Type type, string file, object instance)
		{
			Stream stream = null;
			try
			{
				XmlSerializer xs = new XmlSerializer(type);
				// FileMode.Create overwrites an existing file.
				stream = new FileStream(file, FileMode.Create);
				xs.Serialize(stream, instance);
				stream.Close();
			}
			catch
			{
				return false;
			}
			return true;
		}

		public static bool Deserialize<T>(string file, ref T instance)
		{
			// The instance is boxed for the non-generic overload and cast back to T afterwards.
			object obj = instance;
			bool retVal = Deserialize(typeof(T), file, ref obj);
			instance = (T)obj;
			return retVal;
		}

		public static bool Serialize<T>(string file, T instance)
		{
			return Serialize(typeof(T), file, instance);
		}
	}
}
