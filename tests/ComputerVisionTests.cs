/*
 * Checks the ComputerVisionNative wrappers and the cxtypes helpers against small synthetic images
 * whose expected values can be worked out by hand. Mat builds each CvMat over zeroed native memory
 * from Alloc, and Row and Points read results back. Every block is kept in mMemory and freed in
 * Dispose, which xUnit calls after each test on that test's own instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ComputerVision;
using CxCore;
using Xunit;

namespace Tests
{
	public class ComputerVisionTests : IDisposable
	{
		private List<IntPtr> mMemory = new List<IntPtr>();

		public void Dispose()
		{
			mMemory.ForEach(Marshal.FreeHGlobal);
		}

		/// <summary>Zeroed memory that lives until the test ends.</summary>
		private IntPtr Alloc(int size)
		{
			IntPtr p = Marshal.AllocHGlobal(size);
			// AllocHGlobal leaves memory uninitialized, so zeros are copied in; unfilled matrices
			// and output buffers then start at 0.
			Marshal.Copy(new byte[size], 0, p, size);
			mMemory.Add(p);
			return p;
		}

		/// <summary>A zeroed matrix; f(row, col) gives the pixels to set, or null.</summary>
		private CvMat Mat(int rows, int cols, int type, Func<int, int, double> f = null)
		{
			CvMat m = cxtypes.CvMat(rows, cols, type, Alloc(rows * cols * cxtypes.CV_ELEM_SIZE(type)));
			for (int r = 0; f != null && r < rows; r++)
				for (int c = 0; c < cols; c++)
					cxtypes.cvmSet(ref m, r, c, f(r, c));
			return m;
		}

		private static double[] Row(CvMat m, int row)
		{
			double[] a = new double[m.cols];
			for (int c = 0; c < m.cols; c++)
				a[c] = cxtypes.cvmGet(m, row, c);
			return a;
		}

		private static CvPoint2D32f[] Points(IntPtr p, int count)
		{
			CvPoint2D32f[] a = new CvPoint2D32f[count];
			for (int i = 0; i < count; i++)
				a[i] = (CvPoint2D32f)Marshal.PtrToStructure(p + 8 * i, typeof(CvPoint2D32f));
			return a;
		}

		[Fact]
		public void GradientsAndEdgesOfAStepAreAtTheStep()
		{
			// Columns 0-3 are 0 and columns 4-7 are 100, so every row has a step between columns 3
			// and 4.
			CvMat step = Mat(8, 8, cxtypes.CV_8UC1, (r, c) => c < 4 ? 0 : 100);
			CvMat dx = Mat(8, 8, cxtypes.CV_32FC1), lap = Mat(8, 8, cxtypes.CV_32FC1), edges = Mat(8, 8, cxtypes.CV_8UC1);
			ComputerVisionNative.CvSobel(ref step, ref dx, 1, 0);
			ComputerVisionNative.CvLaplace(ref step, ref lap);
			ComputerVisionNative.CvCanny(ref step, ref edges, 50, 150);
			// Columns 3 and 4 each straddle the step: 100 times the Sobel column weights 1 + 2 + 1
			// gives 400.
			Assert.Equal(new double[] { 0, 0, 0, 400, 400, 0, 0, 0 }, Row(dx, 4));
			// The second derivative changes sign across the step, giving +400 on the dark side and
			// -400 on the bright side.
			Assert.Equal(new double[] { 0, 0, 0, 400, -400, 0, 0, 0 }, Row(lap, 4));
			// Of the two columns with equal gradient, only column 3 is kept as an edge pixel.
			Assert.Equal(new double[] { 0, 0, 0, 255, 0, 0, 0, 0 }, Row(edges, 4));
		}

		[Fact]
		public void CornersOfADrawnSquareAreFound()
		{
			// A white 12 x 12 square covering rows and columns 10 to 21 on black.
			CvMat square = Mat(32, 32, cxtypes.CV_8UC1, (r, c) => r >= 10 && r < 22 && c >= 10 && c < 22 ? 255 : 0);
			CvMat harris = Mat(32, 32, cxtypes.CV_32FC1), minEig = Mat(32, 32, cxtypes.CV_32FC1), pre = Mat(32, 32, cxtypes.CV_32FC1);
			CvMat eigenvv = Mat(32, 32 * 6, cxtypes.CV_32FC1);
			ComputerVisionNative.CvCornerHarris(ref square, ref harris, 3);
			ComputerVisionNative.CvCornerMinEigenVal(ref square, ref minEig, 3);
			// The output holds six floats per pixel, so column x * 6 + 1 is the second eigenvalue
			// of pixel x.
			ComputerVisionNative.CvCornerEigenValsAndVecs(ref square, ref eigenvv, 3);
			ComputerVisionNative.CvPreCornerDetect(ref square, ref pre);
			// corner (10, 10), middle of the left edge (16, 10), flat (2, 2)
			Assert.True(cxtypes.cvmGet(harris, 10, 10) > 0 && cxtypes.cvmGet(harris, 16, 10) < 0);
			Assert.Equal(0, cxtypes.cvmGet(harris, 2, 2));
			// At the corner both eigenvalues are large, but on the straight edge the smaller one
			// is near zero, hence the factor 100.
			Assert.True(cxtypes.cvmGet(minEig, 10, 10) > 100 * Math.Abs(cxtypes.cvmGet(minEig, 16, 10)));
			Assert.True(cxtypes.cvmGet(eigenvv, 10, 10 * 6 + 1) > 0 && Math.Abs(cxtypes.cvmGet(eigenvv, 16, 16 * 6 + 1)) < 1e-6);
			Assert.True(cxtypes.cvmGet(pre, 10, 10) != 0);
			Assert.Equal(0, cxtypes.cvmGet(pre, 2, 2));

			CvMat eig = Mat(32, 32, cxtypes.CV_32FC1), temp = Mat(32, 32, cxtypes.CV_32FC1);
			// Room for ten 8-byte points; count goes in as that capacity and comes back as the
			// number found.
			IntPtr corners = Alloc(8 * 10);
			int count = 10;
			ComputerVisionNative.CvGoodFeaturesToTrack(ref square, ref eig, ref temp, corners, ref count, 0.1, 5);
			// Only the four corners pass quality 0.1 with spacing 5, and each lies within a pixel
			// of 10 or 21 on both axes.
			Assert.Equal(4, count);
			foreach (CvPoint2D32f p in Points(corners, count))
				Assert.True(Math.Min(Math.Abs(p.x - 10), Math.Abs(p.x - 21)) <= 1 && Math.Min(Math.Abs(p.y - 10), Math.Abs(p.y - 21)) <= 1);

			// Overwrites the first point with the guess (12, 12); the count of 1 below refines
			// only that point.
			Marshal.StructureToPtr(cxtypes.CvPoint2D32f(12, 12), corners, false);
			// Window half-size 4 and no dead zone (-1, -1); refinement stops after 30 iterations
			// or once a step is under 0.01.
			ComputerVisionNative.CvFindCornerSubPix(ref square, corners, 1, cxtypes.CvSize(4, 4), cxtypes.CvSize(-1, -1),
				cxtypes.cvTermCriteria(cxtypes.CV_TERMCRIT_ITER | cxtypes.CV_TERMCRIT_EPS, 30, 0.01));
			CvPoint2D32f refined = Points(corners, 1)[0];
			Assert.InRange(refined.x, 9, 10.5);
			Assert.InRange(refined.y, 9, 10.5);
		}

		[Fact]
		public void SamplingAndWarpingARampReadTheRightPixels()
		{
			// Every pixel is 10 times its column, so each read can be checked by column alone.
			CvMat ramp = Mat(4, 8, cxtypes.CV_8UC1, (r, c) => 10 * c);
			IntPtr buffer = Alloc(8);
			Assert.Equal(8, ComputerVisionNative.CvSampleLine(ref ramp, cxtypes.CvPoint(0, 1), cxtypes.CvPoint(7, 1), buffer));
			byte[] line = new byte[8];
			Marshal.Copy(buffer, line, 0, 8);
			Assert.Equal(new byte[] { 0, 10, 20, 30, 40, 50, 60, 70 }, line);

			CvMat rect = Mat(2, 2, cxtypes.CV_32FC1);
			// A 2 x 2 window centred at (3, 1.5) samples x = 2.5 and 3.5, which interpolate to 25
			// and 35.
			ComputerVisionNative.CvGetRectSubPix(ref ramp, ref rect, cxtypes.CvPoint2D32f(3, 1.5));
			Assert.Equal(new double[] { 25, 35 }, Row(rect, 0));

			// x = 2 * x' + 3 around the middle column of a 1 x 3 window
			CvMat map = Mat(2, 3, cxtypes.CV_32FC1, (r, c) => new double[] { 2, 0, 3, 0, 1, 1 }[r * 3 + c]);
			CvMat quad = Mat(1, 3, cxtypes.CV_32FC1);
			ComputerVisionNative.CvGetQuadrangleSubPix(ref ramp, ref quad, ref map);
			// Window columns x' = -1, 0, 1 map to x = 1, 3, 5, which are pixels 10, 30 and 50.
			Assert.Equal(new double[] { 10, 30, 50 }, Row(quad, 0));

			CvMat half = Mat(2, 4, cxtypes.CV_8UC1);
			ComputerVisionNative.CvResize(ref ramp, ref half);
			// Halving the width puts each output column between two source columns: (0 + 10) / 2 =
			// 5, then 25, 45 and 65.
			Assert.Equal(new double[] { 5, 25, 45, 65 }, Row(half, 1));

			CvMat shift = Mat(2, 3, cxtypes.CV_32FC1, (r, c) => new double[] { 1, 0, 2, 0, 1, 0 }[r * 3 + c]);
			CvMat moved = Mat(4, 8, cxtypes.CV_8UC1);
			// Shifts the image right by 2; the two uncovered columns take the border value 7, and
			// column 2 gets source column 0.
			ComputerVisionNative.CvWarpAffine(ref ramp, ref moved, ref shift, cxtypes.cvScalar(7, 0, 0, 0));
			Assert.Equal(new double[] { 7, 7, 0, 10, 20, 30, 40, 50 }, Row(moved, 2));
		}

		[Fact]
		public void PerimeterAreaAndMatrixHelpersFollowOpenCV()
		{
			// a closed 3-4-5 triangle as a 1 x 3 matrix of points, its header in native memory
			CvMat points = Mat(1, 3, cxtypes.CV_32SC2);
			// The six ints are the pairs (0, 0), (4, 0) and (0, 3). The header is copied to native
			// memory because the perimeter call takes a pointer.
			Marshal.Copy(new int[] { 0, 0, 4, 0, 0, 3 }, 0, points.data, 6);
			IntPtr header = Alloc(Marshal.SizeOf(typeof(CvMat)));
			Marshal.StructureToPtr(points, header, false);
			// The sides sum to 4 + 3 + 5 = 12 for the closed triangle, compared to 5 decimals.
			Assert.Equal(12, ComputerVisionNative.CvContourPerimeter(header), 5);
			CvPoint2D32f a = cxtypes.CvPoint2D32f(0, 0), b = cxtypes.CvPoint2D32f(4, 0), c = cxtypes.CvPoint2D32f(0, 3);
			// The cross product (b - a) x (c - a) = 4 * 3 = 12, twice the area; swapping b and c
			// flips the sign.
			Assert.Equal(12, ComputerVisionNative.CvTriangleArea(a, b, c));
			Assert.Equal(-12, ComputerVisionNative.CvTriangleArea(a, c, b));

			int type = cxtypes.CV_MAKETYPE(cxtypes.CV_32F, 3);
			Assert.Equal(cxtypes.CV_32FC3, type);
			Assert.Equal(cxtypes.CV_32F, cxtypes.CV_MAT_DEPTH(type));
			Assert.Equal(3, cxtypes.CV_MAT_CN(type));
			// Element size is channels times depth bytes: 3 * 4 = 12, 2 * 8 = 16 and 1 * 1 = 1.
			Assert.Equal(12, cxtypes.CV_ELEM_SIZE(type));
			Assert.Equal(16, cxtypes.CV_ELEM_SIZE(cxtypes.CV_64FC2));
			Assert.Equal(1, cxtypes.CV_ELEM_SIZE(cxtypes.CV_8UC1));
			CvMat m = Mat(2, 2, cxtypes.CV_64FC1);
			cxtypes.cvmSet(ref m, 1, 0, 2.5);
			Assert.Equal(new double[] { 2.5, 0 }, Row(m, 1));

			CvPoint p = cxtypes.CvPointFrom32f(cxtypes.CvPoint2D32f(2.5, 3.6));
			// Rounds to nearest with halves going to even: 2.5 gives 2 and 3.6 gives 4.
			Assert.Equal(new[] { 2, 4 }, new[] { p.x, p.y });
			CvRect r = cxtypes.cvRect(1, 2, 3, 4);
			Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { r.x, r.y, r.width, r.height });
			CvSize s = cxtypes.CvSize(5, 6);
			Assert.Equal(new[] { 5, 6 }, new[] { s.width, s.height });
			CvSlice slice = cxtypes.cvSlice(1, 9);
			Assert.Equal(new[] { 1, 9 }, new[] { slice.start_index, slice.end_index });
			// The default RNG state equals the one from seed 0, and seed 5 is kept as state 5.
			Assert.Equal(cxtypes.CvRNG(), cxtypes.CvRNG(0));
			Assert.Equal(5UL, cxtypes.CvRNG(5));

			// an edge from u to v: its next edge is next[0] at u, next[1] at v
			IntPtr atU = Alloc(Marshal.SizeOf(typeof(CvGraphEdge))), atV = Alloc(Marshal.SizeOf(typeof(CvGraphEdge)));
			Marshal.StructureToPtr(new CvGraphEdge { weight = 1 }, atU, false);
			Marshal.StructureToPtr(new CvGraphEdge { weight = 2 }, atV, false);
			// Separate allocations give u and v distinct ptr values, which is how the macro tells
			// the two ends apart.
			CvGraphVtx u = new CvGraphVtx { ptr = Alloc(16) }, v = new CvGraphVtx { ptr = Alloc(16) };
			CvGraphEdge edge = new CvGraphEdge { next = atU, next1 = atV, vtx = u.ptr, vtx1 = v.ptr };
			Assert.Equal(1, cxtypes.CV_NEXT_GRAPH_EDGE(ref edge, ref u).weight);
			Assert.Equal(2, cxtypes.CV_NEXT_GRAPH_EDGE(ref edge, ref v).weight);

			// a matrix element and the points written to and read from a sequence are found at their full address
			CvMat bytes = Mat(2, 2, cxtypes.CV_8UC1, (row, col) => 10 * row + col);
			// Element (1, 1) holds 10 * 1 + 1 = 11.
			Assert.Equal(11, cxtypes.CV_MAT_ELEM_BYTE(ref bytes, 1, 1));
			IntPtr seqBlock = Alloc(24), seq = Alloc(Marshal.SizeOf(typeof(CvSeq))), elem = Alloc(8);
			Marshal.StructureToPtr(new CvSeq { elem_size = 8 }, seq, false);
			// The writer starts at a 24-byte block that holds up to three 8-byte points; each
			// write copies one element to pt and moves pt on.
			CvSeqWriter writer = new CvSeqWriter { seq = seq, pt = seqBlock, block_max = seqBlock + 24 };
			foreach (int x in new[] { 1, 3 })
			{
				Marshal.StructureToPtr(new CvPoint { x = x, y = x + 1 }, elem, false);
				cxtypes.CV_WRITE_SEQ_ELEM(elem, ref writer);
			}
			CvSeqReader reader = new CvSeqReader { pt = seqBlock, block_min = seqBlock, block_max = seqBlock + 24 };
			CvPoint point = new CvPoint();
			cxtypes.CV_READ_SEQ_ELEM(ref point, ref reader);
			cxtypes.CV_READ_SEQ_ELEM(ref point, ref reader);
			// Two reads from the start of the block leave the second written point, (3, 4).
			Assert.Equal(new[] { 3, 4 }, new[] { point.x, point.y });
		}
	}
}
