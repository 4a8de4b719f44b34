/*
 * Carries everything about one animation: its identity and paths, one settings object per part
 * (motion, face, music and the rest), and the decoded GIF frames with their delays and color
 * table. Dispose releases either the frame bitmaps or the part bitmaps, never both in one call.
 */
using System.Drawing;

namespace Info
{
	/// <summary>
	/// アニメーション情報（各パーツとモーションの画像）
	/// </summary>
	public class AnimeInfo
	{
		public int type;
		public string id;
		public string userId;
		public string name;
		public string animeKey;
		public string path;
		public string previewPath;
		public string previewImgUrl;
		public string downloadUrl;
		public byte[] buffer;

		/// <summary>
		/// Each part object is created together with the AnimeInfo, so these fields start non-null.
		/// </summary>
		public MotionInfo motion = new MotionInfo();
		public FaceInfo face = new FaceInfo();
		public MusicInfo music = new MusicInfo();
		public SoundInfo sound = new SoundInfo();
		public BgImageInfo bgImage = new BgImageInfo();
		public AdornInfo adorn = new AdornInfo();
		public TextInfo text = new TextInfo();
		public EffectInfo effect = new EffectInfo();
		public TrackInfo track = new TrackInfo();

		/// <summary>
		/// モーションの画像（GIFから読み込んだもの）
		/// </summary>
		public int width;
		public int height;
		public int frameCount;
		public Bitmap[] frames;
		public int[] delays;
		public int colorTableSize;
		public int[] colorTable;

		/// <summary>
		/// 画像を解放する
		/// </summary>
		/// <param name="motionFrames">true:モーションの画像 false:パーツの画像</param>
		public void Dispose(bool motionFrames)
		{
			if(motionFrames)
			{
				// frames is nulled after disposal, so a second Dispose(true) reaches DisposeImages
				// with null and returns at once.
				DisposeImages(frames);
				frames = null;
			}
			else
			{
				// The four part image fields are not cleared here, so they still reference the
				// disposed bitmaps.
				DisposeImages(face.image , bgImage.image , adorn.image , text.image);
			}
		}

		private static void DisposeImages(params Image[] images)
		{
			// Needed for a null frames array: a Bitmap[] converts to Image[] and is passed as the
			// params array itself. Null entries inside the array are skipped below.
			if(images == null)
			{
				return;
			}
			foreach(Image image in images)
			{
				if(image != null)
				{
					image.Dispose();
				}
			}
		}
	}
}
