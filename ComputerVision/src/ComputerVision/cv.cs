/*
 * Provides thin static wrappers over the OpenCV C image-processing calls: quad-edge helpers for
 * planar subdivisions, gradient, edge and corner filters, line and region sampling, and geometric
 * transforms. Most methods forward their arguments unchanged to a lowercase counterpart of the
 * same name. The shorter overloads fill in fixed defaults such as an aperture of 3, a Harris k of
 * 0.04, 8-connectivity, linear interpolation or a zero fill scalar. Each filter comes in IplImage,
 * CvMat and CvSeq forms that differ only in the argument type. The quad-edge helpers treat an edge
 * as a uint whose low two bits pick one of four rotations and whose other bits give the address of
 * a CvQuadEdge2D record, read through Marshal.PtrToStructure. A Delaunay subdivision is built by
 * first creating an empty subdivision, with sizes taken from the managed struct layouts, and then
 * initialising it over a rectangle.
 */
using System;
using System.Runtime.InteropServices;

namespace ComputerVision {
    /// <summary>
    /// Represents the OpenCV Image Processing library (CV)
    /// </summary>
    public partial class ComputerVisionNative
    {
        /// <summary>
        /// Initializes Delaunay triangulation
        /// </summary>
        /// <remarks>
        /// The function creates a new subdivision, fills the rectangle 
        /// passed as the argument with 3 points, which are the corners of the bounding 
        /// rectangle, and then creates 2 triangles of type CV_PTLOC_INSIDE.
        /// </remarks>
        /// <param name="rect">Rectangle of interest</param>
        /// <param name="storage">Container for the structures</param>
        /// <returns></returns>
        public static CvSubdiv2D CvCreateSubdivDelaunay2D(CxCore.CvRect rect, ref CxCore.CvMemStorage storage)
        {
            // The header, vertex and quad-edge sizes come from Marshal.SizeOf of the managed
            // structs. The unmanaged side therefore allocates records whose size matches the
            // layouts that CvSubdiv2DEdgeOrg, CvSubdiv2DEdgeDst and CvSubdiv2DGetEdge later read
            // back, so editing any of those struct definitions changes what is allocated here.
            CvSubdiv2D s = CvCreateSubdiv2D(CxCore.cxtypes.CV_SEQ_KIND_SUBDIV2D, Marshal.SizeOf(typeof(CvSubdiv2D)),
                Marshal.SizeOf(typeof(CvSubdiv2DPoint)),
                Marshal.SizeOf(typeof(CvQuadEdge2D)),
                ref storage);

            // Initialisation must come after creation, because it works on the subdivision just
            // made. Reversing these two steps would hand the init call a value that was never set
            // up by CvCreateSubdiv2D.
            CvInitSubdivDelaunay2D(ref s, rect);

            // The caller receives the value as it stands after the by-ref init call above.
            return s;
        }

        /// <summary>
        /// Creates an empty planar subdivision
        /// </summary>
        public static CvSubdiv2D CvCreateSubdiv2D(int subdiv_type, int header_size, int vtx_size, int quadedge_size, ref CxCore.CvMemStorage storage)
        {
            // The inner call returns a pointer to the new header. PtrToStructure reads it using
            // the managed CvSubdiv2D layout, so that layout must match the unmanaged header field
            // for field.
            return (CvSubdiv2D)Marshal.PtrToStructure(cvCreateSubdiv2D(subdiv_type, header_size, vtx_size, quadedge_size, ref storage), typeof(CvSubdiv2D));
        }

        /// <summary>
        /// Fills the subdivision with the corners of the rectangle and its first two triangles
        /// </summary>
        public static void CvInitSubdivDelaunay2D(ref CvSubdiv2D subdiv, CxCore.CvRect rect)
        {
            // The subdivision is passed by ref, so whatever the native side writes back lands in
            // the caller's variable.
            cvInitSubdivDelaunay2D(ref subdiv, rect);
        }

        /// <summary>
        /// Returns the next quad edge in the ordered list of edges
        /// </summary>
        /// <param name="edge">Quad edge</param>
        /// <returns>Quad edge in the ordered list of edges</returns>
        public static uint CvSubdiv2DNextEdge(uint edge)
        {
            return cvtypes.CV_SUBDIV2D_NEXT_EDGE(edge);
        }

        /// <summary>
        /// Returns another edge of the same quad edge 
        /// </summary>
        /// <param name="edge">Quad edge</param>
        /// <param name="rotate">Number of 90 degree turns in clockwise direction</param>
        /// <returns>Quad edge composed of the edge A2B rotated 90 degrees ccw</returns>
        public static uint CvSubdiv2DRotateEdge(uint edge, int rotate)
        {
            // Keeps the quad-edge base (every bit but the lowest two) and adds rotate to the low
            // two bits modulo 4, so rotations wrap within the same quad edge. Example: edge 0x1003
            // with rotate 1 gives 0x1000 + ((0x1003 + 1) & 3) = 0x1000. A rotate of 4 returns the
            // edge unchanged. In an unchecked context a negative rotate also wraps: rotate -1 on
            // 0x1000 gives 0x1003.
            return (edge & ~3u) + ((edge + (uint)rotate) & 3);
        }

