/*
 * Prints the EXIF data of one image file and, when a second argument is given, first stores that
 * text as the image description and writes the file back. The image type is detected from the
 * file's content, and an ImageFile instance for that type does all reading and writing. The tool
 * exits with 1 on wrong usage, a write the type cannot do, or any ImageException, and with 0
 * otherwise.
 */
using System;

namespace Jaldavik.Image.Example
{
  /// <summary>
  /// Prints the EXIF data of an image file. Given a text too, writes it as ImageDescription
  /// into the file (JPG) first.
  /// </summary>
  class Program
  {
    static int Main(string[] args)
    {
      if (args.Length < 1)
      {
        Console.WriteLine("Usage: Example.exe IMAGEFILE [DESCRIPTION]");
        return 1;
      }

      string file = args[0];

      try
      {
        ImageFile.Type type = ImageFile.GetImageType(file);
        ImageFile image = ImageFile.CreateClassInstanceDependingOnImageType(type);

        if (args.Length > 1)
        {
          // The check happens before anything is read or written, so an unsupported type leaves
          // the file untouched.
          if (!image.IsFunctionAvailable("WriteExifData"))
          {
            Console.WriteLine("WriteExifData is not available for " + type);
            return 1;
          }

          ExifData exifData = image.ReadExifData(file);
          exifData.SetPrimaryTagString(ExifTag.TagIdPrimary.ImageDescription, args[1]);
          image.WriteExifData(file, exifData);
        }

        // The file is read again after a write, so the printed values are the ones on disk.
        ExifData exif = image.ReadExifData(file);

        Console.WriteLine("Image type       : " + type);
        Console.WriteLine("ReadExifData     : " + image.IsFunctionAvailable("ReadExifData"));
        Console.WriteLine("WriteExifData    : " + image.IsFunctionAvailable("WriteExifData"));
        Console.WriteLine("Original date    : " + exif.GetOriginalDate().ToString("yyyy-MM-dd HH:mm:ss.fff"));
        Console.WriteLine("Modify date      : " + exif.GetModifyDate().ToString("yyyy-MM-dd HH:mm:ss.fff"));
        Console.WriteLine("Digitized date   : " + exif.GetDigitizedDate().ToString("yyyy-MM-dd HH:mm:ss.fff"));
        Console.WriteLine("ImageDescription : " + exif.GetPrimaryTagString(ExifTag.TagIdPrimary.ImageDescription));
        Console.WriteLine("Artist           : " + exif.GetPrimaryTagString(ExifTag.TagIdPrimary.Artist));
        Console.WriteLine("Copyright        : " + exif.GetPrimaryTagString(ExifTag.TagIdPrimary.Copyright));
      }
      catch (ImageException e)
      {
        Console.WriteLine(e.Message);
        return 1;
      }

      return 0;
    }
  }
}
