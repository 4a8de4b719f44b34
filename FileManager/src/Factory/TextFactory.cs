/*
 * Builds a TextInfo for a bundled speech-bubble image from its number, taking the image path and
 * the text area inside the image from the TEXTS table.
 */
using System.Drawing;
using Info;
using Util;

namespace Factory
{
	/// <summary>
	/// 同梱の吹き出し（Resource/Text/番号.png）
	/// </summary>
	public class TextFactory
	{
		/// <summary>
		/// 吹き出しなし
		/// </summary>
		public const string TEXT_DEFAULT = "0";

		/// <summary>
		/// 吹き出しごとの文字範囲 {x, y, 幅, 高さ}（番号1から）
		/// </summary>
		private static readonly int[][] TEXTS =
		{
			new int[] { 12, 10, 96, 44 },
			new int[] { 20, 16, 120, 52 }
		};

		public static TextInfo GetText(int index)
		{
			// Numbers 1 and 2 index TEXTS directly; any larger number gets an all-zero area, so
			// point is (0, 0) and both sizes are 0.
			int[] area = index <= TEXTS.Length ? TEXTS[index - 1] : new int[4];
			TextInfo info = new TextInfo();
			info.id = index.ToString();
			info.path = Config.GetConfig().ApplicationPath + "Resource/Text/" + index + ".png";
			info.point = new Point(area[0] , area[1]);
			info.realWidth = area[2];
			info.realHeight = area[3];
			// For example, GetText(2) gives id "2", a path ending in Resource/Text/2.png, point
			// (20, 16) and a 120 x 52 text area.
			return info;
		}
	}
}
