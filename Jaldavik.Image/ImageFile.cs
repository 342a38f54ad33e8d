/*
 * Base class for the per-format readers and a static toolkit for them. GetImageType checks a
 * file's first bytes and falls back to its extension, and the factory turns the resulting Type
 * into a subclass instance. Subclasses override IsFunctionAvailable, ReadExifData and
 * WriteExifData; the base versions report nothing as available, return an empty ExifData and write
 * nothing. The static helpers convert 16- and 32-bit integers between byte arrays or streams in a
 * chosen byte order. The stream readers throw ImageException with ReadFromStreamFailed when a read
 * comes up short.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Jaldavik.Image
{
  public class ImageFile
  {
    //-----------
    // public enumerations
    //-----------

    public enum Type
    {
      JPG = 0,
      TIFF,
      PNG,
      CR3,
      ARW,
      ORF,
      DNG,
      Undefined,
    }

    public enum ErrCode
    {
      ImageTypeNotSupported = 0,
      BadImageStructure,
      ImageContentNotLoaded,
      ReadFromStreamFailed,
    }

    public enum ByteOrder
    {
      LittleEndian = 0,
      BigEndian = 1
    };

    /// <summary>
    /// Compares the extension case-insensitively with the dot removed; a name with no extension
    /// yields an empty string and so false.
    /// </summary>
    public static bool IsFileExtensionSupported(string filename)
    {
      string ext = Path.GetExtension(filename).ToUpper().TrimStart('.');

      switch (ext)
      {
        case "JPG" :
        case "JPEG":
        case "TIF" :
        case "TIFF":
        case "PNG" :
        case "CR3" :
        case "ARW" :
        case "ORF" :
        case "DNG" : return true;
      }
      return false;
    }

    /// <summary>
    /// Opens the file and inspects it; an Undefined result makes the factory throw
    /// ImageTypeNotSupported.
    /// </summary>
    public static ImageFile CreateClassInstanceDependingOnImageFile(string file)
    {
      return CreateClassInstanceDependingOnImageType(GetImageType(file));
    }
    
    public static ImageFile CreateClassInstanceDependingOnImageType(Type type)
    {
      switch (type)
      {
        case ImageFile.Type.JPG: return new ImageFileJPG();
        case ImageFile.Type.PNG: return new ImageFilePNG();
        case ImageFile.Type.CR3: return new ImageFileCR3();
        case ImageFile.Type.ARW: return new ImageFileARW();
        case ImageFile.Type.DNG: return new ImageFileDNG();
        case ImageFile.Type.TIFF: return new ImageFileTIFF();
        // ORF files get the TIFF reader, so they share its ReadExifData path.
        case ImageFile.Type.ORF: return new ImageFileTIFF();
      }
      throw new ImageException(ImageFile.ErrCode.ImageTypeNotSupported);
    }

    public static ImageFile.Type GetImageType(string file)
    {
      FileStream stream = System.IO.File.OpenRead(file);
      Type type = GetImageType(stream);
      stream.Close();
      return type;
    }

    //-----------
    // private functions
    //-----------
    private static ImageFile.Type GetImageType(FileStream stream)
    {
      // Read the first 4 bytes of the file
      byte[] Array = new byte[4];
      // Bytes not read from a file shorter than four bytes stay zero in the array.
      stream.Read(Array, 0, 4);
      uint u = UInt32FromByteArray(Array, 0, ByteOrder.BigEndian);

      // Check whether these bytes identifies the file types 
      if ((u & 0xFFFF0000) == 0xFFD80000) return ImageFile.Type.JPG;
      // JPEG is recognised by its first two bytes alone, FF D8 masked from the top of u, while PNG
      // needs all four leading signature bytes to match.
      if (u == 0x89504E47) return ImageFile.Type.PNG;

      // These files have no signature, so assume type depending on file extension
      string ext = Path.GetExtension(stream.Name).ToUpper().TrimStart('.');
      // CR3, ARW, ORF, DNG and TIFF are typed only by extension here, so for them the file name
      // alone decides the type.
      switch (ext)
      {
        case "CR3" : return ImageFile.Type.CR3;
        case "ARW" : return ImageFile.Type.ARW;
        case "ORF" : return ImageFile.Type.ORF;
        case "DNG" : return ImageFile.Type.DNG;
        case "TIF" : return ImageFile.Type.TIFF;
        case "TIFF": return ImageFile.Type.TIFF;
      }

      return ImageFile.Type.Undefined;
    }

    /// <summary>
    /// Builds one throwaway instance per type and asks it; an empty list yields true, and an
    /// Undefined entry throws from the factory.
    /// </summary>
    public static bool IsFunctionAvailableForImageTypes(string function, List<ImageFile.Type> types)
    {
      foreach (ImageFile.Type type in types)
      {
        ImageFile imageFile = ImageFile.CreateClassInstanceDependingOnImageType(type);
        if (!imageFile.IsFunctionAvailable(function)) return false;
      }
      return true;
    }

    /// <summary>
    /// The base class answers false for any name; the subclasses recognise the strings
    /// "ReadExifData" and "WriteExifData".
    /// </summary>
    public virtual bool IsFunctionAvailable(string function)
    {
      return false;
    }

    /// <summary>
    /// This fallback returns an empty ExifData with no tags rather than null.
    /// </summary>
    public virtual ExifData ReadExifData(string file)
    {
      return new ExifData();
    }

    public virtual void WriteExifData(string file, ExifData exifData)
    {
    }

    /// <summary>
    /// Example: bytes 12 34 give 0x1234 big-endian and 0x3412 little-endian; Index+1 must lie
    /// within the array.
    /// </summary>
    public static uint UInt16FromByteArray(byte[] Array, int Index, ByteOrder byteOrder)
    {
      switch (byteOrder)
      {
        case ByteOrder.BigEndian   : return ((uint)Array[Index] << 8) | Array[Index + 1];
        case ByteOrder.LittleEndian: return ((uint)Array[Index + 1] << 8) | Array[Index];
      }
      return 0;
    }

    /// <summary>
    /// Example: bytes 12 34 56 78 give 0x12345678 big-endian and 0x78563412 little-endian.
    /// </summary>
    public static uint UInt32FromByteArray(byte[] Array, int Index, ByteOrder byteOrder)
    {
      switch (byteOrder)
      {
        case ByteOrder.BigEndian   : return ((uint)Array[Index] << 24) | ((uint)Array[Index + 1] << 16) | ((uint)Array[Index + 2] << 8) | Array[Index + 3];
        case ByteOrder.LittleEndian: return ((uint)Array[Index + 3] << 24) | ((uint)Array[Index + 2] << 16) | ((uint)Array[Index + 1] << 8) | Array[Index];
      }
      return 0;
    }

    /// <summary>
    /// The short cast sign-extends, so bytes FF FE read big-endian give -2.
    /// </summary>
    public static int SInt16FromByteArray(byte[] Array, int Index, ByteOrder byteOrder)
    {
      switch (byteOrder)
      {
        case ByteOrder.BigEndian   : return (short)((Array[Index] << 8) | Array[Index + 1]);
        case ByteOrder.LittleEndian: return (short)((Array[Index + 1] << 8) | Array[Index]);
      }
      return 0;
    }

    /// <summary>
    /// The top byte shifted by 24 lands in the int sign bit, so FF FF FF FE read big-endian gives
    /// -2 without a cast.
    /// </summary>
    public static int SInt32FromByteArray(byte[] Array, int Index, ByteOrder byteOrder)
    {
      switch (byteOrder)
      {
        case ByteOrder.BigEndian   : return (Array[Index] << 24) | (Array[Index + 1] << 16) | (Array[Index + 2] << 8) | Array[Index + 3];
        case ByteOrder.LittleEndian: return (Array[Index + 3] << 24) | (Array[Index + 2] << 16) | (Array[Index + 1] << 8) | Array[Index];
      }
      return 0;
    }

    /// <summary>
    /// Only the low 16 bits of Value are written, so 0x12345 is stored as 0x2345.
    /// </summary>
    public static void UInt16ToByteArray(uint Value, byte[] Array, int Index, ByteOrder byteOrder)
    {
      switch (byteOrder)
      {
        case ByteOrder.BigEndian:
          Array[Index] = (byte)((Value & 0xFF00) >> 8);
          Array[Index + 1] = (byte)((Value & 0xFF) >> 0);
          break;

        case ByteOrder.LittleEndian:
          Array[Index + 1] = (byte)((Value & 0xFF00) >> 8);
          Array[Index] = (byte)((Value & 0xFF) >> 0);
          break;
      }
    }

    /// <summary>
    /// A negative Value becomes its two's-complement low 16 bits, so -2 writes FF FE big-endian.
    /// </summary>
    public static void SInt16ToByteArray(int Value, byte[] Array, int Index, ByteOrder byteOrder)
    {
      UInt16ToByteArray((uint)Value, Array, Index, byteOrder);
    }

    /// <summary>
    /// The byte layout mirrors UInt32FromByteArray, so a write followed by a read in the same order
    /// returns Value.
    /// </summary>
    public static void UInt32ToByteArray(uint Value, byte[] Array, int Index, ByteOrder byteOrder)
    {
      switch (byteOrder)
      {
        case ByteOrder.BigEndian:
          Array[Index] = (byte)((Value & 0xFF000000) >> 24);
          Array[Index + 1] = (byte)((Value & 0xFF0000) >> 16);
          Array[Index + 2] = (byte)((Value & 0xFF00) >> 8);
          Array[Index + 3] = (byte)((Value & 0xFF) >> 0);
          break;

        case ByteOrder.LittleEndian:
          Array[Index + 3] = (byte)((Value & 0xFF000000) >> 24);
          Array[Index + 2] = (byte)((Value & 0xFF0000) >> 16);
          Array[Index + 1] = (byte)((Value & 0xFF00) >> 8);
          Array[Index] = (byte)((Value & 0xFF) >> 0);
          break;
      }
    }

    public static void SInt32ToByteArray(int Value, byte[] Array, int Index, ByteOrder byteOrder)
    {
      UInt32ToByteArray((uint)Value, Array, Index, byteOrder);
    }
    /// <summary>
    /// Each stream reader advances the position by its width and throws ReadFromStreamFailed if
    /// Read returns fewer bytes than that, for example at end of file.
    /// </summary>
    public static uint UInt8FromStream(FileStream stream)
    {
      byte[] Array = new byte[1];
      if (stream.Read(Array, 0, 1) != 1) throw new ImageException(ErrCode.ReadFromStreamFailed);
      return Array[0];
    }

    public static uint UInt16FromStream(FileStream stream, ByteOrder byteOrder)
    {
      byte[] Array = new byte[2];
      if (stream.Read(Array, 0, 2) != 2) throw new ImageException(ErrCode.ReadFromStreamFailed);
      return UInt16FromByteArray(Array, 0, byteOrder);
    }

    public static uint UInt32FromStream(FileStream stream, ByteOrder byteOrder)
    {
      byte[] Array = new byte[4];
      if (stream.Read(Array, 0, 4) != 4) throw new ImageException(ErrCode.ReadFromStreamFailed);
      return UInt32FromByteArray(Array, 0, byteOrder);
    }

    public static int SInt8FromStream(FileStream stream)
    {
      byte[] Array = new byte[1];
      if (stream.Read(Array, 0, 1) != 1) throw new ImageException(ErrCode.ReadFromStreamFailed);
      // The sbyte cast makes the result signed: byte 0xFF returns -1.
      return (sbyte)Array[0];
    }

    public static int SInt16FromStream(FileStream stream, ByteOrder byteOrder)
    {
      byte[] Array = new byte[2];
      if (stream.Read(Array, 0, 2) != 2) throw new ImageException(ErrCode.ReadFromStreamFailed);
      return SInt16FromByteArray(Array, 0, byteOrder);
    }

    public static int SInt32FromStream(FileStream stream, ByteOrder byteOrder)
    {
      byte[] Array = new byte[4];
      if (stream.Read(Array, 0, 4) != 4) throw new ImageException(ErrCode.ReadFromStreamFailed);
      return SInt32FromByteArray(Array, 0, byteOrder);
    }

    /// <summary>
    /// Writes the low 16 bits at the current stream position and advances it by two.
    /// </summary>
    public static void UInt16ToStream(uint Value, FileStream Stream, ByteOrder byteOrder)
    {
      byte[] Array = new byte[2];
      UInt16ToByteArray(Value, Array, 0, byteOrder);
      Stream.Write(Array, 0, 2);
    }


  }
}
