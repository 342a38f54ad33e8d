namespace Jaldavik.Image
{
    /// <summary>
    /// JPEG markers that introduce the blocks of a JPG file.
    /// </summary>
    public class CJpgMarkers
    {
        public const uint SOI   = 0xFFD8;      // Start Of Image
        public const uint EOI   = 0xFFD9;      // End Of Image
        public const uint SOS   = 0xFFDA;      // Start Of Scan
        public const uint APP0  = 0xFFE0;      // JFIF
        public const uint APP1  = 0xFFE1;      // EXIF, XMP
        public const uint APP13 = 0xFFED;      // IPTC
    }
}
