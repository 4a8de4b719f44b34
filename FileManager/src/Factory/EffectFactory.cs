/*
 * Turns an effect number into a 5x5 color matrix. EFFECTS holds, for each effect, the 3x3 RGB
 * mixing block and the RGB offsets, and GetMatrix places them into a matrix that leaves alpha
 * unchanged. IsExistValue is the range check GetMatrix also uses for its fallback.
 */
namespace Factory
{
	/// <summary>
	/// 色のエフェクト（ColorMatrix）
	/// </summary>
	public class EffectFactory
	{
		/// <summary>
		/// エフェクトごとの {R行, G行, B行, 加算} の先頭3列
		/// </summary>
		private static readonly float[][] EFFECTS =
		{
			new float[] { 1, 0, 0,  0, 1, 0,  0, 0, 1,  0, 0, 0 },	//なし
			new float[] { .299f, .299f, .299f,  .587f, .587f, .587f,  .114f, .114f, .114f,  0, 0, 0 },	//モノクロ
			new float[] { .393f, .349f, .272f,  .769f, .686f, .534f,  .189f, .168f, .131f,  0, 0, 0 },	//セピア
			new float[] { -1, 0, 0,  0, -1, 0,  0, 0, -1,  1, 1, 1 },	//ネガ
		};

		public static bool IsExistValue(int value)
		{
			return value >= 0 && value < EFFECTS.Length;
		}

		/// <summary>
		/// 5x5の色変換行列（知らない値はエフェクトなし）
		/// </summary>
		public static float[][] GetMatrix(int value)
		{
			// Out-of-range values such as -1 or 4 pick entry 0, the unchanged-color matrix,
			// instead of throwing.
			float[] e = EFFECTS[IsExistValue(value) ? value : 0];
			// Each call returns a new array. For a row vector [r g b a 1] the output R is r*e[0] +
			// g*e[3] + b*e[6] + e[9], so with the negative effect r = 0.2 gives -0.2 + 1 = 0.8.
			return new float[][]
			{
				new float[] { e[0], e[1], e[2], 0, 0 },
				new float[] { e[3], e[4], e[5], 0, 0 },
				new float[] { e[6], e[7], e[8], 0, 0 },
				new float[] { 0, 0, 0, 1, 0 },
				new float[] { e[9], e[10], e[11], 0, 1 }
			};
		}
	}
}
