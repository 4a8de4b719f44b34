/*
 * Defines constants and static helpers that pack, unpack and test bit fields in the flag words of
 * native image, matrix, sequence, set, histogram and file-node structures, plus factory methods
 * that fill small value structs. Matrix type words are built by CV_MAKETYPE from a depth code and
 * a channel count, and taken apart again by CV_MAT_DEPTH, CV_MAT_CN and CV_MAT_TYPE. CV_ELEM_SIZE1
 * and CV_ELEM_SIZE turn those words into byte sizes, which CvMat, the element-pointer readers and
 * cvCvToIplDepth rely on. Header checks mask the top 16 bits of a flag word with CV_MAGIC_MASK and
 * compare them to a per-structure magic value. The sequence reader and writer helpers move a raw
 * position pointer through native blocks and call cxcore to change or allocate a block when a
 * boundary is crossed.
 */
namespace CxCore
{
	using System;
	using System.Drawing;
	using System.Runtime.InteropServices;
	
	//-----------------------------------------------------------
	// cxtypes.h
	//-----------------------------------------------------------
	public class cxtypes{
	
    /// <summary>
    /// Signed IPL depths are the bit count ORed with this top bit, so IPL_DEPTH_16S is 0x80000010
    /// and the low bits still give the bit width.
    /// </summary>
    public const uint IPL_DEPTH_SIGN =		0x80000000;
    public const uint IPL_DEPTH_1U	=		1;
    public const uint IPL_DEPTH_8U	=		8;
    public const uint IPL_DEPTH_16U	=		16;
    public const uint IPL_DEPTH_32F	=		32;
    public const uint IPL_DEPTH_8S	=		(IPL_DEPTH_SIGN| 8);
    public const uint IPL_DEPTH_16S	=		(IPL_DEPTH_SIGN|16);
    public const uint IPL_DEPTH_32S	=		(IPL_DEPTH_SIGN|32);

    public const int IPL_DATA_ORDER_PIXEL =   0;
    public const int IPL_DATA_ORDER_PLANE =   1;

    public const int IPL_ORIGIN_TL		  =   0;
    public const int IPL_ORIGIN_BL		  =   1;

    public const int IPL_ALIGN_4BYTES	  =   4;
    public const int IPL_ALIGN_8BYTES	  =   8;
    public const int IPL_ALIGN_16BYTES	  =  16;
    public const int IPL_ALIGN_32BYTES	  =  32;

    public const int IPL_ALIGN_DWORD	  =   IPL_ALIGN_4BYTES;
    public const int IPL_ALIGN_QWORD	  =   IPL_ALIGN_8BYTES;

    public const int IPL_BORDER_CONSTANT  =   0;
    public const int IPL_BORDER_REPLICATE =   1;
    public const int IPL_BORDER_REFLECT   =   2;
    public const int IPL_BORDER_WRAP  	  =   3;

    /// <summary>
    /// These three values are separate bits (1, 2, 4), so they can be ORed together to name several
    /// parts of an image at once.
    /// </summary>
    public const int IPL_IMAGE_HEADER 	  =	1;
    public const int IPL_IMAGE_DATA   	  =	2;
    public const int IPL_IMAGE_ROI    	  =	4;

    public const int IPL_BORDER_REFLECT_101  =    4;
    
    public const string CV_TYPE_NAME_IMAGE = "opencv-image";
    
    /// <summary>
    /// Returns the marshaled byte size of the managed IplImage struct, computed on each call rather
    /// than stored as a constant.
    /// </summary>
    public static int IPL_IMAGE_MAGIC_VAL(){
		return Marshal.SizeOf(typeof(IplImage));
    }
	
    public const int IPL_DEPTH_64F = 64;
	
    /******************************* Matrix elements types ***********************************/

    /*
    Matrix type: array of arrays
    ------------------------------
      
    Element type: it is defined by single number that consists of two parts: 
    element kind ( real or complex ) and element bit-depth: 
    CV_?(S|U|F)C<number_of_channels> <=> IPL_DEPTH_<bit-depth> & IPL_DEPTH_SIGN (<=> sign = IPL_DEPTH_<bit-depth>s)
    O <= 6 (CV_8U..CV_USRTYPE), 1 <= channels <= CV_CN_MAX (64).
    For complex numbers CV_C* is placed instead of CV_?.
    */
	
	public const uint CV_MAGIC_MASK = 0xFFFF0000;
	/// <summary>
	/// Every magic value keeps its low 16 bits zero, so a type word can carry the magic in its top
	/// half and element type and flags in its bottom half; each header check masks with
	/// CV_MAGIC_MASK before comparing.
	/// </summary>
	public const int CV_MAT_MAGIC_VAL = 0x42420000;
	public const string CV_TYPE_NAME_MAT = "opencv-matrix";
	
	private const double CV_PI = 3.141592653589793;
	private const double CV_LOG2 = 0.6931471805599453;
	
	/// <summary>
	/// Looks only at the magic in the top 16 bits of type; the data pointer is not examined here.
	/// </summary>
	public static bool CV_IS_MATND_HDR(CvMatND mat){
		return ((mat.type & CV_MAGIC_MASK) == CV_MATND_MAGIC_VAL);
	}
	
	public static bool CV_IS_MATND(CvMatND mat){
		// Adds a non-zero data pointer to the header test, so a correctly tagged header with no
		// allocated data returns false.
		return (CV_IS_MATND_HDR(mat) && mat.data != System.IntPtr.Zero);
	}
	
	//-------------------------------------
	// @brief Masks for cvMatND
	//-------------------------------------
    public const int CV_MATND_MAGIC_VAL=0x42430000;
	public const string CV_TYPE_NAME_MATND = "opencv-nd-matrix";
	
	public const int CV_MAX_DIM = 32;
	
	public const int CV_MAX_DIM_HEAP=(1 << 16);
	
	//-------------------------------------
	// @brief Masks for cvSparseMat
	//-------------------------------------
	public const int CV_SPARSE_MAT_MAGIC_VAL=0x42440000;
    public const string CV_TYPE_NAME_SPARSE_MAT="opencv-sparse-matrix";
	
	public static bool CV_IS_SPARSE_MAT_HDR(CvSparseMat mat){
		return ((mat.type & CV_MAGIC_MASK) == CV_SPARSE_MAT_MAGIC_VAL);
	}
	
	public static bool CV_IS_SPARSE_MAT(CvSparseMat mat){
		// Gives the same result as the header check; no data pointer is tested.
		return (CV_IS_SPARSE_MAT_HDR(mat));
	}
	
