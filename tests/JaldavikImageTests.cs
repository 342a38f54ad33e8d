/*
 * xUnit tests of the Jaldavik.Image EXIF reader and writer that build every test image byte by
 * byte. U writes integers in either byte order, Ifd lays out one directory followed by its
 * out-of-line values, and Tiff chains IFD0 to an optional Exif sub-IFD. Jpg, Box and Chunk wrap a
 * TIFF into JPG, box-based and chunk-based containers. The public static helpers are also used by
 * IxneVelTests, and parallel test runs are turned off for the whole assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Jaldavik.Image;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class JaldavikImageTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "JaldavikImageTests_" + Guid.NewGuid().ToString("N"));

        public JaldavikImageTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        //-----------
        // test images, made as byte arrays
        //-----------

        public class Tag
        {
            /// <summary>
            /// Id, Type and Count go into the entry as they stand, and Value holds the raw value
            /// bytes already in the file's byte order.
            /// </summary>
            public int Id, Type, Count;
            public byte[] Value;
        }

        public static byte[] U(long value, int size, bool bigEndian)
        {
            byte[] bytes = new byte[size];
            for (int i = 0; i < size; i++)
                bytes[bigEndian ? size - 1 - i : i] = (byte)(value >> (8 * i));
            return bytes;
        }

        public static Tag Ascii(int id, string text)
        {
            // Count includes the terminating NUL.
            return new Tag { Id = id, Type = 2, Count = text.Length + 1, Value = Encoding.ASCII.GetBytes(text + "\0") };
        }

        public static Tag Short(int id, int value, bool bigEndian)
        {
            return new Tag { Id = id, Type = 3, Count = 1, Value = U(value, 2, bigEndian) };
        }

        public static Tag Rational(int id, uint nominator, uint denominator, bool bigEndian)
        {
            return new Tag { Id = id, Type = 5, Count = 1, Value = U(nominator, 4, bigEndian).Concat(U(denominator, 4, bigEndian)).ToArray() };
        }

        // An IFD that starts at offset start of the TIFF, followed by the values that don't fit into 4 bytes.
        private static byte[] Ifd(List<Tag> tags, int start, bool bigEndian)
        {
            List<byte> ifd = new List<byte>(U(tags.Count, 2, bigEndian));
            List<byte> data = new List<byte>();
            // Out-of-line values start after the 2-byte entry count, 12 bytes per entry and the
            // 4-byte next-IFD offset, counted from the TIFF start. For example, two tags at start
            // 8 give 8 + 2 + 24 + 4 = 38.
            int dataStart = start + 2 + 12 * tags.Count + 4;

            foreach (Tag tag in tags)
            {
                ifd.AddRange(U(tag.Id, 2, bigEndian));
                ifd.AddRange(U(tag.Type, 2, bigEndian));
                ifd.AddRange(U(tag.Count, 4, bigEndian));
                // Values of up to 4 bytes sit inside the entry, left-aligned and padded with
                // zeros.
                if (tag.Value.Length <= 4)
                    ifd.AddRange(tag.Value.Concat(new byte[4 - tag.Value.Length]));
                else
                {
                    ifd.AddRange(U(dataStart + data.Count, 4, bigEndian));
                    data.AddRange(tag.Value);
                }
            }
            // A next-IFD offset of 0 ends the chain.
            ifd.AddRange(U(0, 4, bigEndian));
            return ifd.Concat(data).ToArray();
        }

        // A TIFF header with IFD0 and, where exif is given, an Exif sub-IFD.
        public static byte[] Tiff(bool bigEndian, List<Tag> ifd0, List<Tag> exif = null)
        {
            // The header is 8 bytes in either byte order and points IFD0 at offset 8, right after
            // itself.
            byte[] header = bigEndian ? new byte[] { 0x4D, 0x4D, 0, 0x2A, 0, 0, 0, 8 } : new byte[] { 0x49, 0x49, 0x2A, 0, 8, 0, 0, 0 };
            if (exif == null)
                return header.Concat(Ifd(ifd0, 8, bigEndian)).ToArray();

            // An Exif IFD pointer entry (0x8769, LONG) is appended to IFD0 with a placeholder
            // value so that IFD0's length can be measured. That length does not depend on the
            // value, because its 4 bytes stay inside the entry.
            List<Tag> tags = new List<Tag>(ifd0) { new Tag { Id = 0x8769, Type = 4, Count = 1, Value = U(0, 4, bigEndian) } };
            int exifStart = 8 + Ifd(tags, 8, bigEndian).Length;
            tags[tags.Count - 1].Value = U(exifStart, 4, bigEndian);
            return header.Concat(Ifd(tags, 8, bigEndian)).Concat(Ifd(exif, exifStart, bigEndian)).ToArray();
        }

        public static List<Tag> PrimaryTags(string description, bool bigEndian = false)
        {
            // Besides the text tags checked by AssertExif, a SHORT of 6 and a RATIONAL of 300/1
            // let the write test see that other tags keep their values.
            return new List<Tag> { Ascii(0x010E, description), Short(0x0112, 6, bigEndian), Rational(0x011A, 300, 1, bigEndian), Ascii(0x013B, "Ann") };
        }

        public static List<Tag> PrivateTags()
        {
            // The subsecond text 45 after 10:20:30 is expected to read back as 450 milliseconds,
            // so the digits are taken as a fraction of a second.
            return new List<Tag> { Ascii(0x9003, "2021:06:15 10:20:30"), Ascii(0x9291, "45") };
        }

        public static byte[] Jpg(byte[] tiff)
        {
            byte[] jfif = { 0xFF, 0xE0, 0, 7, (byte)'J', (byte)'F', (byte)'I', (byte)'F', 0 };
            // The APP1 length is big-endian and counts its own 2 bytes, the 6-byte Exif identifier
            // and the TIFF.
            byte[] app1 = new byte[] { 0xFF, 0xE1 }.Concat(U(2 + 6 + tiff.Length, 2, true)).Concat(Encoding.ASCII.GetBytes("Exif\0\0")).Concat(tiff).ToArray();
            // The scan segment and the end marker form the file's last 8 bytes, which the write
            // test compares.
            byte[] scan = { 0xFF, 0xDA, 1, 2, 3, 4, 0xFF, 0xD9 };
            return new byte[] { 0xFF, 0xD8 }.Concat(jfif).Concat(app1).Concat(scan).ToArray();
        }

        private static byte[] Box(string name, params byte[][] content)
        {
            byte[] body = content.SelectMany(c => c).ToArray();
            // The box size is big-endian and includes its own 8-byte size-and-name header.
            return U(8 + body.Length, 4, true).Concat(Encoding.ASCII.GetBytes(name)).Concat(body).ToArray();
        }

        private static byte[] Chunk(string name, byte[] data)
        {
            // The chunk length counts only the data, and the 4 trailing zero bytes fill the
            // checksum field.
            return U(data.Length, 4, true).Concat(Encoding.ASCII.GetBytes(name)).Concat(data).Concat(new byte[4]).ToArray();
        }

        private string WriteFile(string name, byte[] content)
        {
            string file = Path.Combine(dir, name);
            File.WriteAllBytes(file, content);
            return file;
        }

        private static ExifData Read(string file)
        {
            return ImageFile.CreateClassInstanceDependingOnImageFile(file).ReadExifData(file);
        }

        private static void AssertExif(ExifData exif, string description)
        {
            Assert.Equal(new DateTime(2021, 6, 15, 10, 20, 30, 450), exif.GetOriginalDate());
            Assert.Equal(description, exif.GetPrimaryTagString(ExifTag.TagIdPrimary.ImageDescription));
            Assert.Equal("Ann", exif.GetPrimaryTagString(ExifTag.TagIdPrimary.Artist));
        }

        //-----------
        // tests
        //-----------

        [Theory]
        [InlineData("a.jpg", false)]
        [InlineData("a.tif", true)]
        [InlineData("a.arw", false)]
        [InlineData("a.dng", true)]
        [InlineData("a.orf", false)]
        public void ReadsExifDataOfJpgAndTiffFiles(string name, bool bigEndian)
        {
            // Non-JPG names get the bare TIFF, so each case checks type detection on that content
            // with the byte order given.
            byte[] tiff = Tiff(bigEndian, PrimaryTags("Holiday", bigEndian), PrivateTags());
            if (name.EndsWith(".orf"))
                Encoding.ASCII.GetBytes("RO").CopyTo(tiff, 2);     // ORF header: IIRO instead of II*
            string file = WriteFile(name, name.EndsWith(".jpg") ? Jpg(tiff) : tiff);

            AssertExif(Read(file), "Holiday");
        }

        [Fact]
        public void ZeroFilledDateReadsAsNoDate()
        {
            List<Tag> exif = new List<Tag> { Ascii(0x9003, "0000:00:00 00:00:00") };
            string file = WriteFile("a.jpg", Jpg(Tiff(false, PrimaryTags("Holiday"), exif)));

            // An all-zero date string yields the default DateTime instead of an exception.
            Assert.Equal(new DateTime(), Read(file).GetOriginalDate());
        }

        [Fact]
        public void ReadsExifDataOfPngFile()
        {
            // The file is the 8-byte signature, a zeroed 13-byte IHDR, an eXIf chunk holding the
            // TIFF, and IEND.
            byte[] png = new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }
                .Concat(Chunk("IHDR", new byte[13]))
                .Concat(Chunk("eXIf", Tiff(false, PrimaryTags("Holiday"), PrivateTags())))
                .Concat(Chunk("IEND", new byte[0])).ToArray();

            AssertExif(Read(WriteFile("a.png", png)), "Holiday");
        }

        [Fact]
        public void ReadsExifDataOfCr3FileFromItsCmtBoxes()
        {
            // HexStringToByteArray removes the spaces, and the resulting bytes open the uuid box's
            // content.
            byte[] uuid = Ups.HexStringToByteArray("85c0b687 820f 11e0 8111 f4ce462b6a48");
            // Primary, private and GPS tags sit in separate CMT1, CMT2 and CMT4 boxes, each a
            // complete TIFF, and the single ExifData read back must hold all three.
            byte[] cr3 = Box("ftyp", Encoding.ASCII.GetBytes("crx "))
                .Concat(Box("moov", Box("uuid", uuid,
                    Box("CMT1", Tiff(false, PrimaryTags("Holiday"))),
                    Box("CMT2", Tiff(false, PrivateTags())),
                    Box("CMT4", Tiff(false, new List<Tag> { Ascii(0x0001, "N") }))))).ToArray();

            ExifData exif = Read(WriteFile("a.cr3", cr3));

            AssertExif(exif, "Holiday");
            // Tag 0x0001 from CMT4 is read as the GPS LatitudeRef.
            Assert.Equal("N", exif.GetGpsTagString(ExifTag.TagIdGps.LatitudeRef));
        }

        [Fact]
        public void WritesExifDataIntoJpgKeepingOtherTagsAndImageData()
        {
            byte[] original = Jpg(Tiff(true, PrimaryTags("Holiday", true), PrivateTags()));
            string file = WriteFile("a.jpg", original);
            ImageFile image = ImageFile.CreateClassInstanceDependingOnImageFile(file);

            ExifData exif = image.ReadExifData(file);
            exif.SetPrimaryTagString(ExifTag.TagIdPrimary.ImageDescription, "A long new description");
            exif.SetPrimaryTagString(ExifTag.TagIdPrimary.Copyright, "CC");
            image.WriteExifData(file, exif);

            ExifData written = Read(file);
            AssertExif(written, "A long new description");
            Assert.Equal("CC", written.GetPrimaryTagString(ExifTag.TagIdPrimary.Copyright));
            // StringVal of the untouched SHORT and RATIONAL tags shows that they kept their
            // values.
            Assert.Equal("6", written.PrimaryTags.First(t => t.Id == 0x0112).StringVal);
            Assert.Equal("300/1", written.PrimaryTags.First(t => t.Id == 0x011A).StringVal);
            byte[] content = File.ReadAllBytes(file);
            // The scan segment and the end marker must come through byte for byte.
            Assert.Equal(original.Skip(original.Length - 8), content.Skip(content.Length - 8));
        }

        [Fact]
        public void FailedWriteKeepsTheOriginalJpg()
        {
            byte[] jpg = Jpg(Tiff(false, PrimaryTags("Holiday")));
            byte[] noScan = jpg.Take(jpg.Length - 8).Concat(new byte[] { 0xFF, 0xD9 }).ToArray();     // ends before any image data
            string file = WriteFile("a.jpg", noScan);
            ImageFile image = ImageFile.CreateClassInstanceDependingOnImageFile(file);

            // Writing fails because the file ends before any scan data, and any exception type is
            // accepted.
            Assert.ThrowsAny<Exception>(() => image.WriteExifData(file, image.ReadExifData(file)));

            // Afterwards the folder holds only the original file, with no extra file beside it,
            // and its bytes are unchanged.
            Assert.Equal(new[] { file }, Directory.GetFiles(dir));
            Assert.Equal(noScan, File.ReadAllBytes(file));
        }

        [Fact]
        public void SavesEveryTagTypeWithItsValuesInTheGivenByteOrder()
        {
            // One tag is built little-endian for each of the types BYTE, SSHORT, SLONG, SRATIONAL,
            // FLOAT, DOUBLE, LONG and RATIONAL. The value 4000000000 checks that LONG values above
            // int range stay unsigned.
            List<Tag> tags = new List<Tag>
            {
                new Tag { Id = 1, Type = 1, Count = 2, Value = new byte[] { 7, 200 } },
                new Tag { Id = 2, Type = 8, Count = 2, Value = U(-5, 2, false).Concat(U(9, 2, false)).ToArray() },
                new Tag { Id = 3, Type = 9, Count = 1, Value = U(-70000, 4, false) },
                new Tag { Id = 4, Type = 10, Count = 1, Value = U(-1, 4, false).Concat(U(3, 4, false)).ToArray() },
                new Tag { Id = 5, Type = 11, Count = 1, Value = BitConverter.GetBytes(1.5f) },
                new Tag { Id = 6, Type = 12, Count = 1, Value = BitConverter.GetBytes(-2.25) },
                new Tag { Id = 7, Type = 4, Count = 2, Value = U(1, 4, false).Concat(U(4000000000, 4, false)).ToArray() },
                Rational(8, 1, 3, false),
            };
            ExifData exif = new ExifData();
            exif.LoadFromByteArray(Tiff(false, tags));
            // StringVal joins values with spaces and writes rationals as nominator/denominator, so
            // -1 over 3 reads as -1/3.
            string[] expected = { "7 200", "-5 9", "-70000", "-1/3", "1.5", "-2.25", "1 4000000000", "1/3" };
            Assert.Equal(expected, exif.PrimaryTags.Select(t => t.StringVal));

            // Only ExifByteOrder is changed, so the save writes every value big-endian. Reading it
            // back must give the same texts, which checks each type's conversion in both byte
            // orders.
            exif.ExifByteOrder = ImageFile.ByteOrder.BigEndian;
            ExifData saved = new ExifData();
            saved.LoadFromByteArray(exif.SaveToByteArray());

            Assert.Equal(ImageFile.ByteOrder.BigEndian, saved.ExifByteOrder);
            Assert.Equal(expected, saved.PrimaryTags.Select(t => t.StringVal));
        }

        [Fact]
        public void RefusesFileOfUnsupportedType()
        {
            string file = WriteFile("a.txt", Encoding.ASCII.GetBytes("text"));

            // The type is detected in the factory, so the exception comes before any read.
            ImageException e = Assert.Throws<ImageException>(() => ImageFile.CreateClassInstanceDependingOnImageFile(file));
            Assert.Equal("Image type is not supported", e.Message);
        }
    }
}
