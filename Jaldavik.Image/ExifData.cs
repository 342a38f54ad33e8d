using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Jaldavik.Image
{
  public class ExifData
  {
    public List<ExifTag> PrimaryTags;
    public List<ExifTag> PrivateTags;
    public List<ExifTag> GpsTags;
    public ImageFile.ByteOrder ExifByteOrder;

    public ResourceManager rm;

    private DateTime UndefinedDateTime = new DateTime(1900, 1, 1, 0, 0, 0);

    //-----------
    // public Interface
    //-----------

    public ExifData()
    {
      rm = new ResourceManager("Jaldavik.Image.Resources.ExifTags", Assembly.GetExecutingAssembly());

      ExifByteOrder = ImageFile.ByteOrder.LittleEndian;
      PrimaryTags   = new List<ExifTag>();
      PrivateTags   = new List<ExifTag>();
      GpsTags       = new List<ExifTag>();
    }

    /// <summary>
    /// Load the exif data structure from an image file.
    /// The TIFF header should be at offset 0 of the array.
    /// Typically reading this header from a jpg file.
    /// </summary>
    /// <param name="Data"></param>
    public void LoadFromByteArray(byte[] Data)
    {
      // Reset the exif data
      PrimaryTags   = new List<ExifTag>();
      PrivateTags   = new List<ExifTag>();
      GpsTags       = new List<ExifTag>();

      // First 4 bytes is byteorder
      uint u = ImageFile.UInt32FromByteArray(Data, 0, ImageFile.ByteOrder.BigEndian);
      ExifByteOrder = ((u >> 16) == 0x4949) ? ImageFile.ByteOrder.LittleEndian : ImageFile.ByteOrder.BigEndian;

      // Parse the primary IFD, found at the offset that follows the byteorder
      ParseIFD(Data, (int)ImageFile.UInt32FromByteArray(Data, 4, ExifByteOrder), PrimaryTags, this);
    }

    /// <summary>
    /// Load the exif data structure from an image file.
    /// The TIFF header should be at the stream's current position.
    /// Typically reading this header from a native file like cr3.
    /// </summary>
    /// <param name="stream"></param>
    public void LoadFromStream(FileStream stream)
    {  
      // Reset the exif data
      PrimaryTags   = new List<ExifTag>();
      PrivateTags   = new List<ExifTag>();
      GpsTags       = new List<ExifTag>();

      // Start of TIFF header
      long start = stream.Position;

      // First 4 bytes is byteorder
      uint u = ImageFile.UInt32FromStream(stream, ImageFile.ByteOrder.BigEndian);
      ExifByteOrder = ((u >> 16) == 0x4949) ? ImageFile.ByteOrder.LittleEndian : ImageFile.ByteOrder.BigEndian;

      // Go to the primary IFD, found at the offset that follows the byteorder
      stream.Position = start + ImageFile.UInt32FromStream(stream, ExifByteOrder);

      // Parse the primary IFD
      ParseIFDFromStream(stream, start, PrimaryTags, this);
    }

    /// <summary>
    /// Parse an Image File Directory and its sub-IFDs.
    /// </summary>
    /// <param name="Data">array of bytes</param>
    /// <param name="Pos">current position</param>
    /// <param name="Tags">list of Exif tags</param>
    /// <param name="exifData">Exif data used for private sub-tags</param>
    public void ParseIFD(byte[] Data, int Pos, List<ExifTag> Tags, ExifData exifData)
    {
      ParseIFD(Data, Pos, Tags, exifData, new HashSet<long>());
    }

    private void ParseIFD(byte[] Data, int Pos, List<ExifTag> Tags, ExifData exifData, HashSet<long> visited)
    {
      // Each IFD is parsed only once
      if (!visited.Add(Pos)) return;

      // Read number of tags in this IFD
      int NumTagEntries = (int)ImageFile.UInt16FromByteArray(Data, Pos, ExifByteOrder);
      Pos += 2;

      while (NumTagEntries-- > 0)
      {
        ExifTag ExifTag = new ExifTag(Data, Pos, this);
        Tags.Add(ExifTag);

        Pos += 12;

        // Check for sub IFD tags
        if (ExifTag.Id == 0x8769 && ExifTag.Type == ExifTag.TagType.UInt32)
        {
          ParseIFD(Data, (int)ExifTag.UInt32[0], PrivateTags, exifData, visited);
        }

        if (ExifTag.Id == 0x8825 && ExifTag.Type == ExifTag.TagType.UInt32)
        {
          ParseIFD(Data, (int)ExifTag.UInt32[0], GpsTags, exifData, visited);
        }
      }
    }

    /// <summary>
    /// Parse an Image File Directory and its sub-IFDs.
    /// </summary>
    /// <param name="stream">file stream</param>
    /// <param name="offset">start of TIFF header</param>
    /// <param name="Tags">list of Exif tags</param>
    /// <param name="exifData">Exif data used for private sub-tags</param>
    public void ParseIFDFromStream(FileStream stream, long offset, List<ExifTag> Tags, 
      ExifData exifData)
    {
      ParseIFDFromStream(stream, offset, Tags, exifData, new HashSet<long>());
    }

    private void ParseIFDFromStream(FileStream stream, long offset, List<ExifTag> Tags, 
      ExifData exifData, HashSet<long> visited)
    {
      long Pos;

      // Each IFD is parsed only once
      if (!visited.Add(stream.Position)) return;

      int NumTagEntries = (int)ImageFile.UInt16FromStream(stream, ExifByteOrder);
      while (NumTagEntries-- > 0)
      {
        ExifTag ExifTag = new ExifTag(stream, offset, this);
        Tags.Add(ExifTag);

        // Check for sub IFD tags
        if (ExifTag.Id == 0x8769 && ExifTag.Type == ExifTag.TagType.UInt32)
        {
          Pos = stream.Position;
          stream.Position = (int)ExifTag.UInt32[0] + offset;
          ParseIFDFromStream(stream, offset, PrivateTags, exifData, visited);
          stream.Position = Pos;
        }

        if (ExifTag.Id == 0x8825 && ExifTag.Type == ExifTag.TagType.UInt32)
        {
          Pos = stream.Position;
          stream.Position = (int)ExifTag.UInt32[0] + offset;
          ParseIFDFromStream(stream, offset, GpsTags, exifData, visited);
          stream.Position = Pos;
        }    
      }
    }

    public byte[] SaveToByteArray()
    {
      // To save the exif data, we create a byte array
      byte[] Data = new byte[1000000];

      // We assume that the PrimaryTags list contains all needed information,
      // in particular an Exif tag pointing to the private tags and GPS tags
      // exist if these lists contain tags. If these does not exist they are
      // created, and of they do not contain tags they are deleted.
      if (PrivateTags.Count > 0 && FindTagById(PrimaryTags, 0x8769) == null)
      {
        PrimaryTags.Add(new ExifTag(0x8769, ExifTag.TagType.UInt32));
      }

      if (GpsTags.Count > 0 && FindTagById(PrimaryTags, 0x8825) == null)
      {
        PrimaryTags.Add(new ExifTag(0x8825, ExifTag.TagType.UInt32));
      }

      if (PrivateTags.Count == 0)
      {
        ExifTag tag = FindTagById(PrimaryTags, 0x8769);
        if (tag != null) PrimaryTags.Remove(tag);
      }

      if (GpsTags.Count == 0)
      {
        ExifTag tag = FindTagById(PrimaryTags, 0x8825);
        if (tag != null) PrimaryTags.Remove(tag);
      }

      // Setup TIFF Header  
      switch (ExifByteOrder)
      {
        case ImageFile.ByteOrder.LittleEndian: ImageFile.UInt32ToByteArray(0x49492A00, Data, 0, ImageFile.ByteOrder.BigEndian); break;
        case ImageFile.ByteOrder.BigEndian   : ImageFile.UInt32ToByteArray(0x4D4D002A, Data, 0, ImageFile.ByteOrder.BigEndian); break;
      }

      ImageFile.UInt32ToByteArray(8, Data, 4, ExifByteOrder);     // Start of first IFD

      // Write the primary tags to the array
      int pos = IFDToByteArray(Data, 8, PrimaryTags, ExifByteOrder);

      // Write private tags to the array
      if (PrivateTags.Count > 0)
      {
        ExifTag tag = FindTagById(PrimaryTags, 0x8769);
        ImageFile.UInt32ToByteArray((uint)pos, Data, tag.DataArrayPosition + 8, ExifByteOrder);
        pos = IFDToByteArray(Data, pos, PrivateTags, ExifByteOrder);
      }

      // Write gps tags to the array
      if (GpsTags.Count > 0)
      {
        ExifTag tag = FindTagById(PrimaryTags, 0x8825);
        ImageFile.UInt32ToByteArray((uint)pos, Data, tag.DataArrayPosition + 8, ExifByteOrder);
        pos = IFDToByteArray(Data, pos, GpsTags, ExifByteOrder);
      }

      // Copy the data to a correctly sized array
      byte[] TrimmedData = new byte[pos];
      Array.Copy(Data, 0, TrimmedData, 0, pos);
      return TrimmedData;
    }

    private int IFDToByteArray(byte[] array, int pos, List<ExifTag> Tags, ImageFile.ByteOrder byteOrder)
    {
      // Write the number of tags
      ImageFile.UInt16ToByteArray((uint)Tags.Count, array, pos, byteOrder);
      pos += 2;

      // Write tags, leaving space for data that does not fit in 4 bytes
      foreach (ExifTag tag in Tags)
      {
        tag.ToIFDItem(array, pos, byteOrder);
        tag.DataArrayPosition = pos;      // save position for later write
        pos += 12;
      }

      // Write value of offset to next IFD, which is 0
      ImageFile.UInt32ToByteArray(0, array, pos, byteOrder);
      pos += 4;

      // Write the blocks for tags with data that does not fit in 4 bytes
      foreach (ExifTag tag in Tags)
      {
        byte[] data = tag.GetDataAsByteArray(byteOrder);

        if (data.Length > 4)
        {
          ImageFile.UInt32ToByteArray((uint)pos, array, tag.DataArrayPosition + 8, byteOrder);
          Array.Copy(data, 0, array, pos, data.Length);
          pos += data.Length;
        }
      }

      return pos;
    }

    public string GetPrimaryTagString(ExifTag.TagIdPrimary Id)
    {
      foreach (ExifTag tag in PrimaryTags)
        if (tag.Id == (uint)Id) return tag.StringVal;
      return "";
    }

    public string GetPrivateTagString(ExifTag.TagIdPrivate Id)
    {
      foreach (ExifTag tag in PrivateTags)
        if (tag.Id == (uint)Id) return tag.StringVal;
      return "";
    }

    public string GetGpsTagString(ExifTag.TagIdGps Id)
    {
      foreach (ExifTag tag in GpsTags)
        if (tag.Id == (uint)Id) return tag.StringVal;
      return "";
    }

    /// <summary>
    /// Sets the value of a primary tag. If no such tag exists in the list
    /// a tag is created and added to the list. If Value is null of whitespace,
    /// the tag is removed.
    /// </summary>
    /// <param name="Id"></param>
    /// <param name="Value"></param>
    public void SetPrimaryTagString(ExifTag.TagIdPrimary Id, string Value)
    {
      ExifTag tag = FindTagById(PrimaryTags, (uint)Id);

      if (tag == null)
      {
        tag = new ExifTag((uint)Id, ExifTag.TagType.String);
        PrimaryTags.Add(tag);
      }

      if (String.IsNullOrWhiteSpace(Value))
      {
        PrimaryTags.Remove(tag);
      }
      else
      {
        tag.SetString(Value);
      }
    }

    /// <summary>
    /// Sets the value of a private tag. If no such tag exists in the list
    /// a tag is created and added to the list. If Value is null of whitespace,
    /// the tag is removed.
    /// </summary>
    /// <param name="Id"></param>
    /// <param name="Value"></param>
    public void SetPrivateTagString(ExifTag.TagIdPrivate Id, string Value)
    {
      ExifTag tag = FindTagById(PrivateTags, (uint)Id);

      if (tag == null)
      {
        tag = new ExifTag((uint)Id, ExifTag.TagType.String);
        PrivateTags.Add(tag);
      }

      if (String.IsNullOrWhiteSpace(Value))
      {
        PrivateTags.Remove(tag);
      }
      else
      {
        tag.SetString(Value);
      }
    }

    /// <summary>
    /// Sets the value of a GPS tag. If no such tag exists in the list
    /// a tag is created and added to the list. If Value is null of whitespace,
    /// the tag is removed.
    /// </summary>
    /// <param name="Id"></param>
    /// <param name="Value"></param>
    public void SetGpsTagString(ExifTag.TagIdGps Id, string Value)
    {
      ExifTag tag = FindTagById(GpsTags, (uint)Id);

      if (tag == null)
      {
        tag = new ExifTag((uint)Id, ExifTag.TagType.String);
        GpsTags.Add(tag);
      }

      if (String.IsNullOrWhiteSpace(Value))
      {
        GpsTags.Remove(tag);
      }
      else
      {
        tag.SetString(Value);
      }
    }

    /// <summary>
    /// Returns the last modify date of the image.
    /// </summary>
    /// <returns></returns>
    public DateTime GetModifyDate()
    {
      return DateTimeFromStrings(GetPrimaryTagString(ExifTag.TagIdPrimary.DateTime),
        GetPrivateTagString(ExifTag.TagIdPrivate.SubsecTime));
    }

    /// <summary>
    /// Returns the original date of the image.
    /// </summary>
    /// <returns></returns>
    public DateTime GetOriginalDate()
    {
      return DateTimeFromStrings(GetPrivateTagString(ExifTag.TagIdPrivate.DateTimeOriginal),
        GetPrivateTagString(ExifTag.TagIdPrivate.SubsecTimeOriginal));
    }

    /// <summary>
    /// Returns the creation date of the image.
    /// </summary>
    /// <returns></returns>
    public DateTime GetDigitizedDate()
    {
      return DateTimeFromStrings(GetPrivateTagString(ExifTag.TagIdPrivate.DateTimeDigitized),
        GetPrivateTagString(ExifTag.TagIdPrivate.SubsecTimeDigitized));
    }

    private DateTime DateTimeFromStrings(string isoDateTimeString, string fractSecString)
    {
      if (String.IsNullOrWhiteSpace(isoDateTimeString)) return new DateTime();

      DateTime dt;
      if (!DateTime.TryParseExact(isoDateTimeString, "yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture,
        DateTimeStyles.None, out dt)) return new DateTime();

      if (!String.IsNullOrWhiteSpace(fractSecString))
      {
        int millisec = Math.Min(999, (int)Math.Round(float.Parse("0." + fractSecString, 
          CultureInfo.InvariantCulture.NumberFormat) * 1000));
        dt = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second, millisec);
      }

      return dt;
    }

    public void SetModifyDate(DateTime dt)
    {
      // If setting invalid date, set empty
      if (IsDateTimeUndefined(dt))
      {
        SetPrimaryTagString(ExifTag.TagIdPrimary.DateTime, "");
        SetPrivateTagString(ExifTag.TagIdPrivate.SubsecTime, "");
        return;
      }

      // If have a valid date, set the date and time
      string s1 = (DateTime.MinValue.CompareTo(dt) == 0) ? "" : dt.ToString("yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture);
      SetPrimaryTagString(ExifTag.TagIdPrimary.DateTime, s1);

      // The fractional seconds are stored as ms/10 string
      string s2 = Math.Min(99, (int)Math.Round(dt.Millisecond / 10.0F)).ToString("D2");
      SetPrivateTagString(ExifTag.TagIdPrivate.SubsecTime, s2);
    }

    public void SetOriginalDate(DateTime dt)
    {
      // If setting invalid date, set empty
      if (IsDateTimeUndefined(dt))
      {
        SetPrivateTagString(ExifTag.TagIdPrivate.DateTimeOriginal, "");
        SetPrivateTagString(ExifTag.TagIdPrivate.SubsecTimeOriginal, "");
        return;
      }

      // If have a valid date, set the date and time
      string s1 = dt.ToString("yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture);
      SetPrivateTagString(ExifTag.TagIdPrivate.DateTimeOriginal, s1);

      // The fractional seconds are stored as ms/10 string
      string s2 = Math.Min(99, (int)Math.Round(dt.Millisecond / 10.0F)).ToString("D2");
      SetPrivateTagString(ExifTag.TagIdPrivate.SubsecTimeOriginal, s2);
    }

    public void SetDigitizedDate(DateTime dt)
    {
      // If setting invalid date, set empty
      if (IsDateTimeUndefined(dt))
      {
        SetPrivateTagString(ExifTag.TagIdPrivate.DateTimeDigitized, "");
        SetPrivateTagString(ExifTag.TagIdPrivate.SubsecTimeDigitized, "");
        return;
      }

      // If have a valid date, set the date and time
      string s1 = dt.ToString("yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture);
      SetPrivateTagString(ExifTag.TagIdPrivate.DateTimeDigitized, s1);

      // The fractional seconds are stored as ms/10 string
      string s2 = Math.Min(99, (int)Math.Round(dt.Millisecond / 10.0F)).ToString("D2");
      SetPrivateTagString(ExifTag.TagIdPrivate.SubsecTimeDigitized, s2);
    }

    public ExifTag FindTagById(List<ExifTag> TagList, uint Id)
    {
      foreach (ExifTag tag in TagList)
      {
        if (tag.Id == Id) return tag;
      }
      return null;
    }

    private bool IsDateTimeUndefined(DateTime dt)
    {
      if (dt.Year == 1) return true;
      return false;
    }
  }
}