	public static IntPtr CV_NODE_IDX(CvSparseMat mat, CvSparseNode node)
	{
		// The node's index array starts idxoffset bytes past the node's start, and CV_NODE_VAL
		// does the same with valoffset; both offsets are read from the matrix header, so a node
		// must be paired with the matrix that owns it.
		return node.ptr+mat.idxoffset;
	}
	
	public static IntPtr CV_NODE_VAL(CvSparseMat mat, CvSparseNode node)
	{
		return node.ptr+mat.valoffset;
	}
	
	/******************************** Histogram *************************************/
	public const int CV_HIST_MAGIC_VAL      =0x42450000;
	/// <summary>
	/// The uniform flag (bit 10) and the ranges flag (bit 11) sit below the magic in the upper 16
	/// bits of hist.type, so they can be set alongside CV_HIST_MAGIC_VAL.
	/// </summary>
	public const int CV_HIST_UNIFORM_FLAG   =(1 << 10);
/* indicates whether bin ranges are set already or not */
	public const int CV_HIST_RANGES_FLAG    =(1 << 11);
	
	public const int CV_HIST_ARRAY          =0;
	public const int CV_HIST_SPARSE         =1;
	public const int CV_HIST_TREE           =CV_HIST_SPARSE;
	
/* should be used as a parameter only,
   it turns to CV_HIST_UNIFORM_FLAG of hist->type */
	public const int CV_HIST_UNIFORM        =1;
	
	public static bool CV_IS_HIST(CvHistogram hist)
	{
		return (hist.type & CV_MAGIC_MASK) == CV_HIST_MAGIC_VAL;
	}
	
	public static bool CV_IS_UNIFORM_HIST(CvHistogram hist)
	{
		return (hist.type & CV_HIST_UNIFORM_FLAG)!=0;
	}
	
	public static bool CV_IS_SPARSE_HIST(CvHistogram hist)
	{
		// Reads a CvSparseMat header out of the native memory at hist.bins and tests its magic;
		// hist.bins must point at memory large enough to be read as that header, because the read
		// happens before any check.
		return CV_IS_SPARSE_MAT((CvSparseMat)Marshal.PtrToStructure(hist.bins,typeof(CvSparseMat)));
	}
	
	public static bool CV_HIST_HAS_RANGES(CvHistogram hist)
	{
		return (hist.type & CV_HIST_RANGES_FLAG) !=0;
	}
	
	#region constants
	/*
	/*****************************************************************************************\
	*                                Dynamic data structures                                  *
	\*****************************************************************************************/

	/******************************** Memory storage ****************************************/
	public const string CV_TYPE_NAME_SEQ ="opencv-sequence";
	public const string CV_TYPE_NAME_SEQ_TREE="opencv-sequence-tree";
	public const string CV_TYPE_NAME_GRAPH="opencv-graph";

	public static bool CV_IS_STORAGE(CvMemStorage storage)
	{
		// A storage is recognised by its signature field rather than a type or flags field.
		return (storage.signature & CV_MAGIC_MASK) == CV_STORAGE_MAGIC_VAL;
	}

	public const int CV_STORAGE_MAGIC_VAL  =0x42890000; /* "storage" header */

	/******************************** Sequence ****************************************/

	public const int CV_SEQ_MAGIC_VAL          =0x42990000;

	public static bool CV_IS_SEQ(CvSeq seq)
	{
		return (seq.flags & CV_MAGIC_MASK) == CV_SEQ_MAGIC_VAL ;
	}

	public const int CV_SET_MAGIC_VAL          =0x42980000;
	public const int CV_SET_ELEM_IDX_MASK      =((1 << 26) - 1);
	/// <summary>
	/// 1 &lt;&lt; 31 in an int is the sign bit, so a set element whose free flag is set has
	/// negative flags; CV_IS_SET_ELEM relies on this by testing flags &gt;= 0.
	/// </summary>
	public const int CV_SET_ELEM_FREE_FLAG     =(1 << (sizeof(int)*8-1));
	/* Checks whether the element pointer is from set or free space */
	public static bool CV_IS_SET_ELEM(CvSetElem ptr)
	{
		return ptr.flags >= 0;
	}

	public static bool CV_IS_SET(CvSet set)
	{
		// Both CV_IS_SET overloads read the same flags field, one from a CvSet and one from a
		// CvSeq; CV_IS_SUBDIV2D calls the CvSeq form.
		return (set.flags & CV_MAGIC_MASK) == CV_SET_MAGIC_VAL;
	}

	public static bool CV_IS_SET(CvSeq set)
	{
		return (set.flags & CV_MAGIC_MASK) == CV_SET_MAGIC_VAL;
	}

	/* Typed sequence */

	public const int CV_SEQ_ELTYPE_BITS         =9;
	/// <summary>
	/// The low 9 bits of a sequence's flags (mask 511) hold its element type, which is itself a
	/// CV_MAKETYPE value.
	/// </summary>
	public const int CV_SEQ_ELTYPE_MASK         =((1 << CV_SEQ_ELTYPE_BITS) - 1);

	public const int CV_SEQ_ELTYPE_GENERIC      =0;

	public const int CV_SEQ_ELTYPE_PTR          =7;
	public const int CV_SEQ_ELTYPE_PPOINT       =CV_SEQ_ELTYPE_PTR;  /* &(x->flags) */
	public const int CV_SEQ_ELTYPE_GRAPH_EDGE   =0;  /* &(x->first_edge) */
	public const int CV_SEQ_ELTYPE_GRAPH_VERTEX =0;  /* &(x->first_edge) */
	public const int CV_SEQ_ELTYPE_TRIAN_ATR    =0;  /* &(x->vtx[i]) */
	public const int CV_SEQ_ELTYPE_CONNECTED_COMP =0; /* &(x->comp[i].rect) */
	/// <summary>
	/// These are static fields, not constants, because CV_MAKETYPE is a method. Static initializers
	/// run in textual order, so the fields that combine them, CV_SEQ_POINT_SET and the ones after
	/// it, must stay below them or they would read 0. Example: CV_SEQ_ELTYPE_POINT = 4 + ((2 - 1)
	/// &lt;&lt; 3) = 12.
	/// </summary>
	public static int CV_SEQ_ELTYPE_POINT       =CV_MAKETYPE(CV_32S,2);  /* (x->x,x->y) */
	public static int CV_SEQ_ELTYPE_CODE        =CV_MAKETYPE(CV_8U,1);  /* freeman code: 0..7 */
	public static int CV_SEQ_ELTYPE_INDEX       =CV_MAKETYPE(CV_32S,1);  /* #(x->data.i) */
	public static int CV_SEQ_ELTYPE_POINT3D     =CV_MAKETYPE(CV_32F,3);  /* (x->x,x->y,x->z)  */

