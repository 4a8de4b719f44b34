using System;
using System.Runtime.InteropServices;

namespace CxCore
{
	/// <summary>
	/// The cxcore functions that cxtypes calls.
	/// </summary>
	public class cxcore
	{
		/// <summary>
		/// Every import below loads functions from this library file, so it must be found on the
		/// load path at the first call.
		/// </summary>
		private const string CXCORE_LIBRARY = "cxcore100.dll";

		/// <summary>
		/// The C functions take pointers to their structs. Passing by ref hands them the address of
		/// this struct, and the IntPtr fields inside still point into native memory.
		/// </summary>
		[DllImport(CXCORE_LIBRARY, CallingConvention = CallingConvention.Cdecl, EntryPoint = "cvGetSeqElem")] public static extern IntPtr CvGetSeqElem(ref CvSeq seq, int index);
		[DllImport(CXCORE_LIBRARY, CallingConvention = CallingConvention.Cdecl, EntryPoint = "cvCreateSeqBlock")] public static extern void CvCreateSeqBlock(ref CvSeqWriter writer);
		[DllImport(CXCORE_LIBRARY, CallingConvention = CallingConvention.Cdecl, EntryPoint = "cvChangeSeqBlock")] public static extern void CvChangeSeqBlock(ref CvSeqReader reader, int direction);
		[DllImport(CXCORE_LIBRARY, CallingConvention = CallingConvention.Cdecl, EntryPoint = "cvGetReal2D")] public static extern double CvGetReal2D(ref CvMat arr, int idx0, int idx1);
		[DllImport(CXCORE_LIBRARY, CallingConvention = CallingConvention.Cdecl, EntryPoint = "cvSetReal2D")] public static extern void CvSetReal2D(ref CvMat arr, int idx0, int idx1, double value);

		/// <summary>
		/// Rounds to the nearest integer, halves to even (cvRound).
		/// </summary>
		public static int CvRound(double value)
		{
			// Math.Round without a MidpointRounding argument rounds halves to even. For example,
			// 2.5 gives 2, 3.5 gives 4, and -2.5 gives -2.
			return (int)Math.Round(value);
		}
	}
}

namespace OtherLibs
{
	/// <summary>
	/// The C runtime's memcpy, which the highgui wrapper imported.
	/// </summary>
	public class highgui
	{
		/// <summary>
		/// count is in bytes, not elements. The return value is dest.
		/// </summary>
		[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr memcpy(IntPtr dest, IntPtr src, int count);
	}
}

namespace CvTools
{
	public class cvconvert
	{
		/// <summary>
		/// Reads a value of the given type from unmanaged memory.
		/// </summary>
		public static object PtrToType(IntPtr ptr, Type type)
		{
			// The result is a boxed copy of the memory, so the caller must unbox or cast it to
			// type. Later writes to ptr do not reach the copy.
			return Marshal.PtrToStructure(ptr, type);
		}
	}
}
