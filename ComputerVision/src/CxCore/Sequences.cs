using System;
using System.Runtime.InteropServices;

namespace CxCore
{
	// Dynamic structures of cxtypes.h (memory storage, sequences, sets, graphs),
	// laid out as the C structs (pointers as IntPtr).

	[StructLayout(LayoutKind.Sequential)]
	public struct CvMemStorage
	{
		/// <summary>
		/// Field order and types must match the C struct exactly: sequential layout places fields
		/// by position, so inserting, removing or reordering a field shifts every later offset.
		/// </summary>
		public int signature;
		public IntPtr bottom;
		public IntPtr top;
		public IntPtr parent;
		public int block_size;
		public int free_space;
	}

	/// <summary>
	/// The prev and next fields hold native addresses of other blocks; they can only be followed by
	/// reading native memory, not as managed references.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct CvSeqBlock
	{
		public IntPtr prev;
		public IntPtr next;
		public int start_index;
		public int count;
		public IntPtr data;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvSeq
	{
		public int flags;
		public int header_size;
		public IntPtr h_prev;
		public IntPtr h_next;
		public IntPtr v_prev;
		public IntPtr v_next;
		public int total;
		public int elem_size;
		public IntPtr block_max;
		public IntPtr ptr;
		public int delta_elems;
		public IntPtr storage;
		public IntPtr free_blocks;
		public IntPtr first;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvSeqWriter
	{
		public int header_size;
		public IntPtr seq;
		public IntPtr block;
		public IntPtr pt;	// ptr in C
		public IntPtr block_min;
		public IntPtr block_max;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvSeqReader
	{
		public int header_size;
		public IntPtr seq;
		public IntPtr block;
		public IntPtr pt;	// ptr in C
		public IntPtr block_min;
		public IntPtr block_max;
		public int delta_index;
		public IntPtr prev_elem;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvSetElem
	{
		public int flags;
		public IntPtr next_free;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvSet
	{
		/// <summary>
		/// The sequence fields must stay first, as in the C macro, so that a pointer to a set can
		/// also be read as a CvSeq.
		/// </summary>
		public CvSeq seq;	// CV_SEQUENCE_FIELDS()
		public IntPtr free_elems;
		public int active_count;

		public int flags { get { return seq.flags; } }
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvGraphEdge
	{
		public int flags;
		public float weight;
		/// <summary>
		/// The C array next[2] is flattened into next and next1. The two must stay adjacent and in
		/// this order so their offsets match the array elements.
		/// </summary>
		public IntPtr next;	// next[2]
		public IntPtr next1;
		/// <summary>
		/// vtx[2] is flattened the same way into vtx and vtx1.
		/// </summary>
		public IntPtr vtx;	// vtx[2]
		public IntPtr vtx1;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvGraphVtx
	{
		public int flags;
		public IntPtr first;
		/// <summary>
		/// Because this field is extra, this struct is one pointer wider than the C vertex, so its
		/// size here does not match the C struct's size.
		/// </summary>
		public IntPtr ptr;	// the vertex's own address, set by the reader (not in the C struct)
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct CvContour
	{
		public CvSeq seq;	// CV_SEQUENCE_FIELDS()
		public CvRect rect;
		public int color;
		/// <summary>
		/// A fixed buffer keeps the three ints inline so the struct matches the C size. It needs
		/// the unsafe modifier on the struct.
		/// </summary>
		public fixed int reserved[3];
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvChain
	{
		public CvSeq seq;	// CV_SEQUENCE_FIELDS()
		public CvPoint origin;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CvAttrList
	{
		public IntPtr attr;
		public IntPtr next;
	}
}
