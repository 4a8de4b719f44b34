/*
 * Holds one motion's identity, its placement (scale and offset), its raw header, config and body
 * bytes, a list of Frame objects that each list FaceRect quads, and a 150-row table of face spans.
 * newFrame and newFace only construct objects; adding them to the lists is left to the caller.
 */
using System.Collections;

namespace Info
{
	/// <summary>
	/// モーション情報（モーションファイルの内容）
	/// </summary>
	public class MotionInfo
	{
		public string id;
		public string name;
		public string characterId;
		public string path;
		public int previewFrameIndex;
		/// <summary>
		/// scale starts at 1, while both offsets start at 0.
		/// </summary>
		public float scale = 1f;
		public float translateX;
		public float translateY;

		public byte[] header;
		public byte[] config;
		public byte[] buffer;

		/// <summary>
		/// Frameのリスト
		/// </summary>
		public ArrayList frames = new ArrayList();
		/// <summary>
		/// 行ごとの顔範囲 [y, 0]:開始x [y, 1]:終了x（150行、AnimeManager.FACE_RECT_WIDTH）
		/// </summary>
		public int[,] faceRect = new int[150 , 2];

		public class Frame
		{
			/// <summary>
			/// FaceRectのリスト
			/// </summary>
			public ArrayList faces = new ArrayList();
		}

		/// <summary>
		/// Four independent corners, so the stored face area need not be an axis-aligned rectangle.
		/// </summary>
		public class FaceRect
		{
			public int leftTopX;
			public int leftTopY;
			public int leftBottomX;
			public int leftBottomY;
			public int rightTopX;
			public int rightTopY;
			public int rightBottomX;
			public int rightBottomY;
		}

		public Frame newFrame()
		{
			return new Frame();
		}

		public FaceRect newFace()
		{
			return new FaceRect();
		}
	}
}
