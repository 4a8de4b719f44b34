/*
 * Plain field holder for an animation entry with remote URLs, a local preview path and two
 * counters.
 */
namespace DataManager.Bean
{
	public class ServerAnimeInfo
	{
		public string userId;
		public string animeId;
		public string animeKey;
		public string name;
		public int size;
		public string previewImgUrl;
		public string downloadUrl;
		public string previewImgPath;
		public int sendOutAnimeNum;
		public int processedAnimeNum;
	}
}
