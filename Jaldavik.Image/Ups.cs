using System;
using System.Text.RegularExpressions;

namespace Jaldavik.Image
{
	/// <summary>
	/// Class Ups, our own utility class. For function that could not
	/// easily fit anywhere else.
	/// </summary>
	public class Ups
	{
		public static bool ArrayStartsWithString(byte[] Array, string Test)
		{
			if (Array.Length < Test.Length)
				return false;
			
			for (int i = 0; i < Test.Length; i++)
			{
				if (Array[i] != Test[i])
					return false;
			}
			return true;
		}

		public static bool CompareByteArrays(byte[] a, byte[] b)
		{ 
			// Make sure they are the same length first.
			if (a.Length != b.Length)
				return false;
				
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != b[i])
					return false;
			}
			return true;	// They are identical.
		} 

		/// <summary>
		/// Convert a HEX byte-string to a byte array, e.g "48 65 6C" ==> new byte[]{48,65,6C} == "Hel"
		/// </summary>
		/// <param name="s">
		/// A <see cref="System.String"/>
		/// </param>
		/// <returns>
		/// A <see cref="System.Byte[]"/>
		/// </returns>
		public static byte[] HexStringToByteArray(string s)
		{
			// Remove any spaces.
			s = s.Replace(" ", String.Empty);
			s = s.ToUpper();
			
			// Check for a valid string of HEX bytes.
			if ( String.IsNullOrWhiteSpace(s) )
				return new byte[ 0 ];
			
			// Check to make sure the string is properly composed.
			if ( !Regex.IsMatch(s, "^([0-9A-F]{2})+$") )
				throw new Exception("Invalid HEX bytes string");

			char[] chars = s.ToCharArray();
			int cLen = chars.Length / 2;
			
			byte[] ret = new byte[ cLen];
			for (int i=0; i<cLen; ++i)
			{
				byte b1 = HexCharToBin(chars[ 2 * i]);
				byte b2 = HexCharToBin(chars[ 2 * i + 1]);
				ret[ i] = (byte)((b1 << 4) | b2);
			}
			return ret;
		}
		
		
		
		public static byte HexCharToBin(char c)
		{
			// This throws a format exception if it fails
			return Convert.ToByte( c.ToString(), 16 );	// Convert to byte from (c, base 16)
		}
	}
}
