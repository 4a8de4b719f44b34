using System.Runtime.InteropServices;

namespace CxCore
{
	// Points, sizes, rectangles and small value types of cxtypes.h, laid out as the C structs.

	[StructLayout(LayoutKind.Sequential)]
	public struct CvPoint
	{
		/// <summary>
		/// Sequential layout gives 8 bytes, the size CV_READ_SEQ_ELEM reads and steps by.
		/// </summary>
		public int x;
		public int y;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvPoint2D32f
	{
		public float x;
		public float y;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvPoint3D32f
	{
		public float x;
		public float y;
		public float z;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvPoint2D64f
	{
		public double x;
		public double y;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvPoint3D64f
	{
		public double x;
		public double y;
		public double z;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvSize
	{
		public int width;
		public int height;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvSize2D32f
	{
		public float width;
		public float height;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvRect
	{
		public int x;
		public int y;
		public int width;
		public int height;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvBox2D
	{
		public CvPoint2D32f center;
		public CvSize2D32f size;
		public float angle;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct CvScalar
	{
		/// <summary>
		/// The fixed buffer keeps the four doubles inline, 32 bytes, as in the C struct. The type
		/// needs unsafe code enabled.
		/// </summary>
		public fixed double val[4];

		public CvScalar(double val0, double val1, double val2, double val3)
		{
			val[0] = val0;
			val[1] = val1;
			val[2] = val2;
			val[3] = val3;
		}
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvSlice
	{
		public int start_index;
		public int end_index;

		public CvSlice(int start, int end)
		{
			start_index = start;
			end_index = end;
		}
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvTermCriteria
	{
		public int type;
		public int max_iter;
		/// <summary>
		/// Default packing aligns the double, so epsilon sits at offset 8, not 4.
		/// </summary>
		public double epsilon;
	}
}
