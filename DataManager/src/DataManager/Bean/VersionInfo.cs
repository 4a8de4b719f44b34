/*
 * Holds one stored version string for a user under a numeric type code; the static ints are the
 * known codes, 0 through 6 plus 999, and VersionTableAdapter keys rows on userId together with
 * type.
 */
using System;

namespace DataManager.Bean
{
    public class VersionInfo
    {

        public static int VERSION_TYPE_CHARACTER_AND_ADORN = 0;
        public static int VERSION_TYPE_TEMPLATE_CHARACTER_VERSION = 1;
        public static int VERSION_TYPE_TEMPLATE_ADORN_VERSION = 2;
        public static int VERSION_TYPE_LOCAL_FRIEND_LIST = 3;
        public static int DATA_TYPE_BUYED_TEMPLATE_LIST = 4;
        public static int VERSION_TYPE_SERVER_ANIME_VERSION = 5;
        public static int VERSION_TYPE_UPDATE_NUM_VERSION = 6;
        public static int VERSION_TYPE_APP_VERSION = 999;

        public String userId;
        public int    type;
        public String version;

    }

}
