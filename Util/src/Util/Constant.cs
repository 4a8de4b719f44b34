/*
 * Gathers the shared literals the Util classes build on: server addresses and API action names,
 * XML tag names and values, panel indices, file names, status codes, and the relative folder
 * templates that Config joins onto the application path. Most entries are static fields assigned
 * at type initialization, and some are composed from earlier ones. Only COMMON_USER, the panel
 * indices and the status codes are const.
 */
namespace Util
{
    public class Constants
    {
        /// <summary>
        /// Every member is static or const, so creating an instance gives access to nothing extra.
        /// </summary>
        public Constants()
        {

        }

        /// <summary>
        /// Because this is a const, callers such as Config.UserName get the value copied in at
        /// compile time.
        /// </summary>
        public const string COMMON_USER = "Common";

        public static string ROOT = "http://www.anime-portal.example/";

        public static string REGISTER_URL = "http://www.anime-portal.example/members.php?app=members&act=register";

        public static string HELP_URL = "http://www.anime-portal.example/index.php?app=help&act=zhinan&tag=3";

        public static string APP_DOWNLOAD_URL = "http://www.anime-portal.example/?app=download&act=download";

        public static string BACK_MEMBERS_URL = "gourl.php?backurl=/index.php?app=member|id=";

        public static string BACK_ANIMATION_URL = "gourl.php?backurl=/members.php?app=usermarticle|act=donghualist|id=";

        public static string BACK_FRIENDS_URL = "gourl.php?backurl=/members.php?app=friends|act=search|search=1|&id=";

        public static string BACK_INFO_URL = "gourl.php?backurl=/members.php?app=members|act=memberinfo|id=";

        public static string BACK_MESSAGE_URL = "gourl.php?backurl=/members.php?app=messages|type=1";

        /// <summary>
        /// Built from ROOT when the type is initialized. Static initializers run in the order
        /// written, so ROOT must stay above this line. Assigning ROOT later does not change API_URL
        /// or the fields derived from it.
        /// </summary>
        public static string API_URL = ROOT + @"api.php?app=gongfangpc&";

        /// <summary>
        /// Follows the pattern API_URL sets up by ending in '&amp;': an act=value pair is appended,
        /// then another '&amp;' leaves room for further parameters.
        /// </summary>
        public static string API_COMMON_TEMPLATE_URL = API_URL + @"act=downId&";

        public static string API_COMMON_MOVIEW_AND_PREVIEW_IMAGE_URL = ROOT + @"attachments/upload/file";

        /// <summary>
        /// Panel indices numbered 0 through 8 in the order declared; being const, they can serve as
        /// switch case labels.
        /// </summary>
        public const int PNL_FACE = 0;

        public const int PNL_BACKGROUNDIMAGE = 1;

        public const int PNL_SOUNDRECORDER = 2;

        public const int PNL_BACKGROUNDMUSIC = 3;

        public const int PNL_ADORN = 4;

        public const int PNL_EFFECT = 5;

        public const int PNL_LAYOUT = 6;

        public const int PNL_IMAGEEDIT = 7;

        public const int PNL_TEXTEDIT = 8;

        public static string NEW_APK_PATH = @"/sdcard/SmallBee/new_app.apk";