	/* Sequence types */
	public const int CV_SEQ_KIND_BITS           =3;
	/// <summary>
	/// The kind takes bits 9 to 11: the mask is 7 &lt;&lt; 9 = 3584, and each kind below is its
	/// number shifted left by 9 (CURVE 512, BIN_TREE 1024, GRAPH 1536, SUBDIV2D 2048).
	/// </summary>
	public const int CV_SEQ_KIND_MASK           =(((1 << CV_SEQ_KIND_BITS) - 1)<<CV_SEQ_ELTYPE_BITS);

  /* types of sequences */
	public const int CV_SEQ_KIND_GENERIC        =(0 << CV_SEQ_ELTYPE_BITS);
	public const int CV_SEQ_KIND_CURVE          =(1 << CV_SEQ_ELTYPE_BITS); 
	public const int CV_SEQ_KIND_BIN_TREE       =(2 << CV_SEQ_ELTYPE_BITS);

/* types of sparse sequences (sets) */
	public const int CV_SEQ_KIND_GRAPH          =(3 << CV_SEQ_ELTYPE_BITS);
	public const int CV_SEQ_KIND_SUBDIV2D       =(4 << CV_SEQ_ELTYPE_BITS);

	/* flags */
	public const int CV_SEQ_FLAG_SHIFT          =(CV_SEQ_KIND_BITS + CV_SEQ_ELTYPE_BITS);
	public const int CV_SEQ_FLAG_CLOSED         =(1 << CV_SEQ_FLAG_SHIFT);
	public const int CV_SEQ_FLAG_SIMPLE         =(2 << CV_SEQ_FLAG_SHIFT);
	public const int CV_SEQ_FLAG_CONVEX         =(4 << CV_SEQ_FLAG_SHIFT);
	public const int CV_SEQ_FLAG_HOLE           =(8 << CV_SEQ_FLAG_SHIFT);

	/* Identifiers of some generic types */
	public static int CV_SEQ_POINT_SET      = (CV_SEQ_KIND_GENERIC | CV_SEQ_ELTYPE_POINT);
	public static int CV_SEQ_POINT3D_SET    = (CV_SEQ_KIND_GENERIC | CV_SEQ_ELTYPE_POINT3D);
	public static int CV_SEQ_POLYLINE       = (CV_SEQ_KIND_CURVE | CV_SEQ_ELTYPE_POINT);
	public static int CV_SEQ_POLYGON        = (CV_SEQ_FLAG_CLOSED | CV_SEQ_POLYLINE);
	public static int CV_SEQ_CONTOUR        = CV_SEQ_POLYGON;
	public static int CV_SEQ_SIMPLE_POLYGON = (CV_SEQ_FLAG_SIMPLE | CV_SEQ_POLYGON);
	public static int CV_SEQ_CHAIN          = (CV_SEQ_KIND_CURVE | CV_SEQ_ELTYPE_CODE);
	public static int CV_SEQ_CHAIN_CONTOUR  = (CV_SEQ_FLAG_CLOSED | CV_SEQ_CHAIN);

	public int CV_SEQ_INDEX          = (CV_SEQ_KIND_GENERIC | CV_SEQ_ELTYPE_INDEX);

	public static int CV_SEQ_ELTYPE(CvSeq seq){
		// The element type is flags & 511, while CV_SEQ_KIND leaves the kind bits in place (flags
		// & 3584), so its result compares directly with the already-shifted CV_SEQ_KIND_*
		// constants.
		return (seq.flags & CV_SEQ_ELTYPE_MASK);
	}

	public static int CV_SEQ_KIND(CvSeq seq){
		return (seq.flags & CV_SEQ_KIND_MASK);
	}
	
	public static int CV_SEQ_KIND(CvSet seq){
		return (seq.flags & CV_SEQ_KIND_MASK);
	}

	public static bool CV_IS_SEQ_INDEX(CvSeq seq){
		// An index sequence needs element type CV_32SC1 (value 4) and the generic kind (0); any
		// other kind fails even when the element type matches.
		return ((CV_SEQ_ELTYPE(seq) == CV_SEQ_ELTYPE_INDEX) && 
                (CV_SEQ_KIND(seq) == CV_SEQ_KIND_GENERIC));
	}

	/* flag checking */
	public static bool CV_IS_SEQ_CURVE (CvSeq seq){
		return (CV_SEQ_KIND(seq) == CV_SEQ_KIND_CURVE);
	}

	public static bool CV_IS_SEQ_CLOSED(CvSeq seq){
		return ((seq.flags & CV_SEQ_FLAG_CLOSED) != 0);
	}

	public static bool CV_IS_SEQ_CONVEX(CvSeq seq){
		return ((seq.flags & CV_SEQ_FLAG_CONVEX) != 0);
	}

	public static bool CV_IS_SEQ_HOLE(CvSeq seq){
		return ((seq.flags & CV_SEQ_FLAG_HOLE) != 0);
	}

	public static bool CV_IS_SEQ_SIMPLE(CvSeq seq){
		// A sequence with the convex bit set counts as simple even when the simple bit is clear.
		return (((seq.flags & CV_SEQ_FLAG_SIMPLE) != 0) || CV_IS_SEQ_CONVEX(seq));
	}

	/* type checking macros */
	public static bool CV_IS_SEQ_POINT_SET(CvSeq seq){
		// Accepts two-channel 32-bit integer (12) or two-channel float (13) elements, whatever the
		// sequence kind is.
		return ((CV_SEQ_ELTYPE(seq) == CV_32SC2) ||
                (CV_SEQ_ELTYPE(seq) == CV_32FC2));
	}

	public static bool CV_IS_SEQ_POINT_SUBSET(CvSeq seq){
		return (CV_IS_SEQ_INDEX(seq) || CV_SEQ_ELTYPE(seq) == CV_SEQ_ELTYPE_PPOINT);
	}

	public static bool CV_IS_SEQ_POLYLINE(CvSeq seq){
		return (CV_SEQ_KIND(seq) == CV_SEQ_KIND_CURVE && CV_IS_SEQ_POINT_SET(seq));
	}
	
	public static bool CV_IS_SEQ_POLYGON(CvSeq seq){
		return (CV_IS_SEQ_POLYLINE(seq) && CV_IS_SEQ_CLOSED(seq));
	}

