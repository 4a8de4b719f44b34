/*
 * Packs an animation into one file and reads it back: a 57-byte header holding a one-byte type ID
 * and seven Int32 position/length pairs, followed by gzip-compressed XML config, an embedded
 * motion file, optional face and background PNGs, optional sound bytes, an optional embedded A/B
 * file and a preview PNG. MakeFile fills the instance's position and length fields while appending
 * sections to a memory stream, then writes the header from those fields ahead of the payload.
 * ReadFile parses the header, decompresses the XML and hands it to XMLParser, then reads the
 * remaining sections strictly in file order, letting the parsed XML decide which optional sections
 * are present.
 */
using System.IO;
using System.IO.Compression;
using System;
using System.Drawing;
using Util;
using Info;

namespace FileManager
{
	/// <summary>
	/// AVAファイルを保存、読み込み
	/// </summary>
	public class AvaFile
	{
		/// <summary>
		/// ファイル開始ID
		/// </summary>
		public const byte header = 3;
		/// <summary>
		/// ファイルheader長
		/// </summary>
		public const int HEADER_LENGTH = 57;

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
		/// 表情位置（便利用）
		/// </summary>
		public int facePos;
		/// <summary>
		/// 表情長さ（便利用）
		/// </summary>
		public int faceLength;
		/// <summary>
		/// 背景画像位置（便利用）
		/// </summary>
		public int bgPos;
		/// <summary>
		/// 背景画像長さ（便利用）
		/// </summary>
		public int bgLength;
		/// <summary>
		/// 音声位置（便利用）
		/// </summary>
		public int soundPos;
		/// <summary>
		/// 音声長さ（便利用）
		/// </summary>
		public int soundLength;
		/// <summary>
		/// A/B位置（便利用）
		/// </summary>
		public int adornPos;
		/// <summary>
		/// A/B長さ（便利用）
		/// </summary>
		public int adornLength;
		/// <summary>
		/// preview位置（便利用）
		/// </summary>
		public int previewPos;
		/// <summary>
		/// preview長さ（便利用）
		/// </summary>
		public int previewLength;

		/// <summary>
		/// fileHeaderを設定（内部用）
		/// </summary>
		/// <param name="src">src</param>
		/// <returns>successfully</returns>
		private bool SetHeaderData(byte[] src)
		{
			// The layout is fixed at 1 + 14 × 4 = 57 bytes and must match the write order in
			// GetHeaderBytes; a wrong first byte returns false before any field is assigned.
			BinaryReader br = new BinaryReader(new MemoryStream(src));
			if(header != br.ReadByte())
			{
				return false;
			}
			configPos = br.ReadInt32();
			configLength = br.ReadInt32();
			templatePos = br.ReadInt32();
			templateLength = br.ReadInt32();
			facePos = br.ReadInt32();
			faceLength = br.ReadInt32();
			bgPos = br.ReadInt32();
			bgLength = br.ReadInt32();
			soundPos = br.ReadInt32();
			soundLength = br.ReadInt32();
			adornPos = br.ReadInt32();
			adornLength = br.ReadInt32();
			previewPos = br.ReadInt32();
			previewLength = br.ReadInt32();
			return true;
		}

		/// <summary>
		/// fileHeaderを取得
		/// </summary>
		/// <returns>fileheader</returns>
		private byte[] GetHeaderBytes()
		{
			// Fields go out in exactly the order SetHeaderData reads them, each Int32 as 4
			// little-endian bytes, giving HEADER_LENGTH bytes in total.
			MemoryStream ms = new MemoryStream(HEADER_LENGTH);
			BinaryWriter bw = new BinaryWriter(ms);
			bw.Write(header);
			bw.Write(configPos);
			bw.Write(configLength);
			bw.Write(templatePos);
			bw.Write(templateLength);
			bw.Write(facePos);
			bw.Write(faceLength);
			bw.Write(bgPos);
			bw.Write(bgLength);
			bw.Write(soundPos);
			bw.Write(soundLength);
			bw.Write(adornPos);
			bw.Write(adornLength);
			bw.Write(previewPos);
			bw.Write(previewLength);
			return ms.ToArray();
		}

