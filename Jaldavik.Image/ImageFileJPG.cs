using System.Collections.Generic;
using System.IO;
using System;

namespace Jaldavik.Image
{
    /// <summary>
    /// Class for handling of JPEG image files.
    /// </summary>
    public class ImageFileJPG : ImageFile
	{
        private List<JpgBlock> Blocks;
        private byte[] ImageData;

        /// <summary>
        /// Initializes a new instance of the <c>ImageFileJPG</c> class.
        /// </summary>
        public ImageFileJPG()
        {
            Blocks = new List<JpgBlock>();
            ImageData = new byte[0];
        }


        /// <summary>
        /// Determines whether the specified function is supported.
        /// </summary>
        /// <param name="function">Function to check for.</param>
        /// <returns>True, if the function is supported, False otherwise.</returns>
        public override bool IsFunctionAvailable(string function)
        {
            System.Reflection.MethodInfo method = typeof(ImageFileJPG).GetMethod("ReadExifData");
            Console.WriteLine("ImageFileJPG");
            Console.WriteLine(method.DeclaringType.ToString());

            switch (function)
            {
                case "ReadExifData":
                    return true;
                case "WriteExifData":
                    return true;
                default:
                    return false;
            }
        }




        /// <summary>
        /// Read EXIF data from JPG file.
        /// </summary>
        /// <param name="file">Path to the file</param>
        /// <returns>EXIFData.</returns>
        /// 
        public override ExifData ReadExifData(string file)
        {
            System.IO.FileStream str;
            uint marker;
            int size;
            int nextBlock;
            byte[] idString;
            ExifData metadata;

            // Open a stream to the file.
            using (str = File.OpenRead(file))
            {
                // Let's find EXIF data block.
                str.Position = 2;
                while (true)
                {
                    marker = UInt16FromStream(str, ImageFile.ByteOrder.BigEndian);
                    if ((marker == CJpgMarkers.EOI) ||
                        (marker == CJpgMarkers.SOS))
                    {
                        // EOI (End Of Image) block or SOS (Start Of Scan) block are last before the pure image data
                        // so we end without having discovered an EXIF block
                        return new ExifData();
                    }

                    if (marker == 0xFF01)
                        continue;

                    if ((marker >= 0xFFD0) && (marker <= 0xFFD8))
                        // This is a restart marker.
                    continue;

                    if (marker == 0xFFFF)
                        // This is a bad image.
                        throw new ImageException(ErrCode.BadImageStructure);

                    // For all non-problematic cases, we can get the size of the block
                    size = (int)ImageFile.UInt16FromStream(str, ImageFile.ByteOrder.BigEndian) - 2;
                    if (size < 0)
                    {
                        // A block size below 2 cannot cover its own length field.
                        throw new ImageException(ErrCode.BadImageStructure);
                    }
                    nextBlock = (int)str.Position + size;

                    if (marker != CJpgMarkers.APP1)
                    {
                        // Skip non block
                        str.Position = nextBlock;
                    }

                    else
                    {
                        // Confirm that the marker has EXIF data.
                        idString = new byte[6];
                        str.Read(idString, 0, 6);
                        if (!Ups.ArrayStartsWithString(idString, "Exif\0\0"))
                        {
                            // Block is not for EXIF data.
                            str.Position = nextBlock;
                        }
                        else
                        {
                            // Yay! If we've gotten this far, we really are sitting on EXIF data.
                            break;
                        }
                    }
                } // End of while loop

                // Let't now use the available routine to get and interpret EXIF data from the stream.
                metadata = new ExifData();
                metadata.LoadFromStream(str);

                return metadata;
            }
        } // End if ReadExifData.


        /// <summary>
        /// Write EXIF data to JPG file.
        /// </summary>
        /// <param name="file">Path to the file</param>
        /// <param name="exifData">EXIF data.</param>
        public override void WriteExifData(string file, ExifData exifData)
        {
            using (FileStream Stream = File.OpenRead(file))
                LoadContentFromStream(Stream);

            ReplaceExifDataBlock(exifData);

            // Write to a temporary file first, so the original is only replaced once writing succeeded.
            string temp = file + ".tmp";
            try
            {
                using (FileStream Stream = File.Create(temp))
                    WriteContentToStream(Stream);

                File.Delete(file);
                File.Move(temp, file);
            }
            finally
            {
                File.Delete(temp);
            }
        }

        /// <summary>
        /// Load image file content from stream.
        /// </summary>
        private void LoadContentFromStream(FileStream Stream)
        {
            byte[] intdata = new byte[16];						// A buffer for integer and small array data.
            Blocks = new List<JpgBlock>();
            ImageData = null;

            Stream.Position = 2;                                // Let's skip the first two bytes, which is the JPEG identifier.
            while (true)
            {
                uint marker;
                int blockSize;

                long pos = Stream.Position;						// This is the current byte position within the file.
                Stream.Read(intdata, 0, 2);                 // Let's read the marker code for the current block.
                marker = ImageFile.UInt16FromByteArray(intdata, 0, ImageFile.ByteOrder.BigEndian);

                if (marker == CJpgMarkers.EOI)                       // '0xffd9' marks the end of the file.
                    break;

                if (marker == CJpgMarkers.SOS)                       // '0xffda' marks the start of image data and the start of the last standard block.
                {
                    int imageSize = (int)(Stream.Length - Stream.Position - 2);

                    ImageData = new byte[imageSize];
                    if (Stream.Read(ImageData, 0, imageSize) != imageSize)      // Let's read the image data.
                        throw new ImageException(ErrCode.BadImageStructure);

                    break;                                      // With the initial image data read, we can actually also end the loop.
                }

                if ((marker == 0xFF01) ||
                    ((marker >= 0xFFD0) && (marker <= 0xFFDA)))
                {
                    // ['0xffd0' - '0xffda'] and 0xff01 markers have no additional payload.
                    Blocks.Add(new JpgBlock(marker, pos));
                }
                else
                {
                    if (marker == 0xFFFF)                       // 0xffff is a bad marker.
                        throw new ImageException(ErrCode.BadImageStructure);

                    Stream.Read(intdata, 0, 2);                 // Let's get the block size.
                    blockSize = (int)ImageFile.UInt16FromByteArray(intdata, 0, ImageFile.ByteOrder.BigEndian) - 2;
                    if (blockSize < 0)
                        throw new ImageException(ErrCode.BadImageStructure);

                    byte[] blockData = new byte[blockSize];
                    if (Stream.Read(blockData, 0, blockSize) != blockSize)      // Let's read the block payload.
                        throw new ImageException(ErrCode.BadImageStructure);

                    Blocks.Add(new JpgBlock(marker, blockSize, blockData, pos));
                }

            }

        } // End of LoadContentFromStream

