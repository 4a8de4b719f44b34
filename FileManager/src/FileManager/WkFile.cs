/*
 * Reads and writes a container file made of a 25-byte header, then a gzip-compressed XML settings
 * block, then optional sound bytes and optional PNG background bytes. MakeFile serializes an
 * AnimeInfo through XMLWriter.WriteWkInfo, stores block offsets and lengths in the instance fields
 * and writes the header and body. ReadFile parses the header back into those same fields and
 * checks the lengths against the file size. It then decompresses the XML into the AnimeInfo via
 * XMLParser, loads the motion and adorn files that the XML names, and extracts the sound and
 * background blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Info;
using System.IO;
using System.IO.Compression;
using System.Drawing;
using System.Drawing.Imaging;
using Util;

namespace FileManager
{
    public class WkFile
    {
        /// <summary>
        /// Format marker written as the first header byte; ReadFile rejects any file whose first
        /// byte differs.
        /// </summary>
        public const Byte header          = 4;
        /// <summary>
        /// One marker byte plus six Int32 fields of four bytes each: 1 + 6 * 4 = 25.
        /// </summary>
        public const int HEADER_LENGTH    = 25;

        /// <summary>
        /// Header fields, stored in this order after the marker byte; positions are byte offsets
        /// from the start of the file.
        /// </summary>
        public int configPos;
        public int configLength;
        public int soundPos;
        public int soundLength;
        public int bgPos;
        public int bgLength;
        public byte[] sound;

        /// <summary>
        /// Reads the marker and six little-endian Int32 values in the same order GetHeaderBytes
        /// writes them; on a marker mismatch it returns false before touching any field.
        /// </summary>
        private bool SetHeaderData(byte[] src){
            BinaryReader reader = new BinaryReader(new MemoryStream(src));
            if(header != reader.ReadByte()){
                return false;
            }

            this.configPos = reader.ReadInt32();
            this.configLength = reader.ReadInt32();
            this.soundPos   = reader.ReadInt32();
            this.soundLength = reader.ReadInt32();
            this.bgPos  = reader.ReadInt32();
            this.bgLength = reader.ReadInt32();
            return true;
        }

        /// <summary>
        /// After the header, the blocks are read one after another from the stream rather than by
        /// seeking to the stored positions, so this relies on MakeFile's layout of config, then
        /// sound, then background, with no gaps.
        /// </summary>
        public bool ReadFile(AnimeInfo info){
			FileStream reader = null;
            try{
                reader = new FileStream(info.path, FileMode.Open, FileAccess.Read);
                byte[] buffer = new byte[HEADER_LENGTH];
                reader.Read(buffer, 0, HEADER_LENGTH);
                bool result = SetHeaderData(buffer);
                if(!result){
                    return false;
                }

                // The sum is taken as long so large lengths cannot wrap around int; for example,
                // lengths 100, 200 and 300 require a file of at least 25 + 600 = 625 bytes.
                if(configLength < 0 || soundLength < 0 || bgLength < 0
                    || (long)HEADER_LENGTH + configLength + soundLength + bgLength > reader.Length){
                    return false;
                }

                buffer = new byte[configLength];
                reader.Read(buffer, 0, configLength);
                MemoryStream xml = new MemoryStream();
                using(GZipStream gzipStream = new GZipStream(new MemoryStream(buffer), CompressionMode.Decompress)){
                    gzipStream.CopyTo(xml);
                }
                // The parsed motion and adorn entries in info are what the reads below depend on.
                XMLParser.LoadWkInfo(info, xml.ToArray(), (int)xml.Length);

                
                // 読み込んだ設定要素に該当するファイルを読み込む

                MotionFile motionFile = new MotionFile();
                result = motionFile.ReadFile(info.motion);
                if(!result){
                    return false;
                }

				AdornFile adornFile;
                // An empty adorn id means no adorn file is loaded.
                if(!"".Equals(info.adorn.id)) {
                   adornFile = new AdornFile();
                    result = adornFile.ReadFile(info.adorn);
                    if (!result)
                    {
                        return false;
                    }
                }

                if(soundLength != 0){
                    byte[] soundBuf = new byte[soundLength];
                    reader.Read(soundBuf, 0, soundLength);
                    // The temp name uses a day-hour-minute-second stamp, so two loads within the
                    // same second produce the same path.
                    string soundPath = Config.GetConfig().TempPath + DateTime.Now.ToString("ddHHmmss") + Constants.SOUND_FILE;
                    result = UtilFunc.SaveDataToFile(soundBuf,soundPath);
                    if (!result)
                    {
                        return false;
                    }
                    info.sound.path = soundPath;
                }


                // Whether a background block is present is decided by the exist flag from the
                // parsed XML, not by bgLength; the image is copied into a new Bitmap so it
                // survives the disposal of the stream.
                if(XMLWriter.EXIST_YES.Equals(info.bgImage.exist)){
                    byte[] bgBuf = new byte[bgLength];
                    reader.Read(bgBuf, 0, bgLength);
                    using(Image image = Image.FromStream(new MemoryStream(bgBuf))){
                        info.bgImage.image = new Bitmap(image);
                    }
                }

            } catch(IOException) {
                // Only IOException becomes false; other exception types, such as ArgumentException
                // from Image.FromStream, reach the caller.
                return false;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Produces exactly HEADER_LENGTH bytes, which MakeFile writes in full ahead of the body.
        /// </summary>
        private byte[] GetHeaderBytes(){
            MemoryStream stream = new MemoryStream(HEADER_LENGTH);
            BinaryWriter writer = new BinaryWriter(stream);

            writer.Write(header);
            writer.Write(this.configPos);
            writer.Write(this.configLength);
            writer.Write(this.soundPos);
            writer.Write(this.soundLength);
            writer.Write(this.bgPos);
            writer.Write(this.bgLength);

            return stream.ToArray();
        }

        public bool MakeFile(AnimeInfo info, String wkPath)
        {
            FileStream soundReader = null;
			FileStream writer = null;
			try {
			    MemoryStream bodyStream = new MemoryStream();
                // leaveOpen is true so that closing the gzip stream flushes its final block
                // without closing bodyStream; the Close must come before reading
                // bodyStream.Length, or configLength would miss the trailing compressed bytes.
                GZipStream gzipStream = new GZipStream(bodyStream, CompressionMode.Compress, true);

                // 各設定ファイルのデータを取得する

                XMLWriter.WriteWkInfo(info,gzipStream);
                // gzip圧縮が完了
                gzipStream.Close();

                this.configPos = HEADER_LENGTH;
                this.configLength = (int)bodyStream.Length;
                // For example, a 400-byte compressed config block puts the sound block at 25 + 400
                // = 425.
                this.soundPos = configPos + configLength;

                if(XMLWriter.EXIST_YES.Equals(info.sound.exist)) {
                    FileInfo fileInfo = new FileInfo(info.sound.path);
                    // The sound is read from a copy beside the source with ".mp3" appended; any
                    // existing copy is overwritten and the copy is left on disk.
                    string copyFile = fileInfo.FullName + ".mp3";
                    fileInfo.CopyTo(copyFile, true);

                    soundReader = new FileStream(copyFile, FileMode.Open, FileAccess.Read);
                    this.soundLength = (int)soundReader.Length;
                    byte[] buffer = new byte[this.soundLength];
                    soundReader.Read(buffer,0, this.soundLength);
                    bodyStream.Write(buffer,0,this.soundLength);
                }

                this.bgPos = soundPos + soundLength;

                if(info.bgImage.image != null) {
                    MemoryStream imageStream = new MemoryStream();
                    // The background is re-encoded as PNG whatever its original format.
                    info.bgImage.image.Save(imageStream, System.Drawing.Imaging.ImageFormat.Png);
                    imageStream.WriteTo(bodyStream);
                    this.bgLength = (int)imageStream.Length;
                }

                // FileMode.Create truncates any existing file at wkPath; the whole body is already
                // in memory, so the file is written only after every block has been produced.
                writer = new FileStream(wkPath, FileMode.Create);

                // 全体ストリーム作成
                writer.Write(GetHeaderBytes(),0, HEADER_LENGTH);
                bodyStream.WriteTo(writer);
                bodyStream.Close();

            } catch(IOException){
            	return false;
			} finally {
				if(soundReader != null) {
					soundReader.Close();
				}

				if(writer != null) {
					writer.Close();
				}
            }
			return true;
		}


    }
}
