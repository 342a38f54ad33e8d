using System;
using System.IO;
using System.Text;

namespace Jaldavik.Image
{
  /// <summary>
  /// One entry of an Image File Directory: its id, its field type and its values.
  /// </summary>
  public class ExifTag
  {
    //-----------
    // public enumerations
    //-----------

    public enum TagType
    {
      UInt8 = 1,
      String,
      UInt16,
      UInt32,
      RationalUnsigned,
      SInt8,
      Undefined,
      SInt16,
      SInt32,
      RationalSigned,
      Float,
      Double,
    }

    /// <summary>
    /// Text tags of the primary IFD (IFD0).
    /// </summary>
    public enum TagIdPrimary
    {
      ImageDescription = 0x010E,
      Make             = 0x010F,
      Model            = 0x0110,
      Software         = 0x0131,
      DateTime         = 0x0132,
      Artist           = 0x013B,
      Copyright        = 0x8298,
    }

    /// <summary>
    /// Text tags of the Exif sub-IFD.
    /// </summary>
    public enum TagIdPrivate
    {
      SpectralSensitivity = 0x8824,
      DateTimeOriginal    = 0x9003,
      DateTimeDigitized   = 0x9004,
      SubsecTime          = 0x9290,
      SubsecTimeOriginal  = 0x9291,
      SubsecTimeDigitized = 0x9292,
      RelatedSoundFile    = 0xA004,
      ImageUniqueID       = 0xA420,
      CameraOwnerName     = 0xA430,
      BodySerialNumber    = 0xA431,
      LensMake            = 0xA433,
      LensModel           = 0xA434,
      LensSerialNumber    = 0xA435,
    }

    /// <summary>
    /// Text tags of the GPS sub-IFD.
    /// </summary>
    public enum TagIdGps
    {
      LatitudeRef     = 0x0001,
      LongitudeRef    = 0x0003,
      Satellites      = 0x0008,
      Status          = 0x0009,
      MeasureMode     = 0x000A,
      SpeedRef        = 0x000C,
      TrackRef        = 0x000E,
      ImgDirectionRef = 0x0010,
      MapDatum        = 0x0012,
      DestLatitudeRef = 0x0013,
      DestLongitudeRef = 0x0015,
      DestBearingRef  = 0x0017,
      DestDistanceRef = 0x0019,
      DateStamp       = 0x001D,
    }

    public uint Id;
    public TagType Type;
    public int DataArrayPosition;       // position of the IFD entry, set when written to an array
    public uint[] UInt32;               // values of UInt16 and UInt32 tags

    private int Count;
    private byte[] Bytes;               // values of UInt8, SInt8, Undefined and String tags
    private int[] SInt32;               // values of SInt16 and SInt32 tags
    private RationalUnsigned[] Rationals;
    private RationalSigned[] SignedRationals;
    private double[] Doubles;           // values of Float and Double tags

    // Size of one value in bytes, indexed by TagType
    private static readonly int[] TypeSize = { 0, 1, 1, 2, 4, 8, 1, 1, 2, 4, 8, 4, 8 };

    //-----------
    // public Interface
    //-----------

    /// <summary>
    /// Parse the 12 byte IFD entry at Pos. Index 0 of Data is the TIFF header.
    /// </summary>
    public ExifTag(byte[] Data, int Pos, ExifData exifData)
    {
      ImageFile.ByteOrder order = exifData.ExifByteOrder;
      ReadEntry(Data, Pos, order);

      int valuePos = Count * TypeSize[(int)Type] > 4 ? (int)ImageFile.UInt32FromByteArray(Data, Pos + 8, order) : Pos + 8;
      ReadValues(Data, valuePos, order);
    }

