/*
 * Reads a motion file into a MotionInfo and writes one back; the file is a 17-byte header holding
 * a one-byte type ID and four Int32 fields, followed by gzip-compressed XML config and a raw body.
 * ReadStream works on any stream, so ReadFile uses it for standalone files and AvaFile uses it for
 * the motion section embedded in its packages. The raw header, config and body bytes are kept in
 * the MotionInfo so that WriteStream can re-emit the section byte for byte.
 */
using System.IO;
using System.IO.Compression;
using Util;
using Info;

namespace FileManager
{
	/// <summary>
	/// ゲームモーションファイルを保存、読み込み
	/// </summary>
	public class MotionFile
	{
		/// <summary>
		/// ファイル開始ID
		/// </summary>
		public const byte header = 1;
		/// <summary>
		///  ファイルヘッダ長
		/// </summary>
		public const int HEADER_LENGTH = 17;

		/// <summary>
		/// config情報の位置（便利用）
		/// </summary>
		public int configPos;
		/// <summary>
		/// config情報の長さ（便利用）
		/// </summary>
		public int configLength;
		/// <summary>
		/// テンプレート位置（便利用）
		/// </summary>
		public int templatePos;
		/// <summary>
		/// テンプレートの長さ（便利用）
		/// </summary>
		public int templateLength;

		/// <summary>
		/// fileHeaderデータを設定
		/// </summary>
		/// <param name="src">src</param>
		/// <returns>successfully</returns>
		private bool SetHeaderData(byte[] src)
		{
			BinaryReader br = new BinaryReader(new MemoryStream(src));
			if(header != br.ReadByte())
			{
				return false;
			}
			configPos = br.ReadInt32();
			configLength = br.ReadInt32();
			templatePos = br.ReadInt32();
			templateLength = br.ReadInt32();
			return true;
		}

		/// <summary>
		/// streamからmotionInfoを読み込む
		/// </summary>
		/// <param name="stream">ファイルストリーム</param>
		/// <param name="info">motionInfo</param>
		/// <returns>successfully</returns>
		public bool ReadStream(Stream stream , MotionInfo info)
		{
			//fileheader情報
			info.header = new byte[HEADER_LENGTH];
			// Every read checks the count it returns, so a short read yields false rather than
			// leaving a partly filled array in use.
			if(stream.Read(info.header , 0 , HEADER_LENGTH) != HEADER_LENGTH)
			{
				return false;
			}
			bool success = SetHeaderData(info.header);
			if(!success)
			{
				return false;
			}

			//設定情報
			info.config = new byte[configLength];
			if(stream.Read(info.config , 0 , configLength) != configLength)
			{
				return false;
			}
			//configFileを解凍
			MemoryStream xml = new MemoryStream();
			// Sections are read back to back, and the stored positions are parsed but never used
			// to seek, so the config must directly follow the header and the body must directly
			// follow the config.
			using(GZipStream gzs = new GZipStream(new MemoryStream(info.config) , CompressionMode.Decompress))
			{
				gzs.CopyTo(xml);
			}
			//xml
			XMLParser.LoadMotionInfo(info , xml.ToArray() , (int)xml.Length);

			//テンプレート
			info.buffer = new byte[templateLength];
			// The body is kept as raw bytes; it is not interpreted here.
			if(stream.Read(info.buffer , 0 , templateLength) != templateLength)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// ゲームモーションファイルを読み込む
		/// </summary>
		/// <param name="info">エディタの情報</param>
		/// <returns>successfully</returns>
		public bool ReadFile(MotionInfo info)
		{
			FileStream fs = null;
			try
			{
				fs = new FileStream(info.path , FileMode.Open , FileAccess.Read);
				return ReadStream(fs , info);
			}
			catch(IOException)
			{
				return false;
			}
			finally
			{
				if(fs != null)
				{
					fs.Close();
				}
			}
		}

		/// <summary>
		/// streamに保存
		/// </summary>
		/// <param name="stream">ファイルストリーム</param>
		/// <param name="info">エディタの情報</param>
		public void WriteStream(Stream stream,MotionInfo info)
		{
			// Writes header, config and body in the order ReadStream expects, without
			// recompressing anything; all three arrays must already be set, as they are after
			// ReadStream.
			stream.Write(info.header, 0, info.header.Length);
			stream.Write(info.config, 0, info.config.Length);
			stream.Write(info.buffer, 0, info.buffer.Length);
		}
	}
}
