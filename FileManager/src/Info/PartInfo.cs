using System.Drawing;
using Factory;

namespace Info
{
	/// <summary>
	/// 表情（顔写真）
	/// </summary>
	public class FaceInfo
	{
		/// <summary>
		/// The id starts empty rather than null, unlike path and image.
		/// </summary>
		public string id = "";
		public string path;
		public Bitmap image;
		/// <summary>
		/// 明るさ、彩度（2が元のまま）
		/// </summary>
		public int lum = 2;
		public int sat = 2;
		public int angle;
		public float scale = 1f;
		public float translateX;
		public float translateY;
	}

	/// <summary>
	/// A/B（飾り画像）
	/// </summary>
	public class AdornInfo
	{
		public string id = "";
		public string path;
		public Bitmap image;
		/// <summary>
		/// A/Bファイルの内容
		/// </summary>
		public byte[] buffer;
		public float scale = 1f;
		public float translateX;
		public float translateY;
	}

	/// <summary>
	/// 吹き出し
	/// </summary>
	public class TextInfo
	{
		/// <summary>
		/// Text and music start at their factory defaults instead of an empty id.
		/// </summary>
		public string id = TextFactory.TEXT_DEFAULT;
		public string path;
		public Bitmap image;
		public string text;
		public string font;
		public string textColor;
		public float textSize;
		public float scale = 1f;
		public int angle;
		public float translateX;
		public float translateY;
		/// <summary>
		/// 吹き出し画像の中の文字範囲
		/// </summary>
		public Point point;
		public int realWidth;
		public int realHeight;
		public Point locatePoint;
	}

	/// <summary>
	/// 音楽
	/// </summary>
	public class MusicInfo
	{
		public int value = MusicFactory.MUSIC_DEFAULT;
		public int volume;
	}

	/// <summary>
	/// 録音した音声
	/// </summary>
	public class SoundInfo
	{
		/// <summary>
		/// exist is a string flag defaulting to "0", not a bool.
		/// </summary>
		public string exist = "0";
		public string path;
		public int volume;
		public int recoderTime;
	}

	/// <summary>
	/// 背景画像
	/// </summary>
	public class BgImageInfo
	{
		public string exist = "0";
		public Bitmap image;
		public float scale = 1f;
		public float translateX;
		public float translateY;
	}

	/// <summary>
	/// エフェクト（EffectFactoryの値）
	/// </summary>
	public class EffectInfo
	{
		public int value;
	}

	/// <summary>
	/// モーションの移動トラック
	/// </summary>
	public class TrackInfo
	{
		/// <summary>
		/// points has no initializer and stays null until assigned. count is kept separately from
		/// its length.
		/// </summary>
		public int count = 0;
		/// <summary>
		/// [i, 0]:x [i, 1]:y
		/// </summary>
		public float[,] points;
	}
}