	public static bool CV_IS_SEQ_CHAIN(CvSeq seq){
		// The chain test checks for a one-byte element size instead of checking the element type
		// bits.
		return (CV_SEQ_KIND(seq) == CV_SEQ_KIND_CURVE && seq.elem_size == 1);
	}

	public static bool CV_IS_SEQ_CONTOUR(CvSeq seq){
		// A contour must be closed and also be either a curve of points or a chain.
		return (CV_IS_SEQ_CLOSED(seq) && (CV_IS_SEQ_POLYLINE(seq) || CV_IS_SEQ_CHAIN(seq)));
	}

	public static bool CV_IS_SEQ_CHAIN_CONTOUR(CvSeq seq){
		return (CV_IS_SEQ_CHAIN(seq) && CV_IS_SEQ_CLOSED(seq));
	}

	public static bool CV_IS_SEQ_POLYGON_TREE(CvSeq seq){
		// CV_SEQ_ELTYPE_TRIAN_ATR is 0, so this needs element type bits of 0 and the binary-tree
		// kind (1024).
		return (CV_SEQ_ELTYPE(seq) == CV_SEQ_ELTYPE_TRIAN_ATR &&
				CV_SEQ_KIND(seq) == CV_SEQ_KIND_BIN_TREE );
	}
	public const int CV_SEQ_POLYGON_TREE=(CV_SEQ_ELTYPE_TRIAN_ATR |
                              CV_SEQ_KIND_BIN_TREE);
	public const int CV_SEQ_CONNECTED_COMP=(CV_SEQ_ELTYPE_CONNECTED_COMP |
                                CV_SEQ_KIND_GENERIC);
	

	public static bool CV_IS_GRAPH(CvSet seq){
		// Uses the CvSet overloads, so the magic must be the set magic and the kind bits must
		// equal 1536.
		return (CV_IS_SET(seq) && CV_SEQ_KIND(seq) == CV_SEQ_KIND_GRAPH);
	}

	public static bool CV_IS_GRAPH_ORIENTED(CvSeq seq){
		// Tests bit 12 (4096), which has the same value as CV_SEQ_FLAG_CLOSED; which of the two
		// meanings applies depends on whether the sequence is a graph.
		return ((seq.flags & CV_GRAPH_FLAG_ORIENTED) != 0);
	}
	
	public const int CV_GRAPH_FLAG_ORIENTED    =(1 << 12);

	public const int CV_GRAPH                  =CV_SEQ_KIND_GRAPH;
	public const int CV_ORIENTED_GRAPH         =(CV_SEQ_KIND_GRAPH | CV_GRAPH_FLAG_ORIENTED);
	
	public static bool CV_IS_SUBDIV2D(CvSeq seq){
    return (CV_IS_SET(seq) && CV_SEQ_KIND(seq) == CV_SEQ_KIND_SUBDIV2D);}
/**************** element retrieving macros ****************/

	public static IntPtr CV_SEQ_ELEM(ref CvSeq seq, int index){
		// Hands the lookup to cxcore and returns a raw pointer into the sequence's memory; the
		// caller marshals the element from that pointer.
		return cxcore.CvGetSeqElem(ref seq, index);
	}
    //
    // has O(n) time complexity *
    //
    // Calculates linear index of the sequence element
    public static IntPtr CV_GET_SEQ_ELEM(ref CvSeq seq, int index){
		return CV_SEQ_ELEM(ref seq, index);
	}

/* Add element to sequence: */
	public static void CV_WRITE_SEQ_ELEM_VAR(IntPtr elem_ptr, ref CvSeqWriter writer){
		// The current block is full once pt reaches block_max, so a new block is requested first
		// and the copy below always lands inside allocated space.
		if(writer.pt.ToInt64() >= writer.block_max.ToInt64()){
			cxcore.CvCreateSeqBlock(ref writer);
		}
		// The element size is read from the native sequence header on every call by marshaling a
		// whole CvSeq. elem_ptr must point at that many readable bytes. memcpy copies that many
		// bytes and pt then moves by the same amount, so 8-byte elements advance pt by 8 on each
		// call until it reaches block_max.
		CvSeq seq = (CvSeq)Marshal.PtrToStructure(writer.seq,typeof(CvSeq));
		int elem_size = seq.elem_size;
		OtherLibs.highgui.memcpy(writer.pt, elem_ptr, elem_size);
		writer.pt = (IntPtr)(writer.pt.ToInt64()+elem_size);
	}

	// special macro for cases when the element size is a constant, known at the compile time
	public static void CV_WRITE_SEQ_ELEM(IntPtr elem, ref CvSeqWriter writer){
		// Follows the same steps as CV_WRITE_SEQ_ELEM_VAR; the element size still comes from the
		// header at run time, not from a fixed value.
		if(writer.pt.ToInt64() >= writer.block_max.ToInt64()){
			cxcore.CvCreateSeqBlock(ref writer);
		}
		CvSeq sqe = (CvSeq)Marshal.PtrToStructure(writer.seq,typeof(CvSeq));
		int elem_size = sqe.elem_size;
		OtherLibs.highgui.memcpy(writer.pt, elem, elem_size);
		writer.pt = (IntPtr)(writer.pt.ToInt64()+elem_size);
	}

	public static void CV_NEXT_SEQ_ELEM(int elem_size, ref CvSeqReader reader){
		// pt moves first and is checked afterwards, so stepping onto block_max triggers
		// CvChangeSeqBlock with +1, which repositions the reader in the next block.
		reader.pt = new IntPtr(reader.pt.ToInt64()+elem_size);
		if(reader.pt.ToInt64() >= reader.block_max.ToInt64()){
			cxcore.CvChangeSeqBlock(ref reader,1);
		}
	}

	public static void CV_PREV_SEQ_ELEM(int elem_size, ref CvSeqReader reader){
		// The backward step mirrors the forward one: pt drops by elem_size, and falling below
		// block_min switches to the previous block with -1.
		reader.pt = new IntPtr(reader.pt.ToInt64()-elem_size);
		if(reader.pt.ToInt64() < reader.block_min.ToInt64()){
			cxcore.CvChangeSeqBlock(ref reader,-1);
		}
	}

	/* Move reader position forward: */
	public static void CV_READ_SEQ_ELEM(ref CvPoint point, ref CvSeqReader reader){
		// Reads a CvPoint at the current position and then advances by Marshal.SizeOf(CvPoint).
		// The sequence's elements must be exactly that size, as with CV_SEQ_ELTYPE_POINT, or the
		// reader drifts off element boundaries.
		point = (CvPoint)Marshal.PtrToStructure(reader.pt, typeof(CvPoint));
		CV_NEXT_SEQ_ELEM(Marshal.SizeOf(typeof(CvPoint)), ref reader);
	}

