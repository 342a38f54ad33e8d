/*
 * Holds an unsigned fraction as two 32-bit values, read in order (numerator first, then
 * denominator four bytes later) from an array or a stream, or copied from a signed rational.
 */
using System.IO;


namespace Jaldavik.Image
{
    /// <summary>
    /// Unsigned rational number (represented by nominator and denominator).
    /// </summary>
    public class RationalUnsigned
	{
		public uint Nominator;
		public uint Denominator;

		public RationalUnsigned (uint nominator, uint denominator)
		{
			Nominator = nominator;
			Denominator = denominator;
		}

		public RationalUnsigned (byte[] Data, int Pos, ImageFile.ByteOrder order)
		{
			Nominator   = ImageFile.UInt32FromByteArray (Data, Pos, order);
			Denominator = ImageFile.UInt32FromByteArray (Data, Pos + 4, order);
		}

		public RationalUnsigned (FileStream stream, ImageFile.ByteOrder order)
		{
			Nominator   = ImageFile.UInt32FromStream (stream, order);
			Denominator = ImageFile.UInt32FromStream (stream, order);
		}

		public RationalUnsigned (RationalSigned s)
		{
			// In the default unchecked context, negative parts wrap: -1 becomes 4294967295.
			Nominator   = (uint)s.Nominator;
			Denominator = (uint)s.Denominator;
		}
        
		/// <summary>
		/// Get value as floating-point number.
		/// </summary>
		public double GetValueAsDouble( )
		{
			// A zero denominator yields 0.0 instead of infinity or NaN; 1/0 gives 0.0, 1/2 gives
			// 0.5.
			if( Denominator != 0 )
			{
				return( ( (double)Nominator ) / ( (double)Denominator ) );
			}
			else
			{
				return( 0.0 );
			}
		}
        
		public override string ToString ()
		{
			return string.Format ("{0}/{1}", Nominator, Denominator);
		}
	}
}