        /// <summary>
        /// The act= prefix and the action names below fill the same act parameter that
        /// API_COMMON_TEMPLATE_URL writes out by hand.
        /// </summary>
        public static string API_ACT = @"act=";
        public static string API_ACTVALUE_LOGIN = @"login";
        public static string API_ACTVALUE_GETMYINFO = @"getMyInfo";
        public static string API_ACTVALUE_COMMITMYINFO = @"commitMyInfo";
        public static string API_ACTVALUE_GETDIFFVERSIONLIST = @"getDiffVersionList";
        public static string API_ACTVALUE_GETUPLOADEDANIMELIST = @"getUploadedAnimeList";
        public static string API_ACTVALUE_DELETEUPLOADEDANIME = @"deleteUploadedAnime";
        public static string API_ACTVALUE_ISEXISTANIME = @"isExistAnime";
        public static string API_ACTVALUE_UPLOADANIME = @"uploadAnime";
        public static string API_ACTVALUE_GETDOWNLOADTARGETINFO = @"getDownloadTargetInfo";
        public static string API_ACTVALUE_SENDANIME = @"sendAnime";
        public static string API_ACTVALUE_GETFRIENDSINFO = @"getFriendsInfo";
        public static string API_ACTVALUE_SEARCHUSER = @"searchUser";
        public static string API_ACTVALUE_GETUSERINFO = @"getUserInfo";
        public static string API_ACTVALUE_ISGOLDENOUGH = @"isGoldEnough";
        public static string API_ACTVALUE_POSTDOWNLOADRESULT = @"postDownloadResult";
        public static string API_ACTVALUE_GETMYCONTENTLIST = @"getMyContentList";
        public static string API_ACTVALUE_POSTMESSAGERESPONSE = @"postMessageResponse";
        public static string API_ACTVALUE_DOWNLOAD = @"download";
        public static string API_ACTVALUE_FEEDBACK = @"feedback";
        public static string API_ACTVALUE_LOGOFF = @"logoff";

        /// <summary>
        /// Element names and their paired values: status pairs with ok and ng, and result pairs
        /// with yes and no.
        /// </summary>
        public static string XML_TAG_3GNCD = @"API_3GNCD";

        public static string XML_TAG_CATEGORY = @"category";

        public static string XML_TAG_STATUS = @"status";
        public static string XML_TAG_STATUS_OK = @"ok";
        public static string XML_TAG_STATUS_NG = @"ng";

        public static string XML_TAG_CODE = @"code";
        public static string XML_TAG_MSG = @"msg";
        public static string XML_TAG_HAS_UPDATE = @"has_update";

        public static string XML_TAG_RESULT = @"result";
        public static string XML_TAG_RESULT_YES = @"yes";
        public static string XML_TAG_RESULT_NO = @"no";

        public static int TIMEOUT_CONNECTION = 30000;

        public static string FILE_TEMPLATE_ZIP = @"template.zip";

        public static string SOUND_FILE = @"sound.mp3";
        public static string WAV_FILE = @"sound.wav";
        public static string BG_IMAGE_FILE = @"bg.jpg";
        public static string AVA_TEMP_FILE = @"avatemp";
        public static string PREVIEW_IMAGE = @"preview.png";
        public static string AVA_BIN_FILE = @"anime.ava";
        public static string WK_BIN_FILE = @"anime.wk";

        /// <summary>
        /// This is the placeholder that GetCharacterPath, GetAdornPath, GetFacePath and
        /// GetAnimePath in Config replace with a user id. String.Replace swaps every occurrence,
        /// and each template below holds exactly one.
        /// </summary>
        public static string MARK_QUESTION = @"?";
        public static string SLASH = @"/";

        public static string ROOT_PATH = @"AVA";
        /// <summary>
        /// Relative folder templates, each ending in a slash so a file name can be appended
        /// directly; with ROOT_PATH as declared, FACE_PATH reads "AVA/?/Face/".
        /// </summary>
        public static string TEMP_PATH = ROOT_PATH + "/temp/";
        public static string PORTRAIT_PATH = ROOT_PATH +"/portrait/";
        public static string CHARACTER_PATH = ROOT_PATH + "/"+ MARK_QUESTION + "/Character/";
        public static string ADORN_PATH = ROOT_PATH + "/" + MARK_QUESTION + "/Adorn/";
        public static string FACE_PATH = ROOT_PATH +"/" + MARK_QUESTION + "/Face/";
        public static string ANIME_PATH = ROOT_PATH +"/" + MARK_QUESTION + "/Anime/";
        public static int PIC_MAX_SIZE = 800;

        public static string CLIENT_COMMON = "0";

        public static string CLIENT_VERIFY = "1";

        public static string NEW = "new";
        public static string EDIT = "edit";
        public static string SAVE = "save";

        /// <summary>
        /// Three outcome codes as consts, with 0 kept for STATUS_OK so any nonzero value is one of
        /// the two NG codes.
        /// </summary>
        public const int STATUS_OK = 0;
        public const int STATUS_SERVER_NG = 1;
        public const int STATUS_NET_NG = 2;
    }
}