	/* Move reader position backward: */
	public static void CV_REV_READ_SEQ_ELEM(ref CvPoint point, ref CvSeqReader reader){
		// Reads first and then steps back, so a sequence of calls returns elements from the
		// starting position toward the front.
		point = (CvPoint)Marshal.PtrToStructure(reader.pt, typeof(CvPoint));
		CV_PREV_SEQ_ELEM(Marshal.SizeOf(typeof(CvPoint)), ref reader);
	}
	
	/**************** Sequence types ****************/
	private CvAttrList CvAttrList(IntPtr attr, IntPtr next){
		// Builds an attribute-list node from two native pointers; it is an instance method, so
		// callers need a cxtypes object.
		CvAttrList list = new CvAttrList();
		list.attr = attr;
		list.next = next;
		return list;
	}

	/******************************** File storage ****************************************/
	public const int CV_STORAGE_READ          = 0;
	public const int CV_STORAGE_WRITE         = 1;
	public const int CV_STORAGE_WRITE_TEXT    = CV_STORAGE_WRITE;
	public const int CV_STORAGE_WRITE_BINARY  = CV_STORAGE_WRITE;
	public const int CV_STORAGE_APPEND        = 2;

	/************************ Old-style XML reading/writing *******************************/
	/* CvXMLNode type bits in the flags field. */
	public const int CV_NODE_NONE        =     (0);
	/// <summary>
	/// Node type codes use the low 3 bits (mask 7); aliases share a value, so INT and INTEGER, REAL
	/// and FLOAT, and STR and STRING are interchangeable.
	/// </summary>
	public const int CV_NODE_INT         =     (1);	// ... the same as CV_STORAGE_INT  and used only for reading FileStorage
	public const int CV_NODE_INTEGER     =     (1);
	public const int CV_NODE_REAL        =     (2);
	public const int CV_NODE_FLOAT       =     (2); /* same as CV_NODE_REAL */
	public const int CV_NODE_STR         =     (3);
	public const int CV_NODE_STRING      =     (3); /* same as CV_NODE_STR */
	public const int CV_NODE_REF         =     (4); /* not used */
	public const int CV_NODE_SEQ         =     (5);
	public const int CV_NODE_MAP         =     (6);
	public const int CV_NODE_TYPE_MASK   =     (7);

	/* file node flags */
	public const int CV_NODE_FLOW        =     8; /* Used only for writing structures in YAML format. */
	public const int CV_NODE_USER        =    16;
	public const int CV_NODE_EMPTY       =    32;
	public const int CV_NODE_NAMED       =    64;

	public const int CV_NODE_SEQ_SIMPLE  =   256;

/************************************ CvFileNode *********************************************/
	public static int CV_NODE_TYPE(int flags){
		// Example: flags 6 | 64 (a named map) give type 6 here, and CV_NODE_HAS_NAME returns true
		// for the same word.
		return (flags & CV_NODE_TYPE_MASK);
	}

	public static bool CV_NODE_IS_INT(int flags){
		return (CV_NODE_TYPE(flags) == CV_NODE_INTEGER);
	}

	public static bool CV_NODE_IS_REAL(int flags){
		return (CV_NODE_TYPE(flags) == CV_NODE_REAL);
	}

	public static bool CV_NODE_IS_STRING(int flags){
		return (CV_NODE_TYPE(flags) == CV_NODE_STRING);
	}

	public static bool CV_NODE_IS_SEQ(int flags){
		return (CV_NODE_TYPE(flags) == CV_NODE_SEQ);
	}

	public static bool CV_NODE_IS_MAP(int flags){
		return (CV_NODE_TYPE(flags) == CV_NODE_MAP);
	}

	public static bool CV_NODE_IS_COLLECTION(int flags){
		// Compares with >= SEQ, so types 5, 6 and 7 all count as collections; 7 is the mask value
		// itself.
		return (CV_NODE_TYPE(flags) >= CV_NODE_SEQ);
	}
	
	public static bool CV_NODE_IS_FLOW(int flags){
		return ((flags & CV_NODE_FLOW) != 0);
	}
	
	public static bool CV_NODE_IS_EMPTY(int flags){
		return ((flags & CV_NODE_EMPTY) != 0);
	}
	
	public static bool CV_NODE_IS_USER(int flags){
		return ((flags & CV_NODE_USER) != 0);
	}

	public static bool CV_NODE_HAS_NAME(int flags){
		return ((flags & CV_NODE_NAMED) != 0);
	}

	/****************************************************************************************/
	/*                                       Matrix type                                    */
	/****************************************************************************************/
	public const int CV_CN_MAX     =64;
	/// <summary>
	/// A matrix type word keeps the depth in its low 3 bits and the channel count minus one in the
	/// next 6 bits, which allows 8 depths and up to 64 channels.
	/// </summary>
	public const int CV_CN_SHIFT   =3;
	public const int CV_DEPTH_MAX  =(1 << CV_CN_SHIFT);
	
	/* Predefined constants */
	public const int CV_8U  =0;
	public const int CV_8S  =1;
	public const int CV_16U =2;
	public const int CV_16S =3;
	public const int CV_32S =4;
	public const int CV_32F =5;
	public const int CV_64F =6;
	public const int CV_USRTYPE1=7;
	
	public const int CV_AUTO_STEP = 0x7fffffff;

	/// <summary>
	/// Example: CV_MAKETYPE(CV_32F, 3) = 5 + (2 &lt;&lt; 3) = 21; then CV_MAT_DEPTH(21) = 21 &amp;
	/// 7 = 5 and CV_MAT_CN(21) = ((21 &amp; 504) &gt;&gt; 3) + 1 = 3. A count above 64 spills past
	/// bit 8, and a count of 0 makes cn - 1 negative. CV_MAKE_TYPE computes the same value.
	/// </summary>
	public static int CV_MAKETYPE(int depth,int cn){ return (depth + ((cn-1) << CV_CN_SHIFT)); }
	public static int CV_MAKE_TYPE(int depth,int cn){ return (depth + ((cn-1) << CV_CN_SHIFT)); }

	public static int CV_8UC(int n){ return CV_MAKETYPE(CV_8U, n); }
	public static int CV_8SC(int n){ return CV_MAKETYPE(CV_8S, n); }
	public static int CV_16UC(int n){ return CV_MAKETYPE(CV_16U, n); }
	public static int CV_16SC(int n){ return CV_MAKETYPE(CV_16S, n); }
	public static int CV_32SC(int n){ return CV_MAKETYPE(CV_32S, n); }
	public static int CV_32FC(int n){ return CV_MAKETYPE(CV_32F, n); }
	public static int CV_64FC(int n){ return CV_MAKETYPE(CV_64F, n); }
	
