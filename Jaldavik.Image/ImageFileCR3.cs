using System.IO;

namespace Jaldavik.Image
{
  public class ImageFileCR3 : ImageFile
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
        // Move to the position just after the moov box
        if (!SetStreamPositionToBoxContent(stream, "moov", ""))
          return (new ExifData());

        // Move to the position just after the uuid box
        if (!SetStreamPositionToBoxContent(stream, "uuid", "85c0b687 820f 11e0 8111 f4ce462b6a48"))
          return (new ExifData());

        // Remember position for later use
        long start = stream.Position;

        // Move to CMT1 box and read Exif data
        stream.Position = start;
        ExifData ExifData1 = new ExifData();
        if (SetStreamPositionToBoxContent(stream, "CMT1", ""))
          ExifData1.LoadFromStream(stream);

        // Move to CMT2 box and read Exif data
        stream.Position = start;
        ExifData ExifData2 = new ExifData();
        if (SetStreamPositionToBoxContent(stream, "CMT2", ""))
          ExifData2.LoadFromStream(stream);

        // Move to CMT4 box and read Exif data
        stream.Position = start;
        ExifData ExifData4 = new ExifData();
        if (SetStreamPositionToBoxContent(stream, "CMT4", ""))
          ExifData4.LoadFromStream(stream);

        // Return combined Exif data
        ExifData combinedExifData = new ExifData();
        combinedExifData.PrimaryTags = ExifData1.PrimaryTags;
        combinedExifData.PrivateTags = ExifData2.PrimaryTags;
        combinedExifData.GpsTags = ExifData4.PrimaryTags;

        return combinedExifData;
      }
    }

    private static bool SetStreamPositionToBoxContent(FileStream stream, string boxName, string _boxUUID)
    {
      byte[] boxUUID = Ups.HexStringToByteArray(_boxUUID);

      // Search for box with given boxName and optionally uuid
      while (stream.Position < stream.Length - 4)
      {
        long start = stream.Position;
        long size = UInt32FromStream(stream, ByteOrder.BigEndian);
        string name = ReadBoxName(stream);

        // Size 1: a 64-bit size follows the name; size 0: the box extends to the end of the file
        if (size == 1) size = ((long)UInt32FromStream(stream, ByteOrder.BigEndian) << 32) | UInt32FromStream(stream, ByteOrder.BigEndian);
        if (size == 0) size = stream.Length - start;

        byte[] uuid = name == "uuid" ? ReadUUID(stream) : new byte[0];

        if (name == boxName && Ups.CompareByteArrays(uuid, boxUUID)) 
          return (true);
 
        stream.Position = start + size;
      }

      return (false);
    }

    private static string ReadBoxName(FileStream stream)
    {
      byte[] chars = new byte[4];
      stream.Read(chars, 0, 4);
      return (System.Text.Encoding.Default.GetString(chars));
    }

    private static byte[] ReadUUID(FileStream stream)
    {
      byte[] uuid = new byte[16];
      stream.Read(uuid, 0, 16);
      return (uuid);
    }
  }
}