        /// <summary>
        /// Write image file content to stream.
        /// </summary>
        private void WriteContentToStream(FileStream Stream)
        {
            ImageFile.UInt16ToStream(CJpgMarkers.SOI, Stream, ImageFile.ByteOrder.BigEndian);

            foreach (JpgBlock Block in Blocks)
            {
                ImageFile.UInt16ToStream(Block.Marker, Stream, ImageFile.ByteOrder.BigEndian);
                if (Block.Content == null)                      // Markers without payload have no block size.
                    continue;
                ImageFile.UInt16ToStream((uint)(Block.Size + 2), Stream, ImageFile.ByteOrder.BigEndian);        // +2, because size includes the block size itself.
                Stream.Write(Block.Content, 0, Block.Size);
            }

            ImageFile.UInt16ToStream(CJpgMarkers.SOS, Stream, ImageFile.ByteOrder.BigEndian);
            Stream.Write(ImageData, 0, ImageData.Length);

            ImageFile.UInt16ToStream(CJpgMarkers.EOI, Stream, ImageFile.ByteOrder.BigEndian);
        }

        /// <summary>
        /// Replace EXIF data block in image file.
        /// </summary>
        private void ReplaceExifDataBlock(ExifData exifData)
        {
            foreach (JpgBlock block in Blocks)
            {
                if (block.Type == JpgBlock.BlockType.EXIF)
                {
                    Blocks.Remove(block);
                    break;
                }
            }
            byte[] newExifData = exifData.SaveToByteArray();
            byte[] exif_id = { 0x45, 0x78, 0x69, 0x66, 0x00, 0x00 };  // "Exif.." id string.
            int NewBlockSize;
            byte[] NewBlockData;

            NewBlockSize = exif_id.Length + newExifData.Length;
            NewBlockData = new byte[NewBlockSize];

            // Compose APP1 block content, combining EXIF header (id string) and EXIF data.
            Array.Copy(exif_id, 0, NewBlockData, 0, exif_id.Length);
            Array.Copy(newExifData, 0, NewBlockData, exif_id.Length, newExifData.Length);

            // Insert EXIF block
            Blocks.Insert(0, new JpgBlock(CJpgMarkers.APP1, NewBlockSize, NewBlockData, 0));
        }


    }

    /// <summary>
    /// Class representing a JPEG Marker Segment.
    /// </summary>
    class JpgBlock
    {
        public uint Marker;
        public int Size;
        public byte[] Content;
        public long FilePos;
        public BlockType Type;

        /// <summary>
        /// Initializes a new instance of the <c>JpgBlock</c> class.
        /// </summary>
        /// <param name="marker">Block marker.</param>
        /// <param name="filePos">File position.</param>
        public JpgBlock(uint marker, long filePos)
        {
            Marker = marker;
            Size = 0;
            Content = null;
            FilePos = filePos;
            Type = BlockType.Undefined;
        }


        /// <summary>
        /// Initializes a new instance of the <c>JpgBlock</c> class.
        /// </summary>
        /// <param name="marker">Block marker.</param>
        /// <param name="content">Block content.</param>
        /// <param name="filePos">File position.</param>
        public JpgBlock(uint marker, int size, byte[] content, long filePos)
        {
            Marker = marker;
            Size = size;
            Content = content;
            FilePos = filePos;

            if ((Marker == CJpgMarkers.APP1) &&
                Ups.ArrayStartsWithString(Content, "Exif\0\0"))
            {
                Type = BlockType.EXIF;
            }
            else if ((Marker == CJpgMarkers.APP0) &&
                    (Ups.ArrayStartsWithString(Content, "JFIF\0")))
            {
                Type = BlockType.JFIF;
            }
            else if ((Marker == CJpgMarkers.APP1) &&
                Ups.ArrayStartsWithString(Content, "http://ns.adobe.com/"))
            {
                Type = BlockType.XMP;
            }
            else if ((Marker == CJpgMarkers.APP13) &&
                Ups.ArrayStartsWithString(Content, "Photoshop 3.0\0"))
            {
                Type = BlockType.IPTC;
            }
            else
            {
                Type = BlockType.Undefined;
            }
        }

        /// <summary>
        /// Extract EXIF relevant Bytes from chunk
        /// </summary>
        /// <returns>EXIF bytes</returns>
        public byte[] GetExifDataBytes()
        {
            byte[] block;
            block = new byte[Content.Length - 6];
            System.Array.Copy(Content, 6, block, 0, Content.Length - 6);
            return block;
        }

        /// <summary>
        /// JPEG metadata block type.
        /// </summary>
        public enum BlockType
        {
            EXIF,
            XMP,
            IPTC,
            JFIF,
            Undefined
        }
    }
}
