/*
 * Holds one shared set of settings for the whole process: the application folder, the logged-in
 * user's session values and update flags, and paths built from that folder plus the templates in
 * Constants. CreateConfig sets up the instance with its folder, and GetConfig hands it out,
 * creating a blank one if none exists. ResetConfig clears the session values on that same
 * instance. Path members concatenate onto ApplicationPath, so they are meaningful only after the
 * folder has been set. Before then the null field concatenates as an empty string and the paths
 * come out relative.
 */
using System.IO;

namespace Util
{
	public class Config
	{
		/// <summary>
		/// The single shared instance; CreateConfig replaces it, so references taken earlier keep
		/// pointing at the old object.
		/// </summary>
		private static Config instance;

		private string applicationPath;

		private string sessionKey;
		private string userName;
		private string nickName;
		private string goldCoin = "0";
		private string memorySpace = "0M";
		private string userPage = "";
		private bool isAnimationUpdated = false;
		private bool isTemplateUpdated = false;
		private bool isMessageUpdated = false;
		private bool isClickAnimationLabel = true;
		private bool isClickDownloadTemplateLabel = true;
		private int messageId=0;
		public string ApplicationPath
		{
			get
			{
				return applicationPath;
			}
			set
			{
				// Trailing slashes are trimmed and exactly one is added, so "C:/app//" and
				// "C:/app" both become "C:/app/"; every path member relies on that separator.
				applicationPath = value.TrimEnd("/".ToCharArray()) + "/";
			}
		}

        public string TempPath
        {
            get
            {
                return applicationPath + Constants.TEMP_PATH;
            }
        }
        public string PortraitPath
        {
            get
            {
                return applicationPath + Constants.PORTRAIT_PATH;
            }
        }

        /// <summary>
        /// The "?" placeholder in the template is replaced by userId: with folder "C:/app/" and
        /// userId "42" the result is "C:/app/AVA/42/Character/". The three methods below work the
        /// same way with their own templates.
        /// </summary>
        public string GetCharacterPath(string userId)
        {
            return applicationPath + Constants.CHARACTER_PATH.Replace(Constants.MARK_QUESTION, userId);
        }

        public string GetAdornPath(string userId)
        {
            return applicationPath + Constants.ADORN_PATH.Replace(Constants.MARK_QUESTION, userId);
        }

        public string GetFacePath(string userId)
        {
            return applicationPath + Constants.FACE_PATH.Replace(Constants.MARK_QUESTION, userId);
        }
        public string GetAnimePath(string userId)
        {
            return applicationPath + Constants.ANIME_PATH.Replace(Constants.MARK_QUESTION, userId);
        }

		public string SessionKey
		{
			get
			{
				return sessionKey;
			}
			set
			{
				sessionKey = value;
			}
		}

		public string UserName
		{
			get
			{
				// A null or empty name falls back to Constants.COMMON_USER, so user-specific paths
				// such as DectFacePath always get a non-empty folder name.
				if (!string.IsNullOrEmpty(userName))
				{
					return userName;
				}
				return Constants.COMMON_USER;
			}
			set
			{
				userName = value;
			}
		}

		public string NickName
		{
			get
			{
				return nickName;
			}
			set
			{
				nickName = value;
			}
		}

		public string GoldCoin
		{
			get
			{
				return goldCoin;
			}
			set
			{
				goldCoin = value;
			}
		}

		public string MemorySpace
		{
			get
			{
				return memorySpace;
			}
			set
			{
				memorySpace = value;
			}
		}

		public string UserPage
		{
			get
			{
				return userPage;
			}
			set
			{
				userPage = value;
			}
		}

		public bool IsAnimationUpdated
		{
			get
			{
				return isAnimationUpdated;
			}
			set
			{
				isAnimationUpdated = value;
			}
		}

		public bool IsTemplateUpdated
		{
			get
			{
				return isTemplateUpdated;
			}
			set
			{
				isTemplateUpdated = value;
			}
		}

		public bool IsMessageUpdated
		{
			get
			{
				return isMessageUpdated;
			}
			set
			{
				isMessageUpdated = value;
			}
		}

		public bool IsClickAnimationLabel
		{
			get
			{
				return isClickAnimationLabel;
			}
			set
			{
				isClickAnimationLabel = value;
			}
		}

		public bool IsClickDownloadTemplateLabel
		{
			get
			{
				return isClickDownloadTemplateLabel;
			}
			set
			{
				isClickDownloadTemplateLabel = value;
			}
		}

        public string DBPath
        {
            get
            {
                return applicationPath + "avaFactory.db";
            }
        }

        public string DectFacePath
        {
            get
            {
                // Reading this property creates the folder when it is missing, so each read
                // touches the disk.
                string dectFacePath = applicationPath + @"Data\" + UserName + @"\DectFace\";

                if (!Directory.Exists(dectFacePath))
                {
                    Directory.CreateDirectory(dectFacePath);
                }

                return dectFacePath;
            }
        }

        public string MessagePath
        {
            get
            {
                return applicationPath + "Message.xml"; 
            }
        }

        public string ServerTemplateImageCachePath
        {
            get
            {
                return applicationPath + @"Data\ServerTemplateImageCache\";
            }
        }

		public int MessageId
		{
			get
			{
				// Post-increment: each read returns the current value and then advances the
				// counter, so from 0 successive reads give 0, 1, 2; the setter restarts the
				// sequence.
				return messageId++;
			}
			set
			{
				messageId = value;
			}
		}

		public static Config GetConfig()
		{
			// A blank instance made here has a null application path; a later CreateConfig
			// replaces it with a new object rather than filling this one in.
			if (instance == null)
			{
				instance = new Config();
			}
			
			return instance;
		}

		/// <param name="applicationPath">アプリケーションのパス</param>
		public static void CreateConfig(string applicationPath)
		{
			instance = new Config();
			instance.ApplicationPath = applicationPath;
		}

		/// <summary>
		/// Clears only the session values on the current instance, which must already exist.
		/// ApplicationPath, MemorySpace, UserPage, the click-label flags and the message counter
		/// keep their values, and GoldCoin becomes null rather than "0".
		/// </summary>
		public static void ResetConfig()
		{
			instance.SessionKey = null;
			instance.UserName = null;
			instance.NickName = null;
			instance.GoldCoin = null;
			instance.isAnimationUpdated = false;
			instance.isTemplateUpdated = false;
			instance.isMessageUpdated = false;
		}
	}
}