        /// <summary>
        /// Returns another edge of the same quad edge
        /// </summary>
        /// <param name="edge">Quad edge</param>
        /// <returns>Quad edge composed of the edge A2B symmetric to the supplied edge</returns>
        public static uint CvSubdiv2DSymEdge(uint edge)
        {
            // Flipping bit 1 adds 2 to the rotation index modulo 4, the same as
            // CvSubdiv2DRotateEdge(edge, 2). So 0x1001 becomes 0x1003 and 0x1003 becomes 0x1001,
            // which is the same edge with origin and destination swapped; applying it twice
            // restores the input.
            return edge ^ 2;
        }

        /// <summary>
        /// Steps from an edge to a neighbouring edge using a type code with two parts. Its low two
        /// bits add a rotation before the next-pointer lookup, and bits 4 and 5 add a rotation
        /// after it. On return the ref argument holds the raw edge taken from next, while the
        /// return value is that edge with the second rotation applied, so the two differ whenever
        /// bits 4 and 5 of the type are nonzero.
        /// </summary>
        public static uint CvSubdiv2DGetEdge(ref uint edge, CvNextEdgeType type)
        {
            // Clearing the two low bits turns the edge handle into the address of its CvQuadEdge2D
            // record, which is then read through the managed layout.
            CvQuadEdge2D e2d = (CvQuadEdge2D)Marshal.PtrToStructure(new IntPtr(edge & ~3), typeof(CvQuadEdge2D));
            // Example: an edge whose low bits are 1, combined with a type whose low two bits are
            // 3, reads next[(1 + 3) & 3] = next[0]. The ref argument is overwritten here, so the
            // caller no longer holds the edge it passed in.
            edge = e2d.next[(edge + (int)type) & 3];
            // Rotates the fetched edge by (type >> 4) & 3. Example: for a type of 0x13 that
            // rotation is 1, so a fetched edge 0x2002 becomes 0x2000 + ((0x2002 + 1) & 3) =
            // 0x2003. Only bits 4 and 5 of the type matter at this step.
            return (edge & ~3u) + ((edge + (((uint)type >> 4) & 3)) & 3);
        }

        /// <summary>
        /// Returns the edge origin
        /// </summary>
        /// <param name="edge">Quad edge</param>
        /// <returns>Returns the edge origin</returns>
        public static CvSubdiv2DPoint CvSubdiv2DEdgeOrg(uint edge)
        {
            // Uses the same base-address step as CvSubdiv2DGetEdge. The record's pt array holds
            // one vertex pointer per rotation slot.
            CvQuadEdge2D e2d = (CvQuadEdge2D)Marshal.PtrToStructure(new IntPtr(edge & ~3), typeof(CvQuadEdge2D));

            // The origin is the vertex in the slot named by the edge's own rotation bits; for
            // example, low bits 1 select pt[1].
            return (CvSubdiv2DPoint)Marshal.PtrToStructure(e2d.pt[edge & 3], typeof(CvSubdiv2DPoint));
        }

        /// <summary>
        /// Returns the edge destination
        /// </summary>
        /// <param name="edge">Quad edge</param>
        /// <returns>Returns the edge destination</returns>
        public static CvSubdiv2DPoint CvSubdiv2DEdgeDst(uint edge)
        {
            // Reads the quad-edge record the same way as CvSubdiv2DEdgeOrg does.
            CvQuadEdge2D e2d = (CvQuadEdge2D)Marshal.PtrToStructure(new IntPtr(edge & ~3), typeof(CvQuadEdge2D));

            // The destination is the origin of the symmetric edge, so the slot is two rotations
            // further on. Low bits 1 select pt[3], and low bits 3 wrap round to pt[1]. This gives
            // the same vertex as CvSubdiv2DEdgeOrg(CvSubdiv2DSymEdge(edge)).
            return (CvSubdiv2DPoint)Marshal.PtrToStructure(e2d.pt[(edge + 2) & 3], typeof(CvSubdiv2DPoint));
        }

        /// <summary>
        /// Returns the cross product of b - a and c - a, which is twice the signed area of the
        /// triangle, not the area itself. It is positive when a, b, c turn counterclockwise with y
        /// pointing up, negative when they turn clockwise, and zero when they are collinear.
        /// Example: a (0,0), b (1,0), c (0,1) gives 1*1 - 0*0 = 1 for a triangle of area 0.5, and
        /// swapping b and c gives -1. With image rows, where y points down, the sign reads the
        /// other way round.
        /// </summary>
        public static double CvTriangleArea(CxCore.CvPoint2D32f a, CxCore.CvPoint2D32f b, CxCore.CvPoint2D32f c)
        {
            return (b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x);
        }



        /// <summary>
        /// Computes contour perimeter
        /// </summary>
        /// <param name="contour">Contour</param>
        /// <returns>Length of the contour.</returns>
        public static double CvContourPerimeter(IntPtr contour)
        {
            // CV_WHOLE_SEQ makes every point count, and the flag 1 treats the contour as closed,
            // so the segment from the last point back to the first is included. Example: a unit
            // square given as its four corners measures 4, whereas an open arc through the same
            // points would measure 3.
            return cvArcLength(contour, CxCore.cxtypes.CV_WHOLE_SEQ, 1/* CV_CLOSED*/);
        }




        /****************************************************************************************\
        *                                 Image Image Gradients                                 *
        \****************************************************************************************/

