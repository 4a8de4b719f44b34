/*
 * Plain data holder for one piece of a user's content, with TYPE_MOTION and TYPE_ADORN as type
 * codes, preview and binary paths, remaining uses and its group.
 */
using System;

namespace DataManager.Bean
{
    public class UserContentInfo
    {
        public const int TYPE_MOTION = 0;                
        public const int TYPE_ADORN = 1;                

        public String userId;
        
        public int type;

        //ID
        public String id;
        //預覽路徑
        public String previewPath;
        //實體路徑
        public String binPath;
        //可使用的次數
        public long remainTimes;
        //ClothGroup的id
        public String groupId;
        //ClothGroup的preview
        public String groupPreviewPath;

    }
}
