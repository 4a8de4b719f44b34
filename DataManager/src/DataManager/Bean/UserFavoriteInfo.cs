/*
 * Links a user id to an item identified by type and id.
 */
namespace DataManager.Bean
{
	public class UserFavoriteInfo
	{
		public string userId;
		public int type;
		public string id;
	}
}
