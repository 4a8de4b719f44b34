using System;
using System.Collections.Generic;
using static Data.AVA;
using System.Security.Policy;
using System.Data.SQLite;

namespace DataManager
{
    public class ServerAnimeTableAdapter : TableAdapter<ServerAnimeDataTable>
    {

        public ServerAnimeTableAdapter(DBCommon db)
        {
            dbCmd = db;

        }

        /// <summary>
        /// 服务器上传动画文件的信息存储
        /// </summary>
        /// <param name="uploadedAnimeList">服务器上传动画文件信息</param>
        /// <param name="userId">用户ID</param>
        /// <returns>true:成功，false:失败</returns>
        public bool insertServerAnimationFile(List<DataManager.Bean.ServerAnimeInfo> uploadedAnimeList, String userId)
        {
            bool flag = false;

            return flag;
        }

        /// <summary>
        /// 取得服务器上传动画文件列表
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns>服务器上传动画文件信息列表</returns>
        public List<DataManager.Bean.ServerAnimeInfo> getServerAnimationFileList(String userId)
        {
            List<DataManager.Bean.ServerAnimeInfo> serverAnimeFileList = new List<DataManager.Bean.ServerAnimeInfo>();

            return serverAnimeFileList;
        }

        /// <summary>
        /// 取得服务器上传动画文件
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns>服务器上传动画文件信息</returns>
        public DataManager.Bean.ServerAnimeInfo getServerAnimationFile(String userId, String animeKey)
        {

            DataManager.Bean.ServerAnimeInfo serverAnimeFile = null;

            return serverAnimeFile;
        }

        /// <summary>
        /// 服务器上传动画文件信息更新
        /// </summary>
        /// <param name="serverAnimeInfo">服务器上传动画文件信息info对象</param>
        /// <returns>true:成功，false:失败</returns>
        public bool updateServerAnimationFile(DataManager.Bean.ServerAnimeInfo serverAnimeInfo)
        {
            bool flag = false;

            return flag;
        }
    }

}
