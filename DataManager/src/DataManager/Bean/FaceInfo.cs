using System;

namespace DataManager.Bean
{
    /// <summary>
    /// Plain data holder with no logic; each field stays null until assigned.
    /// </summary>
    public class FaceInfo
    {
        /// <summary>
        /// userId
        /// </summary>
        public String userId;
        /// <summary>
        /// id
        /// </summary>
        public String id;
        /// <summary>
        /// path
        /// </summary>
        public String path;
    }
}