		/// <summary>
		/// AVAファイルを読み込む
		/// </summary>
		/// <param name="info">エディタの情報</param>
		/// <returns>looad successfully</returns>
		public bool ReadFile(AnimeInfo info)
		{
			FileStream fs = null;
			try
			{
				fs = new FileStream(info.path , FileMode.Open , FileAccess.Read);

				//fileheader情報
				byte[] header = new byte[HEADER_LENGTH];
				fs.Read(header , 0 , HEADER_LENGTH);
				bool success = SetHeaderData(header);
				// The preview length is not part of this sum; it is computed in long so the int
				// lengths cannot overflow, and only the total file size is compared.
				if(!success || (long)HEADER_LENGTH + configLength + templateLength + faceLength + bgLength + soundLength + adornLength > fs.Length)
				{
					return false;
				}
				//設定情報
				header = new byte[configLength];
				fs.Read(header , 0 , configLength);
				//configFileを解凍
				MemoryStream xml = new MemoryStream();
				using(GZipStream gzs = new GZipStream(new MemoryStream(header) , CompressionMode.Decompress , true))
				{
					gzs.CopyTo(xml);
				}
				//configを読み込む
				XMLParser.LoadAvaInfo(info , xml.ToArray() , (int)xml.Length);
				//モーション情報
				MotionFile motion = new MotionFile();
				// The XML has to be parsed before the following sections, because the face,
				// background and A/B checks below test values that LoadAvaInfo has just set in
				// info.
				byte[] data = new byte[templateLength];
				fs.Read(data , 0 , templateLength);
				MemoryStream ms = new MemoryStream(data);
				// The motion section is read through its own memory stream; MotionFile keeps its
				// raw header, config and body in info.motion so that MakeFile can write them back
				// unchanged.
				success = motion.ReadStream(ms , info.motion);
				if(!success)
				{
					return false;
				}
				#region 表情を読み込む
				// LoadAvaInfo sets face.id to "1" when the XML marks a face, so a non-empty id
				// means face bytes follow; otherwise nothing is consumed and the next read starts
				// where the face would have been.
				if(!"".Equals(info.face.id))
				{
					byte[] faceData = new byte[faceLength];
					fs.Read(faceData , 0 , faceLength);
					using(Image image = Image.FromStream(new MemoryStream(faceData)))
					{
						info.face.image = new Bitmap(image);
					}
				}
				#endregion

				#region 背景画像を読み込む
				// Presence is taken from the XML exist flag, not from bgLength.
				if(XMLWriter.EXIST_YES.Equals(info.bgImage.exist))
				{
					byte[] bgImageData = new byte[bgLength];
					fs.Read(bgImageData , 0 , bgLength);
					using(Image image = Image.FromStream(new MemoryStream(bgImageData)))
					{
						info.bgImage.image = new Bitmap(image);
					}
				}
				#endregion

				#region 音声情報を読み込む
				// Sound presence comes from the header length instead; the bytes are saved to a
				// temp file whose name uses the day and time down to the second, and only that
				// path is kept in info.sound.
				if(soundLength != 0)
				{
					byte[] soundData = new byte[soundLength];
					fs.Read(soundData , 0 , soundLength);
					string path = Config.GetConfig().TempPath + DateTime.Now.ToString("ddHHmmss") + Constants.SOUND_FILE;
					success = UtilFunc.SaveDataToFile(soundData , path);
					if(!success)
					{
						return false;
					}
					info.sound.path = path;
				}
				#endregion

				#region A/Bを読み込む
				// As with the face, LoadAvaInfo sets adorn.id to "1" when the XML marks an A/B
				// section.
				if(!"".Equals(info.adorn.id))
				{
					var adorn = new AdornFile();
					byte[] adornData = new byte[adornLength];
					fs.Read(adornData , 0 , adornLength);
					MemoryStream adornms = new MemoryStream(adornData);
					success = adorn.ReadStream(adornms , info.adorn);
					if(!success)
					{
						return false;
					}
				}
				#endregion

				return true;
			}
			catch(IOException)
			{
				// Only IOException becomes false; XML, number-format and image-decoding exceptions
				// reach the caller.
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
		/// avaファイルを生成
		/// </summary>
		/// <param name="info">アバラータファイル情報</param>
		/// <param name="avaPath">バスファイル</param>
		/// <param name="preview">プレビューファイル</param>
		/// <returns>make成功結かを返す</returns>
		public bool MakeFile(AnimeInfo info , string avaPath , Bitmap preview)
		{
			FileStream fs = null;
			FileStream fsava = null;
			try
			{
				//tempストリーム
				MemoryStream ms = new MemoryStream();

				#region xmlを圧縮して、streamに入る
				// leaveOpen is true and the GZipStream is closed before ms is measured, so all
				// compressed bytes are flushed into ms while ms stays writable for the later
				// sections.
				GZipStream gzs = new GZipStream(ms , CompressionMode.Compress , true);
				XMLWriter.WriteAvaInfo(info , gzs);
				gzs.Close();
				// Positions are offsets in the final file: config starts right after the 57-byte
				// header, and each later position is the previous position plus its length, e.g. a
				// 100-byte config gives templatePos 157.
				configPos = HEADER_LENGTH;
				configLength = (int)ms.Length;
				#endregion

				#region モーションファイルを圧縮して、streamに入る
				templatePos = configPos + configLength;
				// This must equal the byte count WriteStream emits on the next lines, since it
				// writes exactly these three arrays.
				templateLength = info.motion.header.Length + info.motion.config.Length + info.motion.buffer.Length;
				MotionFile motionFile = new MotionFile();
				motionFile.WriteStream(ms , info.motion);
				#endregion

				#region 表情を入る
				// When a section is skipped, its length field keeps its current value, which is
				// zero on a fresh instance, so the next position equals this one.
				facePos = templatePos + templateLength;
				if(!"".Equals(info.face.id))
				{
					MemoryStream faceMs = new MemoryStream();
					info.face.image.Save(faceMs, System.Drawing.Imaging.ImageFormat.Png);
					faceMs.WriteTo(ms);
					faceLength = (int)faceMs.Length;
				}
				#endregion

				#region 背景画像を入る
				bgPos = facePos + faceLength;
				// Written whenever an image is loaded, whereas ReadFile reads this section only
				// when the XML exist flag equals EXIST_YES.
				if(info.bgImage.image != null)
				{
					MemoryStream bgMs = new MemoryStream();
					info.bgImage.image.Save(bgMs , System.Drawing.Imaging.ImageFormat.Png);
					bgMs.WriteTo(ms);
					bgLength = (int)bgMs.Length;
				}
				#endregion

				#region 音声を入る
				//音声
				soundPos = bgPos + bgLength;
				// The sound file is first copied next to itself with an .mp3 suffix, overwriting
				// any earlier copy, and the copy's bytes are embedded; fs stays open until the
				// finally block closes it.
				if(XMLWriter.EXIST_YES.Equals(info.sound.exist))
				{
					FileInfo fi = new FileInfo(info.sound.path);
					string sndName = fi.FullName + ".mp3";
					fi.CopyTo(sndName , true);
					fs = new FileStream(sndName , FileMode.Open , FileAccess.Read);
					soundLength = (int)fs.Length;
					byte[] sndData = new byte[soundLength];
					fs.Read(sndData , 0 , soundLength);
					ms.Write(sndData , 0 , soundLength);
				}
				#endregion

				#region A/Bを入る
				adornPos = soundPos + soundLength;
				if(!"".Equals(info.adorn.id))
				{
					adornLength = info.adorn.buffer.Length;
					ms.Write(info.adorn.buffer , 0 , adornLength);
				}
				#endregion

				#region プレビューを入る
				// The preview is always written and always last, and ReadFile never reads it.
				previewPos = adornPos + adornLength;
				MemoryStream previewMs = new MemoryStream();
				preview.Save(previewMs, System.Drawing.Imaging.ImageFormat.Png);
				previewMs.WriteTo(ms);
				previewLength = (int)previewMs.Length;
				#endregion

				// The header can only be written now, once every position and length field is
				// final; FileMode.Create truncates an existing file.
				fsava = new FileStream(avaPath , FileMode.Create);
				fsava.Write(GetHeaderBytes() , 0, HEADER_LENGTH);
				ms.WriteTo(fsava);
				return true;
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
				if(fsava != null)
				{
					fsava.Close();
				}
			}
		}
	}
}