        public static void CvSobel(ref CxCore.IplImage src, ref CxCore.IplImage dst, int xorder, int yorder, int aperture_size)
        {
            // Every CvSobel overload forwards unchanged. xorder and yorder are the derivative
            // orders in x and y; for example, 1 and 0 give the horizontal gradient.
            cvSobel(ref src, ref dst, xorder, yorder, aperture_size);
        }

        public static void CvSobel(ref CxCore.IplImage src, ref CxCore.IplImage dst, int xorder, int yorder)
        {
            // Leaving out aperture_size selects a 3x3 kernel, the same default that the other
            // short overloads in this class use.
            cvSobel(ref src, ref dst, xorder, yorder, 3);
        }

        /// <summary>
        /// This CvMat form behaves like the IplImage form. Derivatives can be negative, so dst
        /// needs a depth able to hold signed values for the output to be meaningful.
        /// </summary>
        public static void CvSobel(ref CxCore.CvMat src, ref CxCore.CvMat dst, int xorder, int yorder, int aperture_size)
        {
            cvSobel(ref src, ref dst, xorder, yorder, aperture_size);
        }

        public static void CvSobel(ref CxCore.CvMat src, ref CxCore.CvMat dst, int xorder, int yorder)
        {
            cvSobel(ref src, ref dst, xorder, yorder, 3);
        }

        /// <summary>
        /// The CvSeq form only changes the argument type passed through.
        /// </summary>
        public static void CvSobel(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, int xorder, int yorder, int aperture_size)
        {
            cvSobel(ref src, ref dst, xorder, yorder, aperture_size);
        }

        public static void CvSobel(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, int xorder, int yorder)
        {
            cvSobel(ref src, ref dst, xorder, yorder, 3);
        }

        public static void CvLaplace(ref CxCore.IplImage src, ref CxCore.IplImage dst, int aperture_size)
        {
            // The CvLaplace overloads mirror CvSobel: the full form forwards aperture_size, and
            // the short form fixes it at 3.
            cvLaplace(ref src, ref dst, aperture_size);
        }

        public static void CvLaplace(ref CxCore.IplImage src, ref CxCore.IplImage dst)
        {
            cvLaplace(ref src, ref dst, 3);
        }

        /// <summary>
        /// This CvMat pair follows the same pattern as the IplImage pair above.
        /// </summary>
        public static void CvLaplace(ref CxCore.CvMat src, ref CxCore.CvMat dst, int aperture_size)
        {
            cvLaplace(ref src, ref dst, aperture_size);
        }

        public static void CvLaplace(ref CxCore.CvMat src, ref CxCore.CvMat dst)
        {
            cvLaplace(ref src, ref dst, 3);
        }

        /// <summary>
        /// The CvSeq pair follows the same pattern again.
        /// </summary>
        public static void CvLaplace(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, int aperture_size)
        {
            cvLaplace(ref src, ref dst, aperture_size);
        }

        public static void CvLaplace(ref CxCore.CvSeq src, ref CxCore.CvSeq dst)
        {
            cvLaplace(ref src, ref dst, 3);
        }



        /****************************************************************************************\
        *                                        Feature detection                              *
        \****************************************************************************************/

        /* Builds out the edge map from the image */
        public static void CvCanny(ref CxCore.IplImage image, ref CxCore.IplImage edges, double threshold1, double threshold2, int aperture_size)
        {
            // image is read and edges receives the binary edge map. The two thresholds and the
            // aperture are forwarded exactly as given.
            cvCanny(ref image, ref edges, threshold1, threshold2, aperture_size);
        }

        public static void CvCanny(ref CxCore.IplImage image, ref CxCore.IplImage edges, double threshold1, double threshold2)
        {
            // The short form fixes aperture_size at 3, the size of the Sobel kernel used for the
            // gradients.
            cvCanny(ref image, ref edges, threshold1, threshold2, 3);
        }

        /// <summary>
        /// This CvMat pair behaves like the IplImage pair and likewise defaults the aperture to 3.
        /// </summary>
        public static void CvCanny(ref CxCore.CvMat image, ref CxCore.CvMat edges, double threshold1, double threshold2, int aperture_size)
        {
            cvCanny(ref image, ref edges, threshold1, threshold2, aperture_size);
        }

        public static void CvCanny(ref CxCore.CvMat image, ref CxCore.CvMat edges, double threshold1, double threshold2)
        {
            cvCanny(ref image, ref edges, threshold1, threshold2, 3);
        }

        /// <summary>
        /// The CvSeq pair only changes the argument type.
        /// </summary>
        public static void CvCanny(ref CxCore.CvSeq image, ref CxCore.CvSeq edges, double threshold1, double threshold2, int aperture_size)
        {
            cvCanny(ref image, ref edges, threshold1, threshold2, aperture_size);
        }

        public static void CvCanny(ref CxCore.CvSeq image, ref CxCore.CvSeq edges, double threshold1, double threshold2)
        {
            cvCanny(ref image, ref edges, threshold1, threshold2, 3);
        }

        /****************************************************************************************\
        *                                Corner Features                                         *
        \****************************************************************************************/

