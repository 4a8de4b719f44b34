/*
 * Plain field holder for a user's animation entry, holding ids, name, paths and creation time.
 */
namespace DataManager.Bean
{
	public class LocalAnimeInfo
	{
		public string userId;
		public int type;
		public string animeId;
		public string animeKey;
		public string name;
		public string binPath;
		public long createTime;
		public string previewPath;
	}
}
