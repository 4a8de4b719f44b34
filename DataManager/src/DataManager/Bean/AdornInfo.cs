/*
 * Plain data holder for one adornment entry: its ids, preview and image paths, price, timing and
 * ordering values, and display flags such as new, favorite and downloaded.
 */
namespace DataManager.Bean
{
    public class AdornInfo
    {
        public string id;
        public string name;
        public string adornGroupId;
        public string previewPath;
        public int price;
        public long updateTime;
        public string deadLine;
        public int sortOrder;
        public string newImgPath;
        public bool isNew;
        public bool isFavBtn;
        public bool isFavorited;
        public string favImgPath;
        public string remainTimesImgPath;
        public int remainTimes;
        public bool isDownLoad;
    }
}
