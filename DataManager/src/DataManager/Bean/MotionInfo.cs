using System;

namespace DataManager.Bean
{
	/// <summary>
	/// 动作属性类
	/// </summary>
	public class MotionInfo
	{
        /// <summary>
        /// 动作ID
        /// </summary>
		public String id;
        /// <summary>
        /// 动作名称
        /// </summary>
        public String name;
        /// <summary>
        /// 角色ID
        /// </summary>
        public String characterId;
        /// <summary>
        /// 预览图路径
        /// </summary>
        public String previewPath;

        /// <summary>
        /// 收藏按钮的图片
        /// </summary>
        public String favImgPath;
        /// <summary>
        /// 是否 isFavBtn
        /// </summary>
        public Boolean isFavBtn;

        /// <summary>
        /// isFavorited
        /// </summary>
        public Boolean isFavorited;

        /// <summary>
        ///剩余时间的图片
        /// </summary>
        public String remainTimesImgPath;
        /// <summary>
        ///剩余时间
        /// </summary>
        public int remainTimes;

        /// <summary>
        /// 收费金额
        /// </summary>
        public int price;
        /// <summary>
        /// 更新时间
        /// </summary>
        public long updateTime;
        /// <summary>
        /// 限定时间
        /// </summary>
        public String deadLine;

        /// <summary>
        /// 排序字段
        /// </summary>
        public int sortOrder;

        /// <summary>
        /// 是否已经下载过
        /// </summary>
        public Boolean isDownLoad;


        /// <summary>
        /// 新图片的Path
        /// </summary>
        public String newImgPath;


        /// <summary>
        /// 是否最新的
        /// </summary>
        public Boolean isNew;


	}
}