    /// <summary>
    /// Parse the IFD entry at the stream's position. offset is the start of the TIFF header.
    /// The stream is left at the next entry.
    /// </summary>
    public ExifTag(FileStream stream, long offset, ExifData exifData)
    {
      ImageFile.ByteOrder order = exifData.ExifByteOrder;
      byte[] entry = ReadFromStream(stream, 12);
      ReadEntry(entry, 0, order);

      int length = Count * TypeSize[(int)Type];
      if (length <= 4)
      {
        ReadValues(entry, 8, order);
        return;
      }

      long next = stream.Position;
      stream.Position = offset + ImageFile.UInt32FromByteArray(entry, 8, order);
      ReadValues(ReadFromStream(stream, length), 0, order);
      stream.Position = next;
    }

    /// <summary>
    /// A new tag holding one value of zero.
    /// </summary>
    public ExifTag(uint Id, TagType type)
    {
      this.Id = Id;
      Type = type;
      Count = 1;
      ReadValues(new byte[8], 0, ImageFile.ByteOrder.LittleEndian);
    }

    /// <summary>
    /// The value as text: a String tag without its trailing NUL, other tags their values.
    /// </summary>
    public string StringVal
    {
      get
      {
        switch (Type)
        {
          case TagType.String:
            int length = Array.IndexOf(Bytes, (byte)0);
            return Encoding.UTF8.GetString(Bytes, 0, length < 0 ? Bytes.Length : length);
          case TagType.UInt16:
          case TagType.UInt32          : return String.Join(" ", UInt32);
          case TagType.SInt16:
          case TagType.SInt32          : return String.Join(" ", SInt32);
          case TagType.RationalUnsigned: return String.Join<RationalUnsigned>(" ", Rationals);
          case TagType.RationalSigned  : return String.Join<RationalSigned>(" ", SignedRationals);
          case TagType.Float:
          case TagType.Double          : return String.Join(" ", Doubles);
          case TagType.SInt8           : return String.Join(" ", Array.ConvertAll(Bytes, b => (sbyte)b));
        }
        return String.Join(" ", Bytes);
      }
    }

    /// <summary>
    /// Make this a String tag holding Value.
    /// </summary>
    public void SetString(string Value)
    {
      Type = TagType.String;
      Bytes = Encoding.UTF8.GetBytes(Value + "\0");
      Count = Bytes.Length;
    }

    /// <summary>
    /// Write the 12 byte IFD entry. A value of at most 4 bytes is written into the entry,
    /// for a larger one the entry's value offset is left 0.
    /// </summary>
    public void ToIFDItem(byte[] array, int pos, ImageFile.ByteOrder byteOrder)
    {
      byte[] data = GetDataAsByteArray(byteOrder);

      ImageFile.UInt16ToByteArray(Id, array, pos, byteOrder);
      ImageFile.UInt16ToByteArray((uint)Type, array, pos + 2, byteOrder);
      ImageFile.UInt32ToByteArray((uint)Count, array, pos + 4, byteOrder);
      ImageFile.UInt32ToByteArray(0, array, pos + 8, byteOrder);
      if (data.Length <= 4) Array.Copy(data, 0, array, pos + 8, data.Length);
    }