        /* Calculates the feature map for corner detection */
        public static void CvPreCornerDetect(ref CxCore.IplImage image, ref CxCore.IplImage corners, int aperture_size)
        {
            // corners receives the per-pixel feature map computed from image, using a Sobel kernel
            // of the given aperture.
            cvPreCornerDetect(ref image, ref corners, aperture_size);
        }

        public static void CvPreCornerDetect(ref CxCore.IplImage image, ref CxCore.IplImage corners)
        {
            // The short form uses an aperture of 3.
            cvPreCornerDetect(ref image, ref corners, 3);
        }

        public static void CvPreCornerDetect(ref CxCore.CvMat image, ref CxCore.CvMat corners, int aperture_size)
        {
            // The CvMat and CvSeq overloads below repeat the same forward-and-default pattern.
            cvPreCornerDetect(ref image, ref corners, aperture_size);
        }

        public static void CvPreCornerDetect(ref CxCore.CvMat image, ref CxCore.CvMat corners)
        {
            cvPreCornerDetect(ref image, ref corners, 3);
        }

        public static void CvPreCornerDetect(ref CxCore.CvSeq image, ref CxCore.CvSeq corners, int aperture_size)
        {
            cvPreCornerDetect(ref image, ref corners, aperture_size);
        }

        public static void CvPreCornerDetect(ref CxCore.CvSeq image, ref CxCore.CvSeq corners)
        {
            cvPreCornerDetect(ref image, ref corners, 3);
        }

        /* Calculates eigen values and vectors of 2x2 gradient covariation matrix at
           every image pixel */
        public static void CvCornerEigenValsAndVecs(ref CxCore.IplImage image, ref CxCore.IplImage eigenvv, int block_size, int aperture_size)
        {
            // block_size sets the neighbourhood over which gradient products are summed, and
            // aperture_size sets the Sobel kernel used for the derivatives. eigenvv must be wide
            // enough to hold the eigenvalues and eigenvectors written for each pixel.
            cvCornerEigenValsAndVecs(ref image, ref eigenvv, block_size, aperture_size);
        }

        public static void CvCornerEigenValsAndVecs(ref CxCore.IplImage image, ref CxCore.IplImage eigenvv, int block_size)
        {
            // The short form uses an aperture of 3.
            cvCornerEigenValsAndVecs(ref image, ref eigenvv, block_size, 3);
        }

        public static void CvCornerEigenValsAndVecs(ref CxCore.CvMat image, ref CxCore.CvMat eigenvv, int block_size, int aperture_size)
        {
            // The CvMat and CvSeq overloads below differ only in argument type.
            cvCornerEigenValsAndVecs(ref image, ref eigenvv, block_size, aperture_size);
        }

        public static void CvCornerEigenValsAndVecs(ref CxCore.CvMat image, ref CxCore.CvMat eigenvv, int block_size)
        {
            cvCornerEigenValsAndVecs(ref image, ref eigenvv, block_size, 3);
        }

        public static void CvCornerEigenValsAndVecs(ref CxCore.CvSeq image, ref CxCore.CvSeq eigenvv, int block_size, int aperture_size)
        {
            cvCornerEigenValsAndVecs(ref image, ref eigenvv, block_size, aperture_size);
        }

        public static void CvCornerEigenValsAndVecs(ref CxCore.CvSeq image, ref CxCore.CvSeq eigenvv, int block_size)
        {
            cvCornerEigenValsAndVecs(ref image, ref eigenvv, block_size, 3);
        }

        /* Calculates minimal eigenvalue of 2x2 gradient covariation matrix at
           every image pixel */
        public static void CvCornerMinEigenVal(ref CxCore.IplImage image, ref CxCore.IplImage eigenval, int block_size, int aperture_size)
        {
            // Writes only the smaller eigenvalue per pixel into eigenval, using the same
            // block_size and aperture meaning as CvCornerEigenValsAndVecs.
            cvCornerMinEigenVal(ref image, ref eigenval, block_size, aperture_size);
        }

        public static void CvCornerMinEigenVal(ref CxCore.IplImage image, ref CxCore.IplImage eigenval, int block_size)
        {
            // The short form uses an aperture of 3.
            cvCornerMinEigenVal(ref image, ref eigenval, block_size, 3);
        }

        public static void CvCornerMinEigenVal(ref CxCore.CvMat image, ref CxCore.CvMat eigenval, int block_size, int aperture_size)
        {
            // The CvMat and CvSeq overloads below follow the same pattern.
            cvCornerMinEigenVal(ref image, ref eigenval, block_size, aperture_size);
        }

        public static void CvCornerMinEigenVal(ref CxCore.CvMat image, ref CxCore.CvMat eigenval, int block_size)
        {
            cvCornerMinEigenVal(ref image, ref eigenval, block_size, 3);
        }

        public static void CvCornerMinEigenVal(ref CxCore.CvSeq image, ref CxCore.CvSeq eigenval, int block_size, int aperture_size)
        {
            cvCornerMinEigenVal(ref image, ref eigenval, block_size, aperture_size);
        }

        public static void CvCornerMinEigenVal(ref CxCore.CvSeq image, ref CxCore.CvSeq eigenval, int block_size)
        {
            cvCornerMinEigenVal(ref image, ref eigenval, block_size, 3);
        }

