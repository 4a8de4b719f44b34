using System;
using System.Runtime.InteropServices;

namespace ComputerVision
{
	// Structures of cvtypes.h (OpenCV 1.0), laid out as the C structs (pointers as IntPtr).
	// Quad-edge references (CvSubdiv2DEdge) are uint, as the wrapper passes them: 32-bit only.

	[StructLayout(LayoutKind.Sequential)]
	public struct CvConnectedComp
	{
		public double area;
		public CxCore.CvScalar value;
		public CxCore.CvRect rect;
		public IntPtr contour;
	}

	/// <summary>
	/// Handle of a contour scanning process (a pointer in C).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct CvContourScanner
	{
		public IntPtr ptr;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvMoments
	{
		public double m00, m10, m01, m20, m11, m02, m30, m21, m12, m03;
		public double mu20, mu11, mu02, mu30, mu21, mu12, mu03;
		public double inv_sqrt_m00;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvHuMoments
	{
		public double hu1, hu2, hu3, hu4, hu5, hu6, hu7;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvContourTree
	{
		/// <summary>
		/// The embedded header stands in for the macro's inlined fields. It must keep CvSeq's exact
		/// field order so that p1 and p2 land at their C offsets.
		/// </summary>
		public CxCore.CvSeq seq;	// CV_SEQUENCE_FIELDS()
		public CxCore.CvPoint p1;
		public CxCore.CvPoint p2;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct CvChainPtReader
	{
		/// <summary>
		/// As with seq above, the reader must match the macro's layout for code and pt to be read
		/// at the right offsets.
		/// </summary>
		public CxCore.CvSeqReader reader;	// CV_SEQ_READER_FIELDS()
		public byte code;
		public CxCore.CvPoint pt;
		/// <summary>
		/// Flattened row-major, so entry [i][j] is deltas[i * 2 + j].
		/// </summary>
		public fixed sbyte deltas[16];	// [8][2]
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvQuadEdge2D
	{
		public int flags;
		/// <summary>
		/// ByValArray marshals the four entries inline, as in the C arrays. A different SizeConst
		/// would shift every field after it.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public IntPtr[] pt;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public uint[] next;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvSubdiv2DPoint
	{
		public int flags;
		public uint first;
		public CxCore.CvPoint2D32f pt;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvSubdiv2D
	{
		/// <summary>
		/// The members after set line up only if it reproduces the macro's fields exactly.
		/// </summary>
		public CxCore.CvSet set;	// CV_SET_FIELDS()
		public IntPtr edges;
		public int quad_edges;
		public int is_geometry_valid;
		public uint recent_edge;
		public CxCore.CvPoint2D32f topleft;
		public CxCore.CvPoint2D32f bottomright;
	}

	public enum CvSubdiv2DPointLocation
	{
		CV_PTLOC_ERROR = -2,
		CV_PTLOC_OUTSIDE_RECT = -1,
		CV_PTLOC_INSIDE = 0,
		CV_PTLOC_VERTEX = 1,
		CV_PTLOC_ON_EDGE = 2
	}

	public enum CvNextEdgeType
	{
		CV_NEXT_AROUND_ORG = 0x00,
		CV_NEXT_AROUND_DST = 0x22,
		CV_PREV_AROUND_ORG = 0x11,
		CV_PREV_AROUND_DST = 0x33,
		CV_NEXT_AROUND_LEFT = 0x13,
		CV_NEXT_AROUND_RIGHT = 0x31,
		CV_PREV_AROUND_LEFT = 0x20,
		CV_PREV_AROUND_RIGHT = 0x02
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvHaarClassifierCascade
	{
		public int flags;
		public int count;
		public CxCore.CvSize orig_window_size;
		public CxCore.CvSize real_window_size;
		public double scale;
		public IntPtr stage_classifier;
		public IntPtr hid_cascade;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvKalman
	{
		public int MP;
		public int DP;
		public int CP;
		public IntPtr PosterState;
		public IntPtr PriorState;
		public IntPtr DynamMatr;
		public IntPtr MeasurementMatr;
		public IntPtr MNCovariance;
		public IntPtr PNCovariance;
		public IntPtr KalmGainMatr;
		public IntPtr PriorErrorCovariance;
		public IntPtr PosterErrorCovariance;
		public IntPtr Temp1;
		public IntPtr Temp2;
		public IntPtr state_pre;
		public IntPtr state_post;
		public IntPtr transition_matrix;
		public IntPtr control_matrix;
		public IntPtr measurement_matrix;
		public IntPtr process_noise_cov;
		public IntPtr measurement_noise_cov;
		public IntPtr error_cov_pre;
		public IntPtr gain;
		public IntPtr error_cov_post;
		public IntPtr temp1;
		public IntPtr temp2;
		public IntPtr temp3;
		public IntPtr temp4;
		public IntPtr temp5;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvConDensation
	{
		public int MP;
		public int DP;
		public IntPtr DynamMatr;
		public IntPtr State;
		public int SamplesNum;
		public IntPtr flSamples;
		public IntPtr flNewSamples;
		public IntPtr flConfidence;
		public IntPtr flCumulative;
		public IntPtr Temp;
		public IntPtr RandomSample;
		public IntPtr RandS;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvPOSITObject
	{
		public int N;
		public IntPtr inv_matr;
		public IntPtr obj_vecs;
		public IntPtr img_vecs;
	}

	public class cvtypes
	{
		/// <summary>
		/// The next edge of the quad edge (CV_SUBDIV2D_NEXT_EDGE).
		/// </summary>
		public static uint CV_SUBDIV2D_NEXT_EDGE(uint edge)
		{
			// The low two bits of an edge reference pick one of four rotated edges. Clearing them
			// gives the address of the owning CvQuadEdge2D, e.g. edge 0x1006 reads the struct at
			// 0x1004.
			CvQuadEdge2D e2d = (CvQuadEdge2D)Marshal.PtrToStructure(new IntPtr(edge & ~3u), typeof(CvQuadEdge2D));
			// edge & 3 is always 0..3, so it stays within next's four entries. For 0x1006 this
			// returns next[2].
			return e2d.next[edge & 3];
		}
	}
}