    /// <summary>
    /// The values as bytes in the given byte order.
    /// </summary>
    public byte[] GetDataAsByteArray(ImageFile.ByteOrder byteOrder)
    {
      int size = TypeSize[(int)Type];
      byte[] data = new byte[Count * size];

      for (int i = 0, pos = 0; i < Count; i++, pos += size)
      {
        switch (Type)
        {
          case TagType.UInt16: ImageFile.UInt16ToByteArray(UInt32[i], data, pos, byteOrder); break;
          case TagType.UInt32: ImageFile.UInt32ToByteArray(UInt32[i], data, pos, byteOrder); break;
          case TagType.SInt16: ImageFile.SInt16ToByteArray(SInt32[i], data, pos, byteOrder); break;
          case TagType.SInt32: ImageFile.SInt32ToByteArray(SInt32[i], data, pos, byteOrder); break;
          case TagType.RationalUnsigned:
            ImageFile.UInt32ToByteArray(Rationals[i].Nominator, data, pos, byteOrder);
            ImageFile.UInt32ToByteArray(Rationals[i].Denominator, data, pos + 4, byteOrder);
            break;
          case TagType.RationalSigned:
            ImageFile.SInt32ToByteArray(SignedRationals[i].Nominator, data, pos, byteOrder);
            ImageFile.SInt32ToByteArray(SignedRationals[i].Denominator, data, pos + 4, byteOrder);
            break;
          case TagType.Float:
            ImageFile.UInt32ToByteArray(BitConverter.ToUInt32(BitConverter.GetBytes((float)Doubles[i]), 0), data, pos, byteOrder);
            break;
          case TagType.Double:
            ulong bits = (ulong)BitConverter.DoubleToInt64Bits(Doubles[i]);
            int high = byteOrder == ImageFile.ByteOrder.BigEndian ? 0 : 4;
            ImageFile.UInt32ToByteArray((uint)(bits >> 32), data, pos + high, byteOrder);
            ImageFile.UInt32ToByteArray((uint)bits, data, pos + 4 - high, byteOrder);
            break;
          default: data[pos] = Bytes[i]; break;
        }
      }
      return data;
    }

    //-----------
    // private functions
    //-----------

    private static byte[] ReadFromStream(FileStream stream, int length)
    {
      byte[] data = new byte[length];
      if (stream.Read(data, 0, length) != length) throw new ImageException(ImageFile.ErrCode.ReadFromStreamFailed);
      return data;
    }

    private void ReadEntry(byte[] Data, int Pos, ImageFile.ByteOrder order)
    {
      Id    = ImageFile.UInt16FromByteArray(Data, Pos, order);
      Type  = (TagType)ImageFile.UInt16FromByteArray(Data, Pos + 2, order);
      Count = (int)ImageFile.UInt32FromByteArray(Data, Pos + 4, order);
    }

    /// <summary>
    /// Read Count values of the tag's type from Data at Pos.
    /// </summary>
    private void ReadValues(byte[] Data, int Pos, ImageFile.ByteOrder order)
    {
      int size = TypeSize[(int)Type];
      UInt32          = new uint[Count];
      SInt32          = new int[Count];
      Rationals       = new RationalUnsigned[Count];
      SignedRationals = new RationalSigned[Count];
      Doubles         = new double[Count];
      Bytes           = new byte[Count];

      for (int i = 0; i < Count; i++, Pos += size)
      {
        switch (Type)
        {
          case TagType.UInt16          : UInt32[i] = ImageFile.UInt16FromByteArray(Data, Pos, order); break;
          case TagType.UInt32          : UInt32[i] = ImageFile.UInt32FromByteArray(Data, Pos, order); break;
          case TagType.SInt16          : SInt32[i] = ImageFile.SInt16FromByteArray(Data, Pos, order); break;
          case TagType.SInt32          : SInt32[i] = ImageFile.SInt32FromByteArray(Data, Pos, order); break;
          case TagType.RationalUnsigned: Rationals[i] = new RationalUnsigned(Data, Pos, order); break;
          case TagType.RationalSigned  : SignedRationals[i] = new RationalSigned(Data, Pos, order); break;
          case TagType.Float:
            Doubles[i] = BitConverter.ToSingle(BitConverter.GetBytes(ImageFile.UInt32FromByteArray(Data, Pos, order)), 0);
            break;
          case TagType.Double:
            int high = order == ImageFile.ByteOrder.BigEndian ? 0 : 4;
            ulong bits = ((ulong)ImageFile.UInt32FromByteArray(Data, Pos + high, order) << 32) | ImageFile.UInt32FromByteArray(Data, Pos + 4 - high, order);
            Doubles[i] = BitConverter.Int64BitsToDouble((long)bits);
            break;
          default: Bytes[i] = Data[Pos]; break;
        }
      }
    }
  }
}
