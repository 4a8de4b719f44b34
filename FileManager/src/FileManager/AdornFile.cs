/*
 * Reads a file made of a one-byte type ID, four little-endian Int32 header fields, a config
 * section and then an image section into an AdornInfo. ReadFile opens the path and passes the
 * stream to ReadStream, which AvaFile also calls on the A/B section embedded in its own file.
 * SetHeaderData fills the four position and length fields that ReadStream depends on, and
 * ReadStream reassembles header, config and image into info.buffer, which AvaFile later embeds
 * unchanged.
 */
using System;
using System.IO;
using System.Drawing;
using Info;

namespace FileManager
{
	/// <summary>
	/// A/Bファイルを保存、読み込み
	/// </summary>
	public class AdornFile
	{
		/// <summary>
		/// ファイル開始ID
		/// </summary>
		public const byte header = 2;
		/// <summary>
		/// ファイルheader長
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
		/// fileHeaderを設定（内部用）
		/// </summary>
		/// <param name="src">src</param>
		/// <returns>successfully</returns>
		private bool SetHeaderData(byte[] src)
		{
			// The 17 header bytes are 1 ID byte plus four 4-byte integers; a wrong first byte
			// returns false before any field is assigned.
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
		/// streamからAdornInfoを読み込む
		/// </summary>
		/// <param name="stream">ファイルストリーム</param>
		/// <param name="info">AdornInfo</param>
		/// <returns>successfully</returns>
		public bool ReadStream(Stream stream , AdornInfo info)
		{
			//fileheader情報
			byte[] header = new byte[HEADER_LENGTH];
			stream.Read(header , 0 , HEADER_LENGTH);
			bool success = SetHeaderData(header);
			// The sum is done in long so that large lengths cannot wrap around int; only the total
			// size is checked, and the sections are then read back to back without seeking to the
			// stored positions.
			if(!success || (long)HEADER_LENGTH + configLength + templateLength > stream.Length)
			{
				return false;
			}
			//設定情報
			byte[] config = new byte[configLength];
			stream.Read(config , 0 , configLength);
			//テンプレート
			byte[] template = new byte[templateLength];
			stream.Read(template , 0 , templateLength);
			using(Image image = Image.FromStream(new MemoryStream(template)))
			{
				// The decoded image is copied into a new Bitmap, so info.image stays usable after
				// the stream-backed Image is disposed.
				info.image = new Bitmap(image);
			}

			//buffer構成
			info.buffer = new byte[HEADER_LENGTH + configLength + templateLength];
			//ヘッダー組み込む
			Array.Copy(header , 0 , info.buffer , 0 , HEADER_LENGTH);
			//設定情報組み込む
			Array.Copy(config , 0 , info.buffer , configPos - 1 , configLength);
			//テンプレートを組み込む
			Array.Copy(template , 0 , info.buffer , templatePos - 1 , templateLength);

			return true;
		}

		/// <summary>
		/// A/Bファイルを読み込む
		/// </summary>
		/// <param name="info">エディタの情報</param>
		/// <returns>successfully</returns>
		public bool ReadFile(AdornInfo info)
		{
			FileStream fs = null;
			try
			{
				fs = new FileStream(info.path , FileMode.Open , FileAccess.Read);

				// An IOException from opening or reading yields false, and the finally block
				// closes the stream whether ReadStream succeeds, fails or throws.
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
	}
}