        /* Harris corner detector:
           Calculates det(M) - k*(trace(M)^2), where M is 2x2 gradient covariation matrix for each pixel */
        public static void CvCornerHarris(ref CxCore.IplImage image, ref CxCore.IplImage harris_responce, int block_size, int aperture_size, double k)
        {
            // Forwards all five arguments unchanged. A larger k pushes the response further
            // negative along edges, because the trace term is subtracted.
            cvCornerHarris(ref image, ref harris_responce, block_size, aperture_size, k);
        }

        public static void CvCornerHarris(ref CxCore.IplImage image, ref CxCore.IplImage harris_responce, int block_size, int aperture_size)
        {
            // Leaving out k uses 0.04.
            cvCornerHarris(ref image, ref harris_responce, block_size, aperture_size, 0.04);
        }

        public static void CvCornerHarris(ref CxCore.IplImage image, ref CxCore.IplImage harris_responce, int block_size)
        {
            // Both defaults apply here: an aperture of 3 and a k of 0.04.
            cvCornerHarris(ref image, ref harris_responce, block_size, 3, 0.04);
        }

        /// <summary>
        /// Overload resolution matters here. A fourth argument of type int binds the aperture_size
        /// overload, while a double binds this k overload with an aperture of 3, so a k written as
        /// 1 instead of 1.0 is taken as an aperture size.
        /// </summary>
        public static void CvCornerHarris(ref CxCore.IplImage image, ref CxCore.IplImage harris_responce, int block_size, double k)
        {
            cvCornerHarris(ref image, ref harris_responce, block_size, 3, k);
        }

        /// <summary>
        /// The CvMat set has the same four shapes and the same int-versus-double rule for the
        /// fourth argument.
        /// </summary>
        public static void CvCornerHarris(ref CxCore.CvMat image, ref CxCore.CvMat harris_responce, int block_size, int aperture_size, double k)
        {
            cvCornerHarris(ref image, ref harris_responce, block_size, aperture_size, k);
        }

        public static void CvCornerHarris(ref CxCore.CvMat image, ref CxCore.CvMat harris_responce, int block_size, int aperture_size)
        {
            cvCornerHarris(ref image, ref harris_responce, block_size, aperture_size, 0.04);
        }

        public static void CvCornerHarris(ref CxCore.CvMat image, ref CxCore.CvMat harris_responce, int block_size)
        {
            cvCornerHarris(ref image, ref harris_responce, block_size, 3, 0.04);
        }

        public static void CvCornerHarris(ref CxCore.CvMat image, ref CxCore.CvMat harris_responce, int block_size, double k)
        {
            cvCornerHarris(ref image, ref harris_responce, block_size, 3, k);
        }

        /// <summary>
        /// The CvSeq set has the same four shapes and defaults.
        /// </summary>
        public static void CvCornerHarris(ref CxCore.CvSeq image, ref CxCore.CvSeq harris_responce, int block_size, int aperture_size, double k)
        {
            cvCornerHarris(ref image, ref harris_responce, block_size, aperture_size, k);
        }

        public static void CvCornerHarris(ref CxCore.CvSeq image, ref CxCore.CvSeq harris_responce, int block_size, int aperture_size)
        {
            cvCornerHarris(ref image, ref harris_responce, block_size, aperture_size, 0.04);
        }

        public static void CvCornerHarris(ref CxCore.CvSeq image, ref CxCore.CvSeq harris_responce, int block_size)
        {
            cvCornerHarris(ref image, ref harris_responce, block_size, 3, 0.04);
        }

        public static void CvCornerHarris(ref CxCore.CvSeq image, ref CxCore.CvSeq harris_responce, int block_size, double k)
        {
            cvCornerHarris(ref image, ref harris_responce, block_size, 3, k);
        }

        /* Finds the sub-pixel accurate positions of the specified corners */
        public static void CvFindCornerSubPix(ref CxCore.IplImage image, IntPtr corners, int count, CxCore.CvSize win, CxCore.CvSize zero_zone, CxCore.CvTermCriteria criteria)
        {
            // corners points to count CvPoint2D32f values, which are refined in place. The pointer
            // is passed as it is, so the buffer must hold at least count points and must not move
            // during the call.
            cvFindCornerSubPix(ref image, corners, count, win, zero_zone, criteria);
        }

        public static void CvFindCornerSubPix(ref CxCore.CvMat image, IntPtr corners, int count, CxCore.CvSize win, CxCore.CvSize zero_zone, CxCore.CvTermCriteria criteria)
        {
            // This CvMat form passes the same unmanaged corner buffer through.
            cvFindCornerSubPix(ref image, corners, count, win, zero_zone, criteria);
        }

        public static void CvFindCornerSubPix(ref CxCore.CvSeq image, IntPtr corners, int count, CxCore.CvSize win, CxCore.CvSize zero_zone, CxCore.CvTermCriteria criteria)
        {
            cvFindCornerSubPix(ref image, corners, count, win, zero_zone, criteria);
        }

