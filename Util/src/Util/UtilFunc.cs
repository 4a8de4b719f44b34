/*
 * Static helpers for files, images and integer arrays: writing bytes to disk, loading and rotating
 * bitmaps, finding minimum and maximum, and packing or unpacking zip data in memory with
 * SharpZipLib.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ICSharpCode.SharpZipLib.Zip;

namespace Util
{
	public class UtilFunc
	{
		public static bool SaveDataToFile(byte[] data, string strName)
		{
			FileStream fs = null;
			try
			{
				// FileMode.Create overwrites an existing file. Only IOException turns into false,
				// so other failures such as access denied still propagate.
				fs = new FileStream(strName, FileMode.Create);
				BinaryWriter bytewriter = new BinaryWriter(fs);
				bytewriter.Write(data);
				return true;
			}
			catch (IOException ex)
			{
				return false;
			}
			finally
			{
				if (fs != null)
				{
					fs.Close();
				}
			}
		}

		//顔指定した写真から、Bitmapを作れる
		public static Bitmap CreateBitmapFromFile(string fileName){
			using(FileStream streamBig=new FileStream(fileName,FileMode.Open,FileAccess.Read))
			using(Image imageBig=Image.FromStream(streamBig)){
				// Copying into a new Bitmap lets the stream and source image be disposed, which
				// GDI+ would otherwise need kept open for the image's lifetime, so the file is not
				// held open.
				return new Bitmap(imageBig);
			}
		}

		public static int GetMin(params int[] num)
		{
			// An empty argument list returns Int32.MaxValue; GetMax below likewise returns
			// Int32.MinValue for an empty array.
			int minValue = Int32.MaxValue;
			foreach (int currentValue in num)
			{
				if (currentValue < minValue)
				{
					minValue = currentValue;
				}
			}

			return minValue; 
		}

		public static int GetMax(int[] num)
		{
			int maxValue = Int32.MinValue;
			foreach (int currentValue in num)
			{
				if (currentValue > maxValue)
				{
					maxValue = currentValue;
				}
			}

			return maxValue;
		}

		public static byte[] Compress(byte[] data, string fileName)
		{
			MemoryStream ms = new MemoryStream();
			ZipOutputStream zipOutputStream = new ZipOutputStream(ms);
			// With Zip64 off, the entry is written with plain 32-bit size fields.
			zipOutputStream.UseZip64 = UseZip64.Off;
			zipOutputStream.PutNextEntry(new ZipEntry(fileName));
			zipOutputStream.Write(data, 0, data.Length);
			zipOutputStream.CloseEntry();
			zipOutputStream.Close();
			// Closing the zip stream also closes ms, but MemoryStream.ToArray still works after
			// close.
			byte[] returnValue = ms.ToArray();
			ms.Close();

			return returnValue;
		}

		public static void Extract(byte[] data, string path)
		{
			//展開成果物を格納するディレクトリ
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}

			//読み取るファイル
			using (ZipInputStream zipInputStream = new ZipInputStream(new MemoryStream(data)))
			{
				//ZipStreamから次のファイル/ディレクトリを読み取る
				//次のファイル/ディレクトリがないときはnullが返される
				ZipEntry zipEntry;
				while ((zipEntry = zipInputStream.GetNextEntry()) != null)
				{
					//展開先のファイル名を取得する
					string fileName = Path.GetFileName(zipEntry.Name);
					if (fileName != String.Empty)
					{
						using (FileStream fileWriter = File.Create(path+Constants.SLASH+fileName))
						{
							int size = 2048;
							byte[] buffer = new byte[2048];
							while (true)
							{
								//読み取る
								size = zipInputStream.Read(buffer, 0, buffer.Length);
								if (size > 0)
								{
									fileWriter.Write(buffer, 0, size);
								}
								else
								{
									break;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 画像を回転するメソッド
		/// </summary>
		/// <param name="bmp">回転画像イメージ</param>
		/// <param name="angle">回転角度</param>
		public static Bitmap Rotate(Bitmap bmp, Double angle)
		{
			Bitmap rotated_bmp = null;
			Graphics g = null;
			try
			{
				Double rotate_rad = angle * Math.PI / 180;
				Double cos = Math.Cos(rotate_rad),
					   sin = Math.Sin(rotate_rad);
				int w = bmp.Width,
					h = bmp.Height;
				// The new canvas is the bounding box of the rotated image: at 45 degrees a 100x50
				// bitmap gives cos = sin ≈ 0.7071, so nw = nh = (int)106.07 = 106.
				int nw = (int)Math.Max(Math.Abs(w * cos - h * sin), Math.Abs(w * cos + h * sin));
				int nh = (int)Math.Max(Math.Abs(w * sin - h * cos), Math.Abs(w * sin + h * cos));
				rotated_bmp = new Bitmap(nw, nh);
				g = Graphics.FromImage(rotated_bmp);
				Point
				   p = new Point((nw - w) / 2, (nh - h) / 2);
				Rectangle rect = new Rectangle(p.X, p.Y, w, h);
				g.Clear(Color.Transparent);
				System.Drawing.PointF pf = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
				// Translating to the center, rotating, then translating back turns the drawing
				// about the image's center instead of the canvas origin.
				g.TranslateTransform(pf.X, pf.Y);
				g.RotateTransform((float)angle);
				g.TranslateTransform(-pf.X, -pf.Y);
				g.InterpolationMode = InterpolationMode.HighQualityBilinear;
				g.DrawImage(bmp, rect);
				g.ResetTransform();
				g.Dispose();
				return rotated_bmp;
			}
			catch
			{
				// On failure the partly built objects are released before rethrowing. On success
				// the caller owns the returned bitmap and the input bitmap is left as it is.
				if (g != null)
				{
					g.Dispose();
				}
				if (rotated_bmp != null)
				{
					rotated_bmp.Dispose();
				}
				throw;
			}
		}
	}
}
