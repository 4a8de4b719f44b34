using System;
using System.Runtime.InteropServices;

namespace CxCore
{
	// Image and matrix headers of cxtypes.h, laid out as the C structs (pointers as IntPtr).

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct IplImage
	{
		public int nSize;
		public int ID;
		public int nChannels;
		public int alphaChannel;
		public int depth;
		/// <summary>
		/// Fixed buffers hold the C char arrays inline, which keeps every later field at its C
		/// offset.
		/// </summary>
		public fixed byte colorModel[4];
		public fixed byte channelSeq[4];
		public int dataOrder;
		public int origin;
		public int align;
		public int width;
		public int height;
		public IntPtr roi;
		public IntPtr maskROI;
		public IntPtr imageId;
		public IntPtr tileInfo;
		public int imageSize;
		public IntPtr imageData;
		public int widthStep;
		public fixed int BorderMode[4];
		public fixed int BorderConst[4];
		public IntPtr imageDataOrigin;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct IplROI
	{
		public int coi;
		public int xOffset;
		public int yOffset;
		public int width;
		public int height;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct IplConvKernel
	{
		public int nCols;
		public int nRows;
		public int anchorX;
		public int anchorY;
		public IntPtr values;
		public int nShiftR;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvMat
	{
		public int type;
		public int step;
		public IntPtr refcount;
		public int hdr_refcount;
		public IntPtr data;
		public int rows;
		public int cols;

		// unions of rows/height and cols/width in C
		public int height { get { return rows; } }
		/// <summary>
		/// Properties take no space in the layout, so only the seven fields above are marshaled.
		/// </summary>
		public int width { get { return cols; } }
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct CvMatND
	{
		public int type;
		public int dims;
		public IntPtr refcount;
		public int hdr_refcount;
		public IntPtr data;
		/// <summary>
		/// Dimension i has its size at dim[2 * i] and its step at dim[2 * i + 1].
		/// </summary>
		public fixed int dim[cxtypes.CV_MAX_DIM * 2];	// { size, step } per dimension
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct CvSparseMat
	{
		public int type;
		public int dims;
		public IntPtr refcount;
		public int hdr_refcount;
		public IntPtr heap;
		public IntPtr hashtable;
		public int hashsize;
		public int valoffset;
		public int idxoffset;
		public fixed int size[cxtypes.CV_MAX_DIM];
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvSparseNode
	{
		public uint hashval;
		public IntPtr next;
		public IntPtr ptr;	// the node's own address, set by the reader (not in the C struct)
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct CvHistogram
	{
		public int type;
		public IntPtr bins;
		/// <summary>
		/// This is the C array [CV_MAX_DIM][2] flattened, so dimension i uses thresh[2 * i] and
		/// thresh[2 * i + 1].
		/// </summary>
		public fixed float thresh[cxtypes.CV_MAX_DIM * 2];
		public IntPtr thresh2;
		public CvMatND mat;
	}
}
