/*
 * Reads Exif from an ARW file as a TIFF structure whose header is at byte 0, where the newly
 * opened stream starts; writing is reported unavailable.
 */
using System.IO;

namespace Jaldavik.Image
{
  class ImageFileARW : ImageFile
  {
    public override bool IsFunctionAvailable(string function)
    {
      switch (function)
      {
        case "ReadExifData": return true;
        case "WriteExifData": return false;
      }
      return false;
    }

    public override ExifData ReadExifData(string file)
    {
      using (FileStream stream = File.OpenRead(file))
      {
        ExifData ExifData = new ExifData();
        ExifData.LoadFromStream(stream);
        return ExifData;
      }
    }
  }
}
