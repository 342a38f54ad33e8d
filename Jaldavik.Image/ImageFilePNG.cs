/*
 * Walks the PNG chunks that follow the 8-byte signature to find eXIf, then passes that chunk's
 * data to ExifData as a TIFF header; a file without one yields an empty ExifData.
 */
using System;
using System.IO;
using System.Reflection;

namespace Jaldavik.Image
{
  class ImageFilePNG : ImageFile
  {
    public override bool IsFunctionAvailable(string function)
    {
      MethodInfo method = typeof(ImageFilePNG).GetMethod("ReadExifData");
      Console.WriteLine("ImageFilePNG");
      Console.WriteLine(method.DeclaringType.ToString());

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
        return ReadExifData(stream);
      }
    }

    private ExifData ReadExifData(FileStream stream)
    {
      // Skip PNG header
      stream.Position = 8;

      // Loop through PNG chunks until we encounter the end chunk
      while (true)
      {
        uint length = UInt32FromStream(stream, ByteOrder.BigEndian);

        byte[] chars = new byte[4];
        stream.Read(chars, 0, 4);
        string name = System.Text.Encoding.Default.GetString(chars);

        // These four bytes are the first of the chunk data, not the CRC, so skipping length bytes
        // afterwards lands just past the trailing four-byte CRC, at the next chunk.
        uint crc = UInt32FromStream(stream, ByteOrder.BigEndian);

        if (name == "eXIf")
        {
          // Stepping back four bytes places the stream at the first byte of the chunk data, where
          // LoadFromStream expects the TIFF header.
          stream.Position -= 4;    // Back to start of chunk data
          ExifData ExifData = new ExifData();
          ExifData.LoadFromStream(stream);
          return ExifData;
        }
        
        if (name == "IEND") break;    // Abort loop at end of PNG

        stream.Position += length;    // Skip data
      }

      return new ExifData();
    }
  }
}
