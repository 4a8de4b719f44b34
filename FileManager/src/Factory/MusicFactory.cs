/*
 * Maps a music number to the path of a bundled mp3 under the application folder; IsExistValue
 * accepts 0 (no music) through MUSIC_COUNT inclusive.
 */
using Util;

namespace Factory
{
	/// <summary>
	/// 同梱の音楽（Resource/Music/値.mp3）
	/// </summary>
	public class MusicFactory
	{
		/// <summary>
		/// 音楽なし
		/// </summary>
		public const int MUSIC_DEFAULT = 0;
		/// <summary>
		/// 同梱の音楽の数
		/// </summary>
		private const int MUSIC_COUNT = 2;

		public static bool IsExistValue(int value)
		{
			return value >= MUSIC_DEFAULT && value <= MUSIC_COUNT;
		}

		public static string GetPath(int value)
		{
			// There is no range check here, and the path is plain concatenation: 2 gives
			// ApplicationPath + "Resource/Music/2.mp3".
			return Config.GetConfig().ApplicationPath + "Resource/Music/" + value + ".mp3";
		}
	}
}
