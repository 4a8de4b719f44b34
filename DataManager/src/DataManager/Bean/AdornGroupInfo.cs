/*
 * Plain field holder for one adorn group, filled by AdornGroupTableAdapter.
 */
namespace DataManager.Bean
{
	public class AdornGroupInfo
	{
		public string id;
		public string name;
		public string previewPath;
		public int sortOrder;
		public string version;
	}
}
