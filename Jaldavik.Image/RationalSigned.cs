/*
 * Holds a signed fraction as two 32-bit integers, built from given values, from eight bytes of an
 * array, from two stream reads or from an unsigned rational. The numerator always comes first and
 * the denominator four bytes after it, each in the given byte order.
 */
using System.IO;

namespace Jaldavik.Image
{
    /// <summary>
    /// Signed rational number (represented by nominator and denominator).
    /// </summary>
    public class RationalSigned
    {
        public int Nominator;
        public int Denominator;

        public RationalSigned(int nominator, int denominator)
        {
            Nominator = nominator;
            Denominator = denominator;
        }

        public RationalSigned(byte[] Data, int Pos, ImageFile.ByteOrder order)
        {
            Nominator = ImageFile.SInt32FromByteArray(Data, Pos, order);
            Denominator = ImageFile.SInt32FromByteArray(Data, Pos + 4, order);
        }

        public RationalSigned(FileStream stream, ImageFile.ByteOrder order)
        {
            Nominator = ImageFile.SInt32FromStream(stream, order);
            Denominator = ImageFile.SInt32FromStream(stream, order);
        }

        public RationalSigned(RationalUnsigned u)
        {
            // In the default unchecked context, unsigned values above int.MaxValue wrap to
            // negatives: 4294967295 becomes -1.
            Nominator = (int)u.Nominator;
            Denominator = (int)u.Denominator;
        }

        /// <summary>
        /// Get value as floating-point number.
        /// </summary>
        public double GetValueAsDouble()
        {
            // A zero denominator yields 0.0 rather than infinity or NaN; for example, 3/0 gives
            // 0.0, while -3/4 gives -0.75.
            if (Denominator != 0)
            {
                return ((double)Nominator) / ((double)Denominator);
            }
            else
            {
                return 0.0;
            }
        }

        public override string ToString()
        {
            return string.Format("{0}/{1}", Nominator, Denominator);
        }
    }
}