	/* These are more convenient successors of the above types.
	They make it unnecessary to use CV_MAKETYPE or its variations to create
	array element type identifiers, instead you may use CV_8UC1, CV_8UC3 etc. */
	public static int CV_8UC1=CV_MAKETYPE(CV_8U,1);
	public static int CV_8UC2=CV_MAKETYPE(CV_8U,2);
	public static int CV_8UC3=CV_MAKETYPE(CV_8U,3);
	public static int CV_8UC4=CV_MAKETYPE(CV_8U,4);

	public static int CV_8SC1=CV_MAKETYPE(CV_8S,1);
	public static int CV_8SC2=CV_MAKETYPE(CV_8S,2);
	public static int CV_8SC3=CV_MAKETYPE(CV_8S,3);
	public static int CV_8SC4=CV_MAKETYPE(CV_8S,4);

	public static int CV_16UC1=CV_MAKETYPE(CV_16U,1);
	public static int CV_16UC2=CV_MAKETYPE(CV_16U,2);
	public static int CV_16UC3=CV_MAKETYPE(CV_16U,3);
	public static int CV_16UC4=CV_MAKETYPE(CV_16U,4);

	public static int CV_16SC1=CV_MAKETYPE(CV_16S,1);
	public static int CV_16SC2=CV_MAKETYPE(CV_16S,2);
	public static int CV_16SC3=CV_MAKETYPE(CV_16S,3);
	public static int CV_16SC4=CV_MAKETYPE(CV_16S,4);

	public static int CV_32SC1=CV_MAKETYPE(CV_32S,1);
	public static int CV_32SC2=CV_MAKETYPE(CV_32S,2);
	public static int CV_32SC3=CV_MAKETYPE(CV_32S,3);
	public static int CV_32SC4=CV_MAKETYPE(CV_32S,4);

	public static int CV_32FC1=CV_MAKETYPE(CV_32F,1);
	public static int CV_32FC2=CV_MAKETYPE(CV_32F,2);
	public static int CV_32FC3=CV_MAKETYPE(CV_32F,3);
	public static int CV_32FC4=CV_MAKETYPE(CV_32F,4);

	public static int CV_64FC1=CV_MAKETYPE(CV_64F,1);
	public static int CV_64FC2=CV_MAKETYPE(CV_64F,2);
	public static int CV_64FC3=CV_MAKETYPE(CV_64F,3);
	public static int CV_64FC4=CV_MAKETYPE(CV_64F,4);
	
	/* m at row y and column x */
	public static double cvmGet(CvMat mat, int row, int col){
		return cxcore.CvGetReal2D(ref mat,row,col);
	}
	
	public static void cvmSet(ref CvMat mat, int row, int col, double value)
	{
		cxcore.CvSetReal2D(ref mat, row, col, value);
	}
	
	public static uint cvCvToIplDepth(int type)
	{
		// Only the depth bits of type are used, so the channel count has no effect on the result.
		int depth = CV_MAT_DEPTH(type);
		int is_sgn;
		switch ( depth )
		{
		case CV_8S: case CV_16S: case CV_32S:
			// CV_SET_ELEM_FREE_FLAG is 1 << 31; cast to uint it is 0x80000000, the same bit as
			// IPL_DEPTH_SIGN, so the three signed depths get the IPL sign bit.
			is_sgn = CV_SET_ELEM_FREE_FLAG;
			break;
		default:
			is_sgn = 0;
			break;
		}
		
		// The bit width is the per-channel byte size times 8, which gives the IPL_DEPTH_* layout:
		// width in the low bits, sign in the top bit.
		uint elem_bit_depth = (uint)(CV_ELEM_SIZE1(depth) * 8);
		
		return elem_bit_depth | (uint)is_sgn;
	}
	
	/************************************ CvPoint ************************************************/
	public static CvPoint CvPoint(int x, int y){
		CvPoint point = new CvPoint();
		point.x = x;
		point.y = y;
		return point;
	}
	
	public static CvPoint2D32f CvPoint2D32f(double x, double y)
	{
		CvPoint2D32f point = new CvPoint2D32f();
		point.x = (float)x;
		point.y = (float)y;
		return point;
	}
	
	public static CvPoint2D32f CvPointTo32f(CvPoint point)
	{
		// The float coordinates widen to double to fit the CvPoint2D32f parameters and are
		// narrowed back to float inside it.
		return CvPoint2D32f((float)point.x, (float)point.y);
	}
	
	public static CvPoint CvPointFrom32f(CvPoint2D32f point)
	{
		CvPoint ipt = new CvPoint();
		// Each coordinate goes through CvRound rather than a cast, so fractional values are
		// rounded instead of truncated.
		ipt.x = cxcore.CvRound(point.x);
		ipt.y = cxcore.CvRound(point.y);
		return ipt;
	}
	
	public static CvPoint3D32f CvPoint3D32f(double x, double y, double z)
	{
		CvPoint3D32f point = new CvPoint3D32f();
		point.x = (float)x;
		point.y = (float)y;
		point.z = (float)z;
		return point;
	}
	
	public static CvPoint2D64f CvPoint2D64f(double x, double y)
	{
		CvPoint2D64f point = new CvPoint2D64f();
		point.x = x;
		point.y = y;
		return point;
	}
	
	public static CvPoint3D64f CvPoint3D64f(double x, double y, double z)
	{
		CvPoint3D64f point = new CvPoint3D64f();
		point.x = x;
		point.y = y;
		point.z = z;
		return point;
	}
	
	/************************************ CvSize ************************************************/
	public static CvSize CvSize(int width, int height)
	{
		CvSize size = new CvSize();
		size.width=width;
		size.height=height;
		return size;
	}
	
	public static CvSize2D32f CvSize2D32f(double width, double height)
	{
		CvSize2D32f size = new CvSize2D32f();
		size.width = (float)width;
		size.height = (float)height;
		return size;
	}
	/************************************ ROI ************************************************/
	public static CvRect cvRect(int x, int y, int width, int height)
	{
		// CvRect is declared without new, and all four fields are assigned before the return,
		// which C# requires before a struct local can be used.
		CvRect r;
		r.x = x;
		r.y = y;
		r.width = width;
		r.height = height;
		return r;
	}
	