        /* Determines strong corners on image */
        public static void CvGoodFeaturesToTrack(ref CxCore.IplImage image, ref CxCore.IplImage eig_image, ref CxCore.IplImage temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, IntPtr mask, int block_size, int use_harris, double k)
        {
            // corner_count is passed by ref: it goes in as the capacity of the corners buffer and
            // comes back as the number of corners written. corners must point to at least that
            // many CvPoint2D32f slots.
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, mask, block_size, use_harris, k);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.IplImage image, ref CxCore.IplImage eig_image, ref CxCore.IplImage temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, IntPtr mask, int block_size, int use_harris)
        {
            // Leaving out k uses 0.04, which only matters when use_harris is nonzero.
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, mask, block_size, use_harris, 0.04);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.IplImage image, ref CxCore.IplImage eig_image, ref CxCore.IplImage temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, IntPtr mask, int block_size)
        {
            // use_harris 0 ranks corners by the minimum eigenvalue instead of the Harris response.
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, mask, block_size, 0, 0.04);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.IplImage image, ref CxCore.IplImage eig_image, ref CxCore.IplImage temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, IntPtr mask)
        {
            // With only a mask given, block_size defaults to 3, use_harris to 0 and k to 0.04.
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, mask, 3, 0, 0.04);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.IplImage image, ref CxCore.IplImage eig_image, ref CxCore.IplImage temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance)
        {
            // An IntPtr.Zero mask means no mask, so the whole image is searched.
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, IntPtr.Zero, 3, 0, 0.04);
        }

        /// <summary>
        /// The overloads without a mask parameter pass IntPtr.Zero. Because int has no implicit
        /// conversion to IntPtr, an int in the eighth position always binds one of these block_size
        /// overloads rather than a mask overload.
        /// </summary>
        public static void CvGoodFeaturesToTrack(ref CxCore.IplImage image, ref CxCore.IplImage eig_image, ref CxCore.IplImage temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, int block_size, int use_harris, double k)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, IntPtr.Zero, block_size, use_harris, k);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.IplImage image, ref CxCore.IplImage eig_image, ref CxCore.IplImage temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, int block_size, int use_harris)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, IntPtr.Zero, block_size, use_harris, 0.04);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.IplImage image, ref CxCore.IplImage eig_image, ref CxCore.IplImage temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, int block_size)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, IntPtr.Zero, block_size, 0, 0.04);
        }

        /// <summary>
        /// The CvMat set repeats the IplImage set, with the same defaults and the same
        /// int-versus-IntPtr rule for the eighth argument.
        /// </summary>
        public static void CvGoodFeaturesToTrack(ref CxCore.CvMat image, ref CxCore.CvMat eig_image, ref CxCore.CvMat temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, IntPtr mask, int block_size, int use_harris, double k)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, mask, block_size, use_harris, k);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.CvMat image, ref CxCore.CvMat eig_image, ref CxCore.CvMat temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, IntPtr mask, int block_size, int use_harris)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, mask, block_size, use_harris, 0.04);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.CvMat image, ref CxCore.CvMat eig_image, ref CxCore.CvMat temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, IntPtr mask, int block_size)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, mask, block_size, 0, 0.04);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.CvMat image, ref CxCore.CvMat eig_image, ref CxCore.CvMat temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, IntPtr mask)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, mask, 3, 0, 0.04);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.CvMat image, ref CxCore.CvMat eig_image, ref CxCore.CvMat temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, IntPtr.Zero, 3, 0, 0.04);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.CvMat image, ref CxCore.CvMat eig_image, ref CxCore.CvMat temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, int block_size, int use_harris, double k)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, IntPtr.Zero, block_size, use_harris, k);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.CvMat image, ref CxCore.CvMat eig_image, ref CxCore.CvMat temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, int block_size, int use_harris)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, IntPtr.Zero, block_size, use_harris, 0.04);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.CvMat image, ref CxCore.CvMat eig_image, ref CxCore.CvMat temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, int block_size)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, IntPtr.Zero, block_size, 0, 0.04);
        }

        /// <summary>
        /// The CvSeq set repeats the same pattern, defaults and resolution rule.
        /// </summary>
        public static void CvGoodFeaturesToTrack(ref CxCore.CvSeq image, ref CxCore.CvSeq eig_image, ref CxCore.CvSeq temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, IntPtr mask, int block_size, int use_harris, double k)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, mask, block_size, use_harris, k);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.CvSeq image, ref CxCore.CvSeq eig_image, ref CxCore.CvSeq temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, IntPtr mask, int block_size, int use_harris)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, mask, block_size, use_harris, 0.04);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.CvSeq image, ref CxCore.CvSeq eig_image, ref CxCore.CvSeq temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, IntPtr mask, int block_size)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, mask, block_size, 0, 0.04);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.CvSeq image, ref CxCore.CvSeq eig_image, ref CxCore.CvSeq temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, IntPtr mask)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, mask, 3, 0, 0.04);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.CvSeq image, ref CxCore.CvSeq eig_image, ref CxCore.CvSeq temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, IntPtr.Zero, 3, 0, 0.04);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.CvSeq image, ref CxCore.CvSeq eig_image, ref CxCore.CvSeq temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, int block_size, int use_harris, double k)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, IntPtr.Zero, block_size, use_harris, k);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.CvSeq image, ref CxCore.CvSeq eig_image, ref CxCore.CvSeq temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, int block_size, int use_harris)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, IntPtr.Zero, block_size, use_harris, 0.04);
        }

        public static void CvGoodFeaturesToTrack(ref CxCore.CvSeq image, ref CxCore.CvSeq eig_image, ref CxCore.CvSeq temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, int block_size)
        {
            cvGoodFeaturesToTrack(ref image, ref eig_image, ref temp_image, corners, ref corner_count, quality_level, min_distance, IntPtr.Zero, block_size, 0, 0.04);
        }

        /****************************************************************************************\
        *                                      Sampling                                         *
        \****************************************************************************************/

        /* Fetches pixels that belong to the specified line segment and stores them to the buffer.
           Returns the number of retrieved points. */
        public static int CvSampleLine(ref CxCore.IplImage image, CxCore.CvPoint pt1, CxCore.CvPoint pt2, IntPtr buffer, int connectivity)
        {
            // buffer receives the pixel values along the segment from pt1 to pt2 and must be large
            // enough for every point. The return value is how many points were written.
            return cvSampleLine(ref image, pt1, pt2, buffer, connectivity);
        }

        public static int CvSampleLine(ref CxCore.IplImage image, CxCore.CvPoint pt1, CxCore.CvPoint pt2, IntPtr buffer)
        {
            // The default connectivity of 8 allows diagonal steps, which gives max(|dx|,|dy|)+1
            // points, while 4-connectivity gives |dx|+|dy|+1. Example: from (0,0) to (3,1) that is
            // 4 points with 8-connectivity and 5 with 4-connectivity.
            return cvSampleLine(ref image, pt1, pt2, buffer, 8);
        }

        /// <summary>
        /// The CvMat and CvSeq overloads below use the same default connectivity of 8.
        /// </summary>
        public static int CvSampleLine(ref CxCore.CvMat image, CxCore.CvPoint pt1, CxCore.CvPoint pt2, IntPtr buffer, int connectivity)
        {
            return cvSampleLine(ref image, pt1, pt2, buffer, connectivity);
        }

        public static int CvSampleLine(ref CxCore.CvMat image, CxCore.CvPoint pt1, CxCore.CvPoint pt2, IntPtr buffer)
        {
            return cvSampleLine(ref image, pt1, pt2, buffer, 8);
        }

        public static int CvSampleLine(ref CxCore.CvSeq image, CxCore.CvPoint pt1, CxCore.CvPoint pt2, IntPtr buffer, int connectivity)
        {
            return cvSampleLine(ref image, pt1, pt2, buffer, connectivity);
        }

        public static int CvSampleLine(ref CxCore.CvSeq image, CxCore.CvPoint pt1, CxCore.CvPoint pt2, IntPtr buffer)
        {
            return cvSampleLine(ref image, pt1, pt2, buffer, 8);
        }

        /* Retrieves the rectangular image region with specified center from the input image.
           Scalar of fractional coordinates is bilinearly interpolated at the extraction contour. */
        public static void CvGetRectSubPix(ref CxCore.IplImage src, ref CxCore.IplImage dst, CxCore.CvPoint2D32f center)
        {
            // The size of dst sets the size of the window taken from src around center, so
            // changing dst changes how much of src is copied.
            cvGetRectSubPix(ref src, ref dst, center);
        }

        /// <summary>
        /// The CvMat and CvSeq forms pass the same arguments through.
        /// </summary>
        public static void CvGetRectSubPix(ref CxCore.CvMat src, ref CxCore.CvMat dst, CxCore.CvPoint2D32f center)
        {
            cvGetRectSubPix(ref src, ref dst, center);
        }

        public static void CvGetRectSubPix(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, CxCore.CvPoint2D32f center)
        {
            cvGetRectSubPix(ref src, ref dst, center);
        }

        /* Retrieves the quadrangle from the input image using bilinear interpolation. */
        public static void CvGetQuadrangleSubPix(ref CxCore.IplImage src, ref CxCore.IplImage dst, ref CxCore.CvMat map_matrix)
        {
            // map_matrix is the 2x3 affine matrix that maps each destination pixel to the place in
            // src where it is sampled.
            cvGetQuadrangleSubPix(ref src, ref dst, ref map_matrix);
        }

        /// <summary>
        /// Only src and dst change type across these overloads; map_matrix is always a CvMat.
        /// </summary>
        public static void CvGetQuadrangleSubPix(ref CxCore.CvMat src, ref CxCore.CvMat dst, ref CxCore.CvMat map_matrix)
        {
            cvGetQuadrangleSubPix(ref src, ref dst, ref map_matrix);
        }

        public static void CvGetQuadrangleSubPix(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, ref CxCore.CvMat map_matrix)
        {
            cvGetQuadrangleSubPix(ref src, ref dst, ref map_matrix);
        }

        /****************************************************************************************\
        *                                 Geometrical Transforms                                 *
        \****************************************************************************************/

        /* Resizes image, by default with bilinear interpolation */
        public static void CvResize(ref CxCore.IplImage src, ref CxCore.IplImage dst, int interpolation)
        {
            // interpolation takes one of the CV_INTER_* codes. No scale factor is passed, because
            // the size of dst alone sets the output size.
            cvResize(ref src, ref dst, interpolation);
        }

        public static void CvResize(ref CxCore.IplImage src, ref CxCore.IplImage dst)
        {
            // The short form uses CV_INTER_LINEAR, like the other short CvResize overloads.
            cvResize(ref src, ref dst, CV_INTER_LINEAR);
        }

        /// <summary>
        /// The CvMat and CvSeq pairs below follow the same pattern.
        /// </summary>
        public static void CvResize(ref CxCore.CvMat src, ref CxCore.CvMat dst, int interpolation)
        {
            cvResize(ref src, ref dst, interpolation);
        }

        public static void CvResize(ref CxCore.CvMat src, ref CxCore.CvMat dst)
        {
            cvResize(ref src, ref dst, CV_INTER_LINEAR);
        }

        public static void CvResize(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, int interpolation)
        {
            cvResize(ref src, ref dst, interpolation);
        }

        public static void CvResize(ref CxCore.CvSeq src, ref CxCore.CvSeq dst)
        {
            cvResize(ref src, ref dst, CV_INTER_LINEAR);
        }

        /* Performs generalized transform of SRC into DST.
           Both operations DST (x',y') <- SRC(x,y) and
           DST(x,y) <- SRC (x',y') are supported */
        public static void CvWarpAffine(ref CxCore.IplImage src, ref CxCore.IplImage dst, ref CxCore.CvMat map_matrix, int flags, CxCore.CvScalar fillval)
        {
            // All arguments are forwarded unchanged. flags combines an interpolation code with
            // warp options, added together as in the default overloads below.
            cvWarpAffine(ref src, ref dst, ref map_matrix, flags, fillval);
        }

        public static void CvWarpAffine(ref CxCore.IplImage src, ref CxCore.IplImage dst, ref CxCore.CvMat map_matrix, int flags)
        {
            // When only flags is given, the fill value is an all-zero scalar.
            cvWarpAffine(ref src, ref dst, ref map_matrix, flags, new CxCore.CvScalar(0, 0, 0, 0));
        }

        public static void CvWarpAffine(ref CxCore.IplImage src, ref CxCore.IplImage dst, ref CxCore.CvMat map_matrix)
        {
            // The defaults are linear interpolation with CV_WARP_FILL_OUTLIERS and a zero fill, so
            // destination pixels that map outside src are set to zero.
            cvWarpAffine(ref src, ref dst, ref map_matrix, CV_INTER_LINEAR + CV_WARP_FILL_OUTLIERS, new CxCore.CvScalar(0, 0, 0, 0));
        }

        /// <summary>
        /// A CvScalar fourth argument binds this overload and an int binds the flags overload, so a
        /// fill value cannot end up used as flags.
        /// </summary>
        public static void CvWarpAffine(ref CxCore.IplImage src, ref CxCore.IplImage dst, ref CxCore.CvMat map_matrix, CxCore.CvScalar fillval)
        {
            cvWarpAffine(ref src, ref dst, ref map_matrix, CV_INTER_LINEAR + CV_WARP_FILL_OUTLIERS, fillval);
        }

        /// <summary>
        /// The CvMat set has the same four shapes and the same defaults.
        /// </summary>
        public static void CvWarpAffine(ref CxCore.CvMat src, ref CxCore.CvMat dst, ref CxCore.CvMat map_matrix, int flags, CxCore.CvScalar fillval)
        {
            cvWarpAffine(ref src, ref dst, ref map_matrix, flags, fillval);
        }

        public static void CvWarpAffine(ref CxCore.CvMat src, ref CxCore.CvMat dst, ref CxCore.CvMat map_matrix, int flags)
        {
            cvWarpAffine(ref src, ref dst, ref map_matrix, flags, new CxCore.CvScalar(0, 0, 0, 0));
        }

        public static void CvWarpAffine(ref CxCore.CvMat src, ref CxCore.CvMat dst, ref CxCore.CvMat map_matrix)
        {
            cvWarpAffine(ref src, ref dst, ref map_matrix, CV_INTER_LINEAR + CV_WARP_FILL_OUTLIERS, new CxCore.CvScalar(0, 0, 0, 0));
        }

        public static void CvWarpAffine(ref CxCore.CvMat src, ref CxCore.CvMat dst, ref CxCore.CvMat map_matrix, CxCore.CvScalar fillval)
        {
            cvWarpAffine(ref src, ref dst, ref map_matrix, CV_INTER_LINEAR + CV_WARP_FILL_OUTLIERS, fillval);
        }

        /// <summary>
        /// The CvSeq set has the same four shapes. map_matrix stays a CvMat.
        /// </summary>
        public static void CvWarpAffine(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, ref CxCore.CvMat map_matrix, int flags, CxCore.CvScalar fillval)
        {
            cvWarpAffine(ref src, ref dst, ref map_matrix, flags, fillval);
        }

        public static void CvWarpAffine(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, ref CxCore.CvMat map_matrix, int flags)
        {
            cvWarpAffine(ref src, ref dst, ref map_matrix, flags, new CxCore.CvScalar(0, 0, 0, 0));
        }

        public static void CvWarpAffine(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, ref CxCore.CvMat map_matrix)
        {
            cvWarpAffine(ref src, ref dst, ref map_matrix, CV_INTER_LINEAR + CV_WARP_FILL_OUTLIERS, new CxCore.CvScalar(0, 0, 0, 0));
        }

        public static void CvWarpAffine(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, ref CxCore.CvMat map_matrix, CxCore.CvScalar fillval)
        {
            cvWarpAffine(ref src, ref dst, ref map_matrix, CV_INTER_LINEAR + CV_WARP_FILL_OUTLIERS, fillval);
        }
    }
}
