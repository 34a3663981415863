using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Motion_Jpeg_Handling_01
{
    class MotionJpegHandling
    {
        // -----------------------------------------------------------------------------------
        //  AppendMJpeg
        // -----------------------------------------------------------------------------------
        // Append a jpeg to an existing avi file or create a new avi and add jpeg
        // returns true if immage added successfully        
        // string SaveFileName               - name of destination avi file
        // string JpegName                   - name of jpeg file to add to avi
        // long FramesPerSecond              - frames to dispaly per second

        public static bool AppendMJpeg(string SaveFileName, string JpegName, long FramesPerSecond)
        {

            bool FileExists;
            long NumberFrames;                          // count of frames in avi
            long MoviFrame;                             // location of idx1, later location of the new frame
            long FrameMarker;                           // 00db chunk marker
            long LenDataThisFrame;                      // length of data in frame just added
            long NewFrameOffset;                        // offset of new frame
            long IndexPosition;                         // position of the new entry in the index store
            byte[] RawJpgData = new byte[1];            // raw jpg data
            byte[] BuffImage = new byte[1];             // jpeg file to add
            ASCIIEncoding NewEncoding = new ASCIIEncoding();    // used for conversions
            byte[] Dummy;                               // used to write text to file                   
            System.Drawing.Image SourceJpegImage;       // source file
            UInt32 SourceWidth, SourceHeight;           // width and height of source jpeg 
            long LenThisFile;                           // length of avi file
            FileInfo FileAttributes;                    // used to get length of files
            long FileSizeThis;                          // size of modified file
            FileStream SourceFile;                      // used to add images to avi
            string TempIndexFile;
            long WidthPosition;                         // avi file header width of movie
            long HeightPosition;                        // avi file header height of movie
            
            // check input file exists

            FileExists = File.Exists(JpegName);
            if (FileExists == false)
            {
                MessageBox.Show("Cannot Find the source Jpeg file", "Append Motion Jpeg Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            SourceJpegImage = System.Drawing.Image.FromFile(JpegName);
            SourceWidth = Convert.ToUInt32(SourceJpegImage.PhysicalDimension.Width);
            SourceHeight = Convert.ToUInt32(SourceJpegImage.PhysicalDimension.Height);
            SourceJpegImage.Dispose();

            // if output file does not exist create it

            FileExists = File.Exists(SaveFileName);
            if (FileExists == false)
            {
                CreateMJpegHead(SaveFileName, FramesPerSecond, SourceWidth, SourceHeight);
            }

            // check if avi file not too big
            // avi files must be < 2147483648 bytes in size
            // avi header will take 2,560 bytes
            // each frame has 16 bytes storage in the index
            // each frame has 8 bytes in the movi list as a placeholder even if the file is junk 
            // and the size of the file (and frame)

            FileAttributes = new FileInfo(SaveFileName);
            LenThisFile = FileAttributes.Length;
            FileAttributes = new FileInfo(JpegName);
            LenDataThisFrame = FileAttributes.Length;
            // The extra 100 bytes leave room for the 8-byte chunk header, the 16-byte index entry
            // and a pad byte. The limit compared against is 2^31.
            if (LenThisFile + LenDataThisFrame + 100 > 2147483648)
            {
                MessageBox.Show("Adding this frame will take the .avi file beyond the 2GB Limit", "Append Motion Jpeg Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // check dimensions match to file if it already existed

            SourceFile = File.Open(SaveFileName, FileMode.Open, FileAccess.ReadWrite);
            // Width and height sit at 64 and 68, matching where CreateMJpegHead writes them. A new
            // file therefore always passes this check.
            WidthPosition = ReadinLong(SourceFile, 64);
            HeightPosition = ReadinLong(SourceFile, 68);
            if (WidthPosition != SourceWidth || HeightPosition != SourceHeight)
            {
                SourceFile.Close();
                string sRData;
                sRData = "You cannot add a " + SourceWidth + " x " + SourceHeight +
                " image to a " + WidthPosition + " x " + HeightPosition + " Avi file!";
                MessageBox.Show(sRData, "Append Motion Jpeg Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // ReadinLong returns a signed 32-bit value. Counts are kept well below 2^31 by the
            // size limit above.
            NumberFrames = ReadinLong(SourceFile, 140);
            if (NumberFrames == 0)
            {
                // has just been created
                MoviFrame = -99999999;
            }
            else
            {
                // will be this type
                MoviFrame = LenThisFile - (16 * NumberFrames) - 8;

                // initial check
                if (ReadinString(SourceFile, MoviFrame) != "idx1")
                {
                    SourceFile.Close();
                    MessageBox.Show("Cannot locate the index line idx1", "Append Motion Jpeg Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // this file allows index modification prior to writing to avi for 
            // speed and to make the program programmatically simpler

            TempIndexFile = Path.GetDirectoryName(Application.ExecutablePath) + "\\IndexStore.txt";
            FileExists = File.Exists(TempIndexFile);
            if (FileExists == true)
            {
                // The index copy lives in a single fixed file beside the executable, so only one
                // append may run at a time. Any leftover from an earlier run is removed first so
                // the stale bytes are not read back.
                File.Delete(TempIndexFile);
            }
            FileStream IndexStore = File.Open(TempIndexFile, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            Dummy = NewEncoding.GetBytes("idx1");
            PutData(IndexStore, Dummy, 0);
            // The chunk size at offset 4 already counts the frame being added, at 16 bytes per
            // entry. Entries start at offset 8, after "idx1" and this size.
            WriteInteger(IndexStore, 16 * (NumberFrames + 1), 4);

            // copy existing index to new file and treat all as new frames
            // this improves speed

            if (NumberFrames > 0)
            {
                for (long StoreIndex = MoviFrame + 8; StoreIndex < MoviFrame + 8 + (NumberFrames * 16); StoreIndex++)
                {
                    GetBytes(SourceFile, StoreIndex, ref BuffImage, 1);
                    PutBytes(IndexStore, -99999, ref BuffImage, 1);

                }

                // drop the old index from the avi, it is written again after the new frame

                SourceFile.SetLength(MoviFrame);
            }

            // find end of movi chunk (FFD9)

            if (NumberFrames > 0)
            {
                FileAttributes = new FileInfo(SaveFileName);
                LenThisFile = FileAttributes.Length;
                Boolean JPEGDataFound = false;

                // Scan backwards from the end for the bytes FF D9, the JPEG end marker. With the
                // index already removed, the last frame's data, plus at most one pad byte, ends
                // the file. The match lands on the D9 byte, so adding 1 gives the first byte after
                // the previous frame, and rounding that up to even steps over its pad byte.
                for (MoviFrame = LenThisFile; MoviFrame > 1; MoviFrame--)
                {
                    SourceFile.Seek(MoviFrame, SeekOrigin.Begin);
                    int EndOfJpegFlagLast = SourceFile.ReadByte();
                    SourceFile.Seek(MoviFrame - 1, SeekOrigin.Begin);
                    int EndOfJpegFlagOneBefore = SourceFile.ReadByte();

                    if (EndOfJpegFlagLast == 217 && EndOfJpegFlagOneBefore == 255)
                    {
                        // found FFD9 at end
                        JPEGDataFound = true;
                        MoviFrame++;
                        MoviFrame += MoviFrame % 2;
                        break;

                    }

                }
                if (JPEGDataFound == false)
                {
                    MessageBox.Show("Cannot locate the end of the jpeg data d9ff", "Append Motion Jpeg Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SourceFile.Close();
                    IndexStore.Close();
                    FileExists = File.Exists(TempIndexFile);
                    if (FileExists == true)
                    {
                        File.Delete(TempIndexFile);
                    }
                    return false;

                }
            }
            else
            {
                // first frame goes straight after the movi header
                MoviFrame = 2556 + 4;
            }

            // add jpeg

            FrameMarker = 1650733104;
            GetJpgFrame(JpegName, out LenDataThisFrame, ref RawJpgData);
            // This value and the one further down cancel out. For example, MoviFrame 5000 and
            // length 3000 give 5000 + 3000 + 8 - 2556 + 2 = 5454, and 2556 + 5454 - 3000 - 8 - 2 =
            // 5000 again. The chunk is therefore written at the same position that the index entry
            // records.
            NewFrameOffset = MoviFrame + LenDataThisFrame + 8 - 2556 + 2;
            // The new entry follows the 8-byte index header and the N existing 16-byte entries.
            IndexPosition = NumberFrames * 16 + 8;

            WriteInteger(IndexStore, FrameMarker, IndexPosition);               // 00db
            WriteInteger(IndexStore, 16, IndexPosition + 4);                    // length of frame and frame header
            // This stores the absolute file position of the 00db chunk header, not a position
            // relative to movi. GetMJpegFrame reads it back as absolute, checks for "00db" there,
            // and takes the picture data from 8 bytes further on.
            WriteInteger(IndexStore, MoviFrame, IndexPosition + 8);             // offset of jpeg data in movi frame
            WriteInteger(IndexStore, LenDataThisFrame, IndexPosition + 12);     // length of new frame
            IndexStore.Close();
            
            if (NumberFrames > 0)
            {
                MoviFrame = 2556 + NewFrameOffset - LenDataThisFrame - 8 - 2;
            }

            WriteInteger(SourceFile, FrameMarker, MoviFrame);                                                 // jpeg marker 00db
            WriteInteger(SourceFile, LenDataThisFrame, MoviFrame + 4);                                        // frame data
            PutData(SourceFile, RawJpgData, MoviFrame + 8);                                                   // raw jpeg data

            // write and align index

            SourceFile.Flush();
            FileAttributes = new FileInfo(SaveFileName);
            // Pad an odd length to even. The movi LIST size at 2552 is the file length minus 2556.
            // After padding, a 10001-byte file is 10002 bytes, and 10001 - 2555 = 7446 = 10002 -
            // 2556.
            if (FileAttributes.Length % 2 != 0)
            {
                SourceFile.Seek(0, SeekOrigin.End);
                SourceFile.WriteByte(1);
                WriteInteger(SourceFile, FileAttributes.Length - 2555, 2552);
            }
            else
            {
                WriteInteger(SourceFile, FileAttributes.Length - 2556, 2552);
            }
            
            IndexStore = File.OpenRead(TempIndexFile);
            SourceFile.Seek(0, SeekOrigin.End);

            // This copies "idx1", the size, and every entry: (N + 1) * 16 + 8 bytes in total,
            // appended after the frame data.
            for (long StoreIndex = 0; StoreIndex <= ((NumberFrames + 1) * 16) + 8 - 1; StoreIndex++)
            {
                GetBytes(IndexStore, StoreIndex, ref BuffImage, 1);
                PutBytes(SourceFile, -99999, ref BuffImage, 1);

            }
            IndexStore.Close();
            FileExists = File.Exists(TempIndexFile);
            if (FileExists == true)
            {
                File.Delete(TempIndexFile);
            }

            // increment header counters for frames

            FileAttributes = new FileInfo(SaveFileName);
            FileSizeThis = FileAttributes.Length;
            // The size is written only after the index is appended, so that it counts the whole
            // file.
            WriteInteger(SourceFile, FileSizeThis - 7, 4);                     // 0674HDRL
            // This is whole microseconds per frame. 25 fps gives 40000. FramesPerSecond of 0
            // throws DivideByZeroException, because this is integer division.
            WriteInteger(SourceFile, 1000000 / FramesPerSecond, 32);           // Time between frame
            // The frame count is kept at both 48 and 140. This method reads 140, and GetMJpegFrame
            // reads 48, so both must be updated together.
            WriteInteger(SourceFile, NumberFrames + 1, 48);                    // total number of frames
            WriteInteger(SourceFile, 1000000 / FramesPerSecond, 128);          // time in us between frames
            WriteInteger(SourceFile, NumberFrames + 1, 140);                   // number of frames in avi file

            SourceFile.Close();
            return true;
        }

        // -----------------------------------------------------------------------------------
        //  GetMJpegFrame
        // -----------------------------------------------------------------------------------
        // Retrieve a jpeg from an existing avi file
        // returns true if immage added successfully
        // string SourceFileName        name of avi file
        // string TargetPicture         target for picture - simplest to use a picture box 
        // long FrameNumber             frame to retrieve

        public static bool GetMJpegFrame(string SourceFile, PictureBox TargetPicture, long FrameNumber)
        {
            FileStream BaseFileStream;
            long NumberFrames;                          // number frames in avi file
            long IndexLocation;                         // header index location
            FileInfo BaseFileInfo;                      // file attributes
            long BaseFileLength;                        // avi file length
            long JpegOffset;                            // position of jpeg file in avi file
            long JpegLength;                            // length of jpeg file 
            byte[] BuffImage;                           // store raw jpeg data          
            string TempFileName;                        // temporary file name
            bool FileExists;                            // test if temporary file exists
            FileStream OutFileStream;                   // temporary save file 
            long SlotCounter;                           // count bytes written

            FileExists = File.Exists(SourceFile);
            if (FileExists == false)
            {
                MessageBox.Show("Cannot Find the avi file", "Append Motion Jpeg Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            BaseFileStream = File.OpenRead(SourceFile);
            NumberFrames = ReadinLong(BaseFileStream, 48);

            if (FrameNumber > NumberFrames || FrameNumber < 1)
            {
                BaseFileStream.Close();
                MessageBox.Show("Frame number is out of avi file limits", "Append Motion Jpeg Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            BaseFileInfo = new FileInfo(SourceFile);
            BaseFileLength = BaseFileInfo.Length;
            IndexLocation = BaseFileLength - (NumberFrames * 16) - 8;

            // initial check

            if (ReadinString(BaseFileStream, IndexLocation) != "idx1")
            {
                BaseFileStream.Close();
                MessageBox.Show("Cannot locate the index line idx1", "Append Motion Jpeg Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Frames are numbered from 1. The entry for frame n starts 8 + (n - 1) * 16 bytes
            // after "idx1". Its offset field is at +8 and its length field at +12.
            if (ReadinString(BaseFileStream, IndexLocation + ((FrameNumber - 1) * 16) + 8) != "00db")
            {
                BaseFileStream.Close();
                MessageBox.Show("Cannot locate the index line 00db", "Append Motion Jpeg Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            JpegOffset = ReadinLong(BaseFileStream, IndexLocation + ((FrameNumber - 1) * 16) + 8 + 8);
            JpegLength = ReadinLong(BaseFileStream, IndexLocation + ((FrameNumber - 1) * 16) + 8 + 12);

            if (ReadinString(BaseFileStream, JpegOffset) != "00db")
            {
                BaseFileStream.Close();
                MessageBox.Show("Cannot locate the jpeg data", "Append Motion Jpeg Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // data store

            BuffImage = new byte[JpegLength];
            // The temporary picture file sits beside the executable and is replaced on each call.
            TempFileName = Path.GetDirectoryName(Application.ExecutablePath) + "\\Temp.jpgg";
            FileExists = File.Exists(TempFileName);
            if (FileExists == true)
            {
                File.Delete(TempFileName);
            }
            OutFileStream = File.Open(TempFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);

            // The JPEG bytes start after the 4-byte "00db" tag and the 4-byte length. They are
            // copied one byte at a time into the temporary file.
            SlotCounter = JpegOffset + 8;
            while (SlotCounter < (JpegOffset + 8 + JpegLength))
            {
                GetBytes(BaseFileStream, SlotCounter, ref BuffImage, 1);
                PutBytes(OutFileStream, -99999, ref BuffImage, 1);
                SlotCounter++;
            }

            OutFileStream.Close();
            // Copying into a new Bitmap lets the using block dispose of the one loaded from the
            // file. The picture box then does not depend on the temporary file.
            using (System.Drawing.Bitmap LoadedImage = new System.Drawing.Bitmap(TempFileName))
            {
                TargetPicture.Image = new System.Drawing.Bitmap(LoadedImage);
            }
            BaseFileStream.Close();

            return true;
        }

        // -----------------------------------------------------------------------------------
        //  CreateMJpegHead
        // -----------------------------------------------------------------------------------
        // Create an avi file header to create an avi file that can store jpeg moving images
        private static void CreateMJpegHead(string SaveFilename, long FramesPerSecond, long FrameWidth, long FrameHeight)
        {
            byte[] Dummy;
            System.Text.ASCIIEncoding NewEncoding = new System.Text.ASCIIEncoding();
            // This is called only when the file does not exist yet, so OpenOrCreate always starts
            // from an empty file here.
            FileStream NewFile = File.Open(SaveFilename, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            Dummy = NewEncoding.GetBytes("RIFF");  // RIFF Bytes 001-008 'RIFF'
            NewFile.Write(Dummy, 0, Dummy.Length);
            Dummy = NewEncoding.GetBytes("AVI ");   // Bytes 009-012 'AVI'
            PutData(NewFile, Dummy, 8);
            Dummy = NewEncoding.GetBytes("LIST");   // Bytes 013-016 'LIST'
            PutData(NewFile, Dummy, 12);

            // hdrl LIST size: data starts at 20, and 20 + 228 = 248, where "JUNK" begins.
            WriteInteger(NewFile, 228, 16);         // 017-020  LIST-228 bytes, 2,548 remaining avi header +data in junk

            // Start HDRL

            Dummy = NewEncoding.GetBytes("hdrl");  // 021-024    HDRL
            PutData(NewFile, Dummy, 20);
            Dummy = NewEncoding.GetBytes("avih");  // 025-028    avih
            PutData(NewFile, Dummy, 24);
            // avih size: data starts at 32, and 32 + 56 = 88, where the strl LIST begins.
            WriteInteger(NewFile, 56, 28);     // 029-032    56
            WriteInteger(NewFile, 1000000 / FramesPerSecond, 32);     // 033-036    16700
            WriteInteger(NewFile, 10000000, 36);   // 037-040    160000 
            WriteInteger(NewFile, 0, 40);    // 041-044    0
            WriteInteger(NewFile, 65552, 44);    // 045-048    65,552   Capabilities, must have dwFlags = AVIF_HASINDEX (0x00000010)
            WriteInteger(NewFile, 0, 52);    // 049-052    00000000
            WriteInteger(NewFile, 1, 56);    // 053-056    0000001
            WriteInteger(NewFile, 0, 60);    // 057-060    00000000
            WriteInteger(NewFile, FrameWidth, 64);   // 061-064    00000004 frame width
            WriteInteger(NewFile, FrameHeight, 68);   // 065-068    00000003 frame height	
            WriteInteger(NewFile, 0, 72);     //069-072    00000000
            WriteInteger(NewFile, 0, 76);     //073-076    00000000
            WriteInteger(NewFile, 0, 80);     //077-080    00000000
            WriteInteger(NewFile, 0, 84);     //081-084    00000000
            Dummy = NewEncoding.GetBytes("LIST");  // 085-088    100 5STRL
            PutData(NewFile, Dummy, 88);
            // strl LIST size: 96 + 152 = 248, matching the end of hdrl.
            WriteInteger(NewFile, 152, 92);     //089-092    152   Frame list length
            Dummy = NewEncoding.GetBytes("strl");  // 093-096    500 7STRL
            PutData(NewFile, Dummy, 96);
            Dummy = NewEncoding.GetBytes("strh");  // 097-100    500 8  STRH
            PutData(NewFile, Dummy, 100);
            // strh size: 108 + 64 = 172, where "strf" begins.
            WriteInteger(NewFile, 64, 104);    //101-104    64 : Steam Header Length

            // Stream Header

            Dummy = NewEncoding.GetBytes("vids");    //105 - 108        vids     Stream type
            PutData(NewFile, Dummy, 108);
            Dummy = NewEncoding.GetBytes("MJPG");    //109-112        MJPG    Format
            PutData(NewFile, Dummy, 112);
            WriteInteger(NewFile, 0, 116);      //113  -116        00000000 Flags 0x00000001 = AVISF_DISABLED - This stream should not be enabled by default. 
            //                                                  0x00010000 = AVISF_VIDEO_PALCHANGES - Indicates this stream contains palette
            //                                                               changes. This flag warns the playback software that it will need to animate the palette. 
            WriteInteger(NewFile, 0, 120);      //117-120        00000000 Priority
            WriteInteger(NewFile, 0, 124);      //121-124        00000000 Initial Frames
            WriteInteger(NewFile, 1000000 / FramesPerSecond, 128); //125-128   16700 0.0000167 Microseconds per frame sizeof the samples in milliseconds
            WriteInteger(NewFile, 1000000, 132);    //129-132        010000 Time Scale 0.000001 - microsends per unit time
            WriteInteger(NewFile, 0, 136);      //133-136        00000000 Start
            WriteInteger(NewFile, 0, 140);      //137-140        00000000 Length     Note: no data, so Frame List Length = 0
            WriteInteger(NewFile, 0, 144);      //141-144        00000000 Sugg Buffer Size
            // WriteInteger keeps only the low 4 bytes, so this writes FF FF FF FF. Read back
            // through ReadinLong, it would be -1.
            WriteInteger(NewFile, 4294967295, 148);//145-148     -0001 Quality
            WriteInteger(NewFile, 0, 152);      //149-152        0000000 Sample Size
            WriteInteger(NewFile, 0, 156);      //153-156        00000000 Left
            WriteInteger(NewFile, 0, 160);      //157-160        00000000 Top
            WriteInteger(NewFile, 0, 164);      //161-164        00000001 Right
            WriteInteger(NewFile, 0, 168);      //165-168        00000005 Bottom

            // end of Stream Header

            Dummy = NewEncoding.GetBytes("strf");    // 169-172    00000005 6 Stream Format

            PutData(NewFile, Dummy, 172);
            // strf size: 180 + 68 = 248, the end of the stream list.
            WriteInteger(NewFile, 68, 176);     //173-176  68  : is the size of the BITMAPINFO structure
            WriteInteger(NewFile, 68, 180);     //177-180    0000000 7
            WriteInteger(NewFile, FrameWidth, 184);    //181-184    0000000 8   Frame Width
            WriteInteger(NewFile, FrameHeight, 188);    //185-188    0000000 9  Frame Height
            WriteInteger(NewFile, 1572865, 192);//189-192    103752 10193  1572865: The most significant 2 bytes is
                                                //                                    the number of planes for this bitmap (which must be 1). 
                                                //                                    The least significant 2-bytes (64-03) specifies 
                                                //                                    the number of bits per pixel for this bitmap, 
                                                //                                    which can be 1, 4, 8 or 24 
            Dummy = NewEncoding.GetBytes("MJPG"); // 194-205 MJPG 11196

            PutData(NewFile, Dummy, 196);
            WriteInteger(NewFile, FrameWidth * FrameHeight, 200);  //197-200 0000000 12 Image Size

            // end STRL

            WriteInteger(NewFile, 44, 220);    //201-204    115442 17218 Number of colors

            WriteInteger(NewFile, 24, 224);    // bytes 205-208 are the important ones (24 bits)
            WriteInteger(NewFile, 0, 228);     //212 is 0 - number of used colors, 0 = maximum
            WriteInteger(NewFile, 2, 232);     //216 is 2 - number of important colors 0 = all
            WriteInteger(NewFile, 8, 236);     // 220 - probably important to set greyscale correctly
            WriteInteger(NewFile, 2, 240);
            WriteInteger(NewFile, 1, 244);

            Dummy = NewEncoding.GetBytes("JUNK");    // 13 JUNK
            PutData(NewFile, Dummy, 248);

            // leave a 2556 byte gap in offsets to make reading movi faster

            // Bespoke creator message

            Dummy = NewEncoding.GetBytes("Animation Created on Sample Studio Software written by Alex Sample.   See www.samplestudio.example");
            PutData(NewFile, Dummy, 256);
            // JUNK size: data starts at 256, and 256 + 2292 = 2548, where the movi LIST header
            // starts. The creator text must stay shorter than this.
            WriteInteger(NewFile, 2292, 252);

            // reset pointers

            Dummy = NewEncoding.GetBytes("LIST");    // 2549 - 2552    LIST : Must be length of file - 8   for File = Len datablock + 2556 - 8
            // The size field at 2552 is left unset here. AppendMJpeg writes it after each frame.
            PutData(NewFile, Dummy, 2548);
            Dummy = NewEncoding.GetBytes("movi");    // 2553 - 2556    movi : This should be changed when frame added to file   
            // Writing "movi" at 2556 makes a new file exactly 2560 bytes long, with no frames.
            PutData(NewFile, Dummy, 2556);
            NewFile.Close();

        }

        // -----------------------------------------------------------------------------------
        //  Helper functions
        // -----------------------------------------------------------------------------------

        private static void PutData(FileStream TargetStream, byte[] ByteArray, long Position)
        {
            TargetStream.Seek(Position, SeekOrigin.Begin);
            TargetStream.Write(ByteArray, 0, ByteArray.Length);
        }

        private static void WriteInteger(FileStream TargetStream, long IntegerData, long Position)
        {
            // Only the low 4 bytes of the little-endian long are written. Values of 2^32 and above
            // lose their upper bits.
            byte[] ByteArray = BitConverter.GetBytes(IntegerData);
            TargetStream.Seek(Position, SeekOrigin.Begin);
            TargetStream.WriteByte(ByteArray[0]);
            TargetStream.WriteByte(ByteArray[1]);
            TargetStream.WriteByte(ByteArray[2]);
            TargetStream.WriteByte(ByteArray[3]);
        }

        private static long ReadinLong(FileStream TargetStream, long Position)
        {
            byte[] LongBuffer = new byte[4];
            TargetStream.Seek(Position, SeekOrigin.Begin);
            TargetStream.Read(LongBuffer, 0, 4);
            // This reads the 4 bytes as signed, so stored values above 2^31 - 1 come back
            // negative.
            return (BitConverter.ToInt32(LongBuffer, 0));
        }

        private static string ReadinString(FileStream TargetStream, long Position)
        {
            // works on ascii sting files only

            byte[] StringBuffer = new byte[4];
            TargetStream.Seek(Position, SeekOrigin.Begin);
            // This always reads 4 bytes, the length of every RIFF tag compared here.
            TargetStream.Read(StringBuffer, 0, 4);
            return (System.Text.Encoding.ASCII.GetString(StringBuffer));
        }

        private static void GetJpgFrame(string SourceJpegFileName, out long lngSize1, ref byte[] RawJpgData1)
        {
            // Assume jpeg is correct quality!
            FileStream RawFile = File.OpenRead(SourceJpegFileName);
            FileInfo Source_file_info = new FileInfo(SourceJpegFileName);
            long lngFileLength = Source_file_info.Length;

            // initialise arrays

          
            Array.Resize(ref RawJpgData1, Convert.ToInt32(lngFileLength));

            RawFile.Seek(0, SeekOrigin.Begin);
            // Convert.ToInt32 throws for files of 2^31 bytes or more. Such files are already
            // refused by the size check before this is reached.
            RawFile.Read(RawJpgData1, 0, Convert.ToInt32(lngFileLength));
            lngSize1 = lngFileLength;
            RawFile.Close();
        }


        private static void GetBytes(FileStream SourceFileStream, long Position, ref byte[] TargetArray, long NumBytes)
        {

            // The buffer is resized to NumBytes. Every caller passes 1, and each pass reads the
            // single byte at Position.
            Array.Resize(ref TargetArray, Convert.ToInt32(NumBytes));

            // read byte by byte in this transfer

            for (long LoopNo = Position; LoopNo < Position + NumBytes; LoopNo++)
            {
                SourceFileStream.Seek(Position, SeekOrigin.Begin);
                SourceFileStream.Read(TargetArray, 0, 1);
                
            }
        }

        private static void PutBytes(FileStream TargetFileStream, long Position, ref byte[] SourceArray, long NumBytes)
        {
            long SlotCounter;

            // -99999 is a marker meaning append at the current end of the stream, not a real
            // position.
            if (Position == -99999)
            {
                TargetFileStream.Seek(0, SeekOrigin.End);
            }
            else
            {
                TargetFileStream.Seek(Position, SeekOrigin.Begin);
            }

            for (SlotCounter = 0; SlotCounter < NumBytes; SlotCounter++)
            {
                TargetFileStream.WriteByte(SourceArray[SlotCounter]);

            }

        }

        public static System.Drawing.Image byteArrayToImage(byte[] byteArrayIn)
        {

            // The stream is left open, because Image.FromStream needs it for as long as the image
            // is in use.
            MemoryStream ms = new MemoryStream(byteArrayIn);
            System.Drawing.Image returnImage = System.Drawing.Image.FromStream(ms);
            return returnImage;
        }


    }
}