	/// <summary>
	/// Copies the rectangle into an ROI together with the channel index coi; cvROIToRect drops coi,
	/// so a round trip keeps only the geometry.
	/// </summary>
	public static IplROI cvRectToROI(CvRect rect, int coi)
	{
		IplROI roi = new IplROI();
		roi.xOffset = rect.x;
		roi.yOffset = rect.y;
		roi.width = rect.width;
		roi.height = rect.height;
		roi.coi = coi;
		return roi;
	}
	
	public static CvRect cvROIToRect(IplROI roi)
	{
		CvRect rect = cvRect(roi.xOffset, roi.yOffset, roi.width, roi.height);
		return rect;
	}
	
	/************************************ CvTermCriteria ************************************************/
	public const int CV_TERMCRIT_ITER    =1;
	public const int CV_TERMCRIT_NUMBER  =CV_TERMCRIT_ITER;
	public const int CV_TERMCRIT_EPS     =2;
		                                    
	public static CvTermCriteria cvTermCriteria( int type, int max_iter, double epsilon )
	{
		// type may be CV_TERMCRIT_ITER, CV_TERMCRIT_EPS or both ORed (3).
		CvTermCriteria t;
		t.type = type;
		t.max_iter = max_iter;
		t.epsilon = epsilon;
		return t;
	}
	
	/****************************************** CvSlice ***************************************/
	public CvSlice CV_WHOLE_ARR = new CvSlice(0,CV_WHOLE_SEQ_END_INDEX);	//#define  CV_WHOLE_ARR  cvSlice( 0, 0x3fffffff )
	public static CvSlice cvSlice(int start, int end)
	{
		CvSlice slice = new CvSlice();
		slice.start_index = start;
		slice.end_index = end;
		return slice;
	}
	public static int CV_WHOLE_SEQ_END_INDEX = 0x3fffffff;
	/// <summary>
	/// This static initializer reads the static field on the line above; the two lines must keep
	/// their order, or the end index would still be 0 when this runs.
	/// </summary>
	public static CvSlice CV_WHOLE_SEQ = cvSlice(0, CV_WHOLE_SEQ_END_INDEX);
	
	/****************************** CvScalar *************************************/
	public static CvScalar cvScalar(double val1, double val2, double val3, double val4)
	{
		CvScalar scalar = new CvScalar(val1, val2, val3, val4);
		return scalar;
	}
	
	public static CvScalar cvScalarAll(double val)
	{
		CvScalar scalar = new CvScalar(val, val, val, val);
		return scalar;
	}
	
	public static CvScalar cvRealScalar(double val1){
		// Only the first component carries the value; the other three are 0, unlike cvScalarAll,
		// which repeats it four times.
		CvScalar scalar = new CvScalar(val1, 0, 0, 0);
		return scalar;
	}

	public static ulong CvRNG(int seed)
	{
		// A zero seed is replaced by all 64 bits set, so the returned state is not 0; CvRNG() with
		// no seed returns that same value.
		return seed != 0 ? (ulong)seed : 0xffffffffffffffff;
	}
	
	public static ulong CvRNG()
	{
		return 0xffffffffffffffff;
	}

	/*****************************************************************************************\
	*         Read/Write sequence. Volatile - i.e. fast, but may reside in the cache.         *
	\*****************************************************************************************/

	public const int CV_MAT_CN_MASK          =((CV_CN_MAX - 1) << CV_CN_SHIFT);
	public static int CV_MAT_CN(int flags){	//#define CV_MAT_CN( flags )
		return ((flags & CV_MAT_CN_MASK) >> CV_CN_SHIFT) + 1;
	}
	
	public const int CV_MAT_DEPTH_MASK       =(CV_DEPTH_MAX - 1);
	public static int CV_MAT_DEPTH(int flags){	//#define CV_MAT_DEPTH(flags)	
		return flags & CV_MAT_DEPTH_MASK;
	}
	
	/// <summary>
	/// 8 * 64 - 1 = 511 keeps depth and channel bits together and excludes the continuity flag (bit
	/// 14), the temp flag (bit 15) and the magic above them.
	/// </summary>
	public const int CV_MAT_TYPE_MASK        =(CV_DEPTH_MAX*CV_CN_MAX - 1);
	public static int CV_MAT_TYPE(int flags){	//#define CV_MAT_TYPE( flags )
		return flags & CV_MAT_TYPE_MASK;
	}

	public const int CV_MAT_CONT_FLAG_SHIFT  =14;
	public const int CV_MAT_CONT_FLAG        =(1 << CV_MAT_CONT_FLAG_SHIFT);
	
	public static int CV_IS_MAT_CONT(int flags){	//#define CV_IS_MAT_CONT( flags )
		// Returns the masked bit itself, 16384 when continuous and 0 otherwise, not a bool;
		// CV_IS_CONT_MAT returns the same value.
		return flags & CV_MAT_CONT_FLAG;
	}
	
	public static int CV_IS_CONT_MAT(int flags){	//#define CV_IS_CONT_MAT CV_IS_MAT_CONT
		return flags & CV_MAT_CONT_FLAG;
	}
	
	public const int CV_MAT_TEMP_FLAG_SHIFT  =15;
	public const int CV_MAT_TEMP_FLAG        =(1 << CV_MAT_TEMP_FLAG_SHIFT);

	public static int CV_IS_TEMP_MAT(int flags){	//#define CV_IS_TEMP_MAT(flags)
		return flags & CV_MAT_TEMP_FLAG;
	}
	
	public static bool CV_IS_MAT_HDR(CvMat mat){	//#define CV_IS_MAT_HDR( mat )
		// Besides the magic, the header test needs positive rows and cols, so a matrix with 0 rows
		// fails even when tagged correctly.
		return ((mat.type & CV_MAGIC_MASK) == CV_MAT_MAGIC_VAL &&
				mat.cols > 0 && mat.rows > 0);
	}
	
	public static bool CV_IS_MAT(CvMat mat){	//#define CV_IS_MAT( mat )
		return (CV_IS_MAT_HDR(mat) && mat.data != System.IntPtr.Zero);
	}
	public static bool CV_IS_MASK_ARR(CvMat mat){	//#define CV_IS_MASK_ARR( mat )
		// The mask is 511 with bit 0 cleared (510), so only element types 0 and 1, single-channel
		// CV_8U or CV_8S, pass; magic and flag bits above bit 8 are ignored.
		return ((mat.type & (CV_MAT_TYPE_MASK & ~CV_8SC1)) == 0);
	}
	
