/*
 * Plain data holders for a group and its items, such as motions or A/B items, each with an id,
 * name, preview image name and sort order.
 */
using System.Collections.Generic;

namespace Info
{
	/// <summary>
	/// グループ（モーション、A/Bの一覧）
	/// </summary>
	public class GroupInfo
	{
		public string id;
		public string name;
		public string previewImgName;
		public int sortOrder;
		/// <summary>
		/// Stored separately; nothing here keeps it equal to items.Count.
		/// </summary>
		public int itemCount;
		public List<ItemInfo> items = new List<ItemInfo>();
	}

	/// <summary>
	/// グループの項目
	/// </summary>
	public class ItemInfo
	{
		public string id;
		public string name;
		public string previewImgName;
		public int sortOrder;
		public string deadLine;
		public int price;
	}
}
