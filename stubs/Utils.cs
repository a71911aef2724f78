// Stand-in for the runtime library's utilities: only the members that the program calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace GeneXus.Utils
{
	public static class NumberUtil
	{
		public static decimal Val( string text, string decimalPoint )
		{
			decimal value;
			decimal.TryParse(text, NumberStyles.Float, new NumberFormatInfo { NumberDecimalSeparator = decimalPoint }, out value);
			return value;
		}
	}

	public static class StringUtil
	{
		public static string Str( decimal value, int length, int decimals )
		{
			string text = value.ToString("F" + decimals, CultureInfo.InvariantCulture);
			return text.Length > length ? new string('*', length) : text.PadLeft(length);
		}

		public static int StrCmp( string left, string right )
		{
			return string.CompareOrdinal(left.TrimEnd(' '), right.TrimEnd(' '));
		}
	}

	public static class GXUtil
	{
		public static void SaveToEventLog( string source, Exception e )
		{
			Console.Error.WriteLine(source + ": " + e);
		}
	}

	public class GxSimpleCollection<T> : List<T>
	{
		public string ToJSonString( bool includeState )
		{
			MemoryStream stream = new MemoryStream();
			new DataContractJsonSerializer(typeof(List<T>)).WriteObject(stream, this);
			return Encoding.UTF8.GetString(stream.ToArray());
		}
	}
}