	public static bool CV_ARE_TYPES_EQ(CvMat mat1, CvMat mat2){	//#define CV_ARE_TYPES_EQ( mat1, mat2 )
		// XOR leaves a bit set wherever the two types differ, and the mask keeps only depth and
		// channel bits, so matrices that differ only in continuity flags still compare equal. The
		// CN and DEPTH variants narrow the mask the same way.
		return (((mat1.type ^ mat2.type) & CV_MAT_TYPE_MASK) == 0);
	}
	
	public static bool CV_ARE_CNS_EQ(CvMat mat1, CvMat mat2){	//#define CV_ARE_CNS_EQ( mat1, mat2 )
		return (((mat1.type ^ mat2.type) & CV_MAT_CN_MASK) == 0);
	}
	
	public static bool CV_ARE_DEPTHS_EQ(CvMat mat1, CvMat mat2){	//#define CV_ARE_DEPTHS_EQ( mat1, mat2 )
		return (((mat1.type ^ mat2.type) & CV_MAT_DEPTH_MASK) == 0);
	}
	
	public static bool CV_ARE_SIZES_EQ(CvMat mat1, CvMat mat2){	//#define CV_ARE_SIZES_EQ( mat1, mat2 )
		return (mat1.height == mat2.height && mat1.width == mat2.width);
	}
	
	public static bool CV_IS_MAT_CONST(CvMat mat){	//#define CV_IS_MAT_CONST( mat )
		// ORs height and width and compares the result with 1; for non-negative sizes this holds
		// when one of them is 1 and the other is 0 or 1.
		return ((mat.height | mat.width) == 1);
	}

/* Size of each channel item */
	public static int CV_ELEM_SIZE1(int type){
		// Each depth selects its own 4-bit field of the packed constant: the constant is shifted
		// right by depth * 4 bits and masked with 0xF. The 4 << 28 part fills the field above bit
		// 28.
		return ((((/*sizeof(size_t)*/4<<28)|0x8442211)>>CV_MAT_DEPTH(type)*4)&0xf);
	}

/* 0x3a50 = 11 10 10 01 01 00 00 b */
	public static int CV_ELEM_SIZE(int type){
		// In C#, * binds tighter than >>, and >> tighter than &, so this is (table >> depth * 2) &
		// 3: a 2-bit field per depth used as a shift. The size is therefore the channel count
		// times 1, 2, 4 or 8. (4 / 4 + 1) * 16384 evaluates to 32768, which sets bit 15 on top of
		// 0x3a50.
		return CV_MAT_CN(type) << (((/*sizeof(size_t)*/4/4+1)*16384|0x3a50) >> CV_MAT_DEPTH(type)*2 &3);
	}
	
	public static CvMat CvMat(int rows, int cols, int type)
	{
		CvMat m = new CvMat();
		// The argument is cut to its 9 type bits before the magic and the continuity flag are ORed
		// in, so stray high bits passed by the caller are dropped.
		type = CV_MAT_TYPE(type);
		m.type = CV_MAT_MAGIC_VAL | CV_MAT_CONT_FLAG | type;
		m.cols = cols;
		m.rows = rows;
		// Row stride is cols times the element size, for example 4 columns of a 4-byte element
		// type give 16; a matrix with one row or fewer gets step 0. This overload leaves data at
		// its default zero, so CV_IS_MAT is false until data is assigned.
		m.step = rows > 1 ? m.cols * CV_ELEM_SIZE(type) : 0;
		m.refcount = System.IntPtr.Zero;
		m.hdr_refcount = 0;
		return m;
	}
	
	public static CvMat CvMat(int rows, int cols, int type, IntPtr data)
	{
		CvMat m = new CvMat();
		type = CV_MAT_TYPE(type);
		m.type = CV_MAT_MAGIC_VAL | CV_MAT_CONT_FLAG | type;
		m.cols = cols;
		m.rows = rows;
		m.step = rows > 1 ? m.cols * CV_ELEM_SIZE(type) : 0;
		// The pointer is stored as given, so the matrix reads and writes the caller's memory,
		// which must be at least rows * step bytes long (or one row for a single-row matrix).
		m.data = data;
		m.refcount = System.IntPtr.Zero;
		m.hdr_refcount = 0;
		return m;
	}
	
	public static IntPtr CV_MAT_ELEM_PTR_FAST(ref CvMat mat, int row, int col, int pix_size)
	{
		//Original code:( (mat)->data.ptr + (size_t)(mat)->step*(row) + (pix_size)*(col) )
		return new IntPtr(mat.data.ToInt64() + mat.step * row + pix_size * col);
	}
	
	public static IntPtr CV_MAT_ELEM_PTR(ref CvMat mat, int row, int col)
	{
		// The pixel size comes from CV_ELEM_SIZE, which reads only depth and channel bits, so the
		// magic and flags in mat.type do not disturb it.
		return CV_MAT_ELEM_PTR_FAST(ref mat, row, col, CV_ELEM_SIZE(mat.type));
	}
	
	public static byte CV_MAT_ELEM_BYTE(ref CvMat mat, int row, int col)
	{
		// These readers pass fixed pixel sizes of 1, 4, 4 and 8 whatever mat.type says, so the
		// caller must choose the one that matches the depth. Because col is multiplied by that
		// fixed size, for a multi-channel matrix col counts individual channel values rather than
		// whole elements.
		return Marshal.ReadByte(CV_MAT_ELEM_PTR_FAST(ref mat, row, col, 1));
	}
	
	public static int CV_MAT_ELEM_INT(ref CvMat mat, int row, int col)
	{
		return Marshal.ReadInt32(CV_MAT_ELEM_PTR_FAST(ref mat, row, col, 4));
	}

	public static float CV_MAT_ELEM_FL(ref CvMat mat, int row, int col)
	{
		return (float)CvTools.cvconvert.PtrToType(CV_MAT_ELEM_PTR_FAST(ref mat, row, col, 4), typeof(float));
	}
	
	public static double CV_MAT_ELEM_DBL(ref CvMat mat, int row, int col)
	{
		return (double)CvTools.cvconvert.PtrToType(CV_MAT_ELEM_PTR_FAST(ref mat, row, col, 8), typeof(double));
	}

	/**************** Graph elements ****************/
	public static CvGraphEdge CV_NEXT_GRAPH_EDGE(ref CvGraphEdge edge, ref CvGraphVtx vertex){
		// Chooses the edge list that continues from this vertex: next1 when the vertex is vtx1,
		// otherwise next. The chosen pointer is then marshaled into a new CvGraphEdge.
		IntPtr next = edge.vtx1 == vertex.ptr ? edge.next1 : edge.next;
		return (CvGraphEdge)Marshal.PtrToStructure(next, typeof(CvGraphEdge));
	}
	#endregion
}
}	//CxCore
