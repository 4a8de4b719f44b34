using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ComputerVision
{
	/// <summary>
	/// OpenCV wrapper class.
	/// </summary>
	public partial class ComputerVisionNative
	{
		/// <summary>
		/// Every import in this class names this file, so the native library must be reachable
		/// under exactly this name on the loader search path.
		/// </summary>
		private const string CV_LIBRARY = "cv100.dll";

		#region Smoothing

		/// <summary>
		/// These are passed as smoothtype to cvSmooth and must match the native numbering, so they
		/// are not to be renumbered.
		/// </summary>
		public const int CV_BLUR_NO_SCALE=0;
		/// <summary>
		/// CV_BLUR divides the box sum by param1 * param2, so a 3 x 3 box averages nine pixels.
		/// </summary>
		public const int CV_BLUR		 =1;
		/// <summary>
		/// For CV_GAUSSIAN and both box modes, a param2 of zero is taken as param1.
		/// </summary>
		public const int CV_GAUSSIAN	 =2;
		/// <summary>
		/// CV_MEDIAN uses a square param1 x param1 mask and ignores param2.
		/// </summary>
		public const int CV_MEDIAN		 =3;
		/// <summary>
		/// CV_BILATERAL reads its colour and spatial sigmas from param3 and param4 and ignores the
		/// others.
		/// </summary>
		public const int CV_BILATERAL	 =4;
	
		#endregion 

		#region Inpainting
	
		/// <summary>
		/// These are the values for the flags argument of cvInpaint.
		/// </summary>
		public const int CV_INPAINT_NS		=0;
		public const int CV_INPAINT_TELEA	=1;
	
		#endregion 

		#region Canny

		/// <summary>
		///  use the algorithm X^2+Y^2 instead of Math.Abs(x)+Math.Abs(y)
		///  for edge intensity. Default is L1.
		/// </summary>
		public const int CV_CANNY_L2_GRADIENT	=(1 << 31);
		
		#endregion 

		#region Sobel

		/// <summary>
		/// Passing -1 as aperture_size to cvSobel or cvCornerHarris selects the 3 x 3 Scharr kernel
		/// instead of Sobel.
		/// </summary>
		public const int CV_SCHARR				=-1;
		/// <summary>
		/// This is the largest aperture_size cvSobel accepts; the valid sizes are 1, 3, 5 and 7.
		/// </summary>
		public const int CV_MAX_SOBEL_KSIZE		=7;
	
		#endregion 

		#region Remap

		/// <summary>
		/// Interpolation codes fill the low two bits of a flags value, below the warp flags.
		/// </summary>
		public const int CV_INTER_NN=0;
		public const int CV_INTER_LINEAR=1;
		public const int CV_INTER_CUBIC=2;
		public const int CV_INTER_AREA=3;

		/// <summary>
		/// Warp flags are ORed onto an interpolation code, so CV_INTER_LINEAR |
		/// CV_WARP_FILL_OUTLIERS = 1 | 8 = 9.
		/// </summary>
		public const int CV_WARP_FILL_OUTLIERS=8;
		/// <summary>
		/// With CV_WARP_INVERSE_MAP the matrix already maps destination to source and is used as
		/// given instead of being inverted.
		/// </summary>
		public const int CV_WARP_INVERSE_MAP=16;
	
		#endregion 

		#region Morphology
	
		/// <summary>
		/// These codes for cvMorphologyEx start at 2; plain erosion and dilation go through cvErode
		/// and cvDilate.
		/// </summary>
		public const int CV_MOP_OPEN		=2;
		public const int CV_MOP_CLOSE		=3;
		public const int CV_MOP_GRADIENT	=4;
		public const int CV_MOP_TOPHAT		=5;
		public const int CV_MOP_BLACKHAT	=6;

		#endregion 

		#region Template matching type

		/// <summary>
		/// These are the method codes for cvMatchTemplate. For the SQDIFF pair the best match is
		/// the minimum of the result; for the others it is the maximum.
		/// </summary>
		public const int CV_TM_SQDIFF			=0;
		/// <summary>
		/// The _NORMED variants divide by the image and template norms, so results do not scale
		/// with brightness.
		/// </summary>
		public const int CV_TM_SQDIFF_NORMED	=1;
		public const int CV_TM_CCORR			=2;
		public const int CV_TM_CCORR_NORMED		=3;
		public const int CV_TM_CCOEFF			=4;
		public const int CV_TM_CCOEFF_NORMED	=5;
		
		#endregion 

		#region Optical Flow

		/// <summary>
		/// These bit flags for cvCalcOpticalFlowPyrLK combine, so A_READY | B_READY = 3 reuses both
		/// pyramids as they are.
		/// </summary>
		public const int CV_LKFLOW_PYR_A_READY			=1;
		public const int CV_LKFLOW_PYR_B_READY			=2;
		/// <summary>
		/// With CV_LKFLOW_INITIAL_GUESSES, curr_features must already hold starting positions
		/// before the call.
		/// </summary>
		public const int CV_LKFLOW_INITIAL_GUESSES		=4;

		#endregion 

		#region Contours
		
		/// <summary>
		/// These are the approximation methods; cvApproxPoly accepts only CV_POLY_APPROX_DP.
		/// </summary>
		public const int CV_POLY_APPROX_DP		=0;
		public const int CV_DOMINANT_IPAN		=1;

		/// <summary>
		/// These are the method codes for cvMatchShapes; each compares the seven Hu invariants of
		/// the two shapes in a different way, and identical shapes give 0.
		/// </summary>
		public const int CV_CONTOURS_MATCH_I1	=1;
		public const int CV_CONTOURS_MATCH_I2	=2;
		public const int CV_CONTOURS_MATCH_I3	=3;

		/// <summary>
		/// This is the method code for cvMatchContourTrees.
		/// </summary>
		public const int CV_CONTOUR_TREES_MATCH_I1=1;
		/// <summary>
		/// These are the orientation codes for cvConvexHull2.
		/// </summary>
		public const int CV_CLOCKWISE			=1;
		public const int CV_COUNTER_CLOCKWISE	=2;	

		#endregion 

		#region Histograms

		/// <summary>
		/// These are the method codes for cvCompareHist. For two identical histograms
		/// CV_COMP_CORREL gives 1, while CV_COMP_CHISQR and CV_COMP_BHATTACHARYYA give 0.
		/// </summary>
		public const int CV_COMP_CORREL			=0;
		public const int CV_COMP_CHISQR			=1;
		/// <summary>
		/// CV_COMP_INTERSECT sums the bin-wise minimum, so two identical histograms normalized to 1
		/// give 1.
		/// </summary>
		public const int CV_COMP_INTERSECT		=2;
		public const int CV_COMP_BHATTACHARYYA	=3;
	
		#endregion 

		#region Matching
		
		/// <summary>
		/// These are the coeff_usage values for cvSnakeImage. With CV_VALUE, alpha, beta and gamma
		/// hold one element each; with CV_ARRAY, each holds one element per snake point.
		/// </summary>
		public const int CV_VALUE	= 1;
		public const int CV_ARRAY	= 2;

		/// <summary>
		/// These are the mask_size values for cvDistTransform; 0 selects the precise Euclidean
		/// transform and ignores distance_type.
		/// </summary>
		public const int CV_DIST_MASK_3			=3;
		public const int CV_DIST_MASK_5			=5;
		public const int CV_DIST_MASK_PRECISE	=0;
		#endregion

		#region Calibration

		/// <summary>
		/// These bit flags for cvFindChessboardCorners combine, so 1 | 2 = 3 applies an adaptive
		/// threshold to a normalized image.
		/// </summary>
		public const int CV_CALIB_CB_ADAPTIVE_THRESH=1;
		public const int CV_CALIB_CB_NORMALIZE_IMAGE=2;
		public const int CV_CALIB_CB_FILTER_QUADS=4;
		#endregion 

		#region Thresholding

		/// <summary>
		/// These are the threshold_type values for cvThreshold; the base type sits in the bits
		/// covered by CV_THRESH_MASK.
		/// </summary>
		public const int CV_THRESH_BINARY		=0;
		public const int CV_THRESH_BINARY_INV	=1;
		public const int CV_THRESH_TRUNC		=2;
		public const int CV_THRESH_TOZERO		=3;
		public const int CV_THRESH_TOZERO_INV	=4;
		/// <summary>
		/// Masking with 7 extracts the base type from a value that also carries CV_THRESH_OTSU.
		/// </summary>
		public const int CV_THRESH_MASK			=7;
		/// <summary>
		/// CV_THRESH_OTSU is ORed onto a base type, so BINARY | OTSU = 8. The threshold argument is
		/// then replaced by the computed level, and only 8-bit single-channel input is accepted.
		/// </summary>
		public const int CV_THRESH_OTSU			=8;
		/// <summary>
		/// These are the adaptive_method values for cvAdaptiveThreshold.
		/// </summary>
		public const int CV_ADAPTIVE_THRESH_MEAN_C		=0;
		public const int CV_ADAPTIVE_THRESH_GAUSSIAN_C	=1;
		#endregion 

		#region Flood fill operations

		/// <summary>
		/// Flood-fill flags sit above the low byte, which holds the connectivity 4 or 8, so 8 |
		/// CV_FLOODFILL_FIXED_RANGE = 65544.
		/// </summary>
		public const int CV_FLOODFILL_FIXED_RANGE	=(1 << 16);
		/// <summary>
		/// With CV_FLOODFILL_MASK_ONLY the image is left as it is and only the mask is written, so
		/// a mask argument is needed.
		/// </summary>
		public const int CV_FLOODFILL_MASK_ONLY		=(1 << 17);
		#endregion 

		#region Hough operations

		/// <summary>
		/// The first three values are methods for cvHoughLines2; CV_HOUGH_GRADIENT is the method
		/// for cvHoughCircles.
		/// </summary>
		public const int CV_HOUGH_STANDARD		=0 ;
		public const int CV_HOUGH_PROBABILISTIC	=1;
		public const int CV_HOUGH_MULTI_SCALE	=2;
		public const int CV_HOUGH_GRADIENT		=3;
		#endregion 

		#region Haar	

		/// <summary>
		/// These flags for cvHaarDetectObjects combine as bits.
		/// </summary>
		public const int CV_HAAR_DO_CANNY_PRUNING	=1;
		public const int CV_HAAR_SCALE_IMAGE		=2;
		#endregion 

		#region Camera Calibration

		/// <summary>
		/// These flags for cvCalibrateCamera2 combine as bits, so USE_INTRINSIC_GUESS |
		/// FIX_ASPECT_RATIO = 3.
		/// </summary>
		public const int CV_CALIB_USE_INTRINSIC_GUESS	=1;
		public const int CV_CALIB_FIX_ASPECT_RATIO		=2;
		public const int CV_CALIB_FIX_PRINCIPAL_POINT	=4;
		public const int CV_CALIB_ZERO_TANGENT_DIST		=8;	
		#endregion 

		#region Fundamental matrix

		/// <summary>
		/// These are the methods for cvFindFundamentalMat. The 7-point method needs exactly seven
		/// point pairs and the 8-point method at least eight.
		/// </summary>
		public const int CV_FM_7POINT			=1;
		public const int CV_FM_8POINT			=2;
		public const int CV_FM_LMEDS_ONLY		=4;
		public const int CV_FM_RANSAC_ONLY		=8;
		/// <summary>
		/// The robust methods add the 8-point bit, so LMEDS is 4 + 2 = 6 and RANSAC is 8 + 2 = 10;
		/// these sums must stay in step with the bits above.
		/// </summary>
		public const int CV_FM_LMEDS			=CV_FM_LMEDS_ONLY+CV_FM_8POINT;
		public const int CV_FM_RANSAC			=CV_FM_RANSAC_ONLY+CV_FM_8POINT;
		#endregion
	
		#region Sobel
		/// <summary>
		/// Calculates first, second, third or mixed image derivatives using extended Sobel operator
		/// </summary>
		/// <param name="src">An input image.</param>
		/// <param name="dst">The output image.</param>
		/// <param name="xorder">Order of the derivative x</param>
		/// <param name="yorder">Order of the derivative y</param>
		/// <param name="aperture_size">Size of the extended Sobel kernel, must be 1, 3, 5 or 7. 
		/// In all cases except 1, aperture_size x aperture_size separable kernel will be used to 
		/// calculate the derivative. For aperture_size = 1 3x1 or 1x3 kernel is used (Gaussian smoothing is not done). 
		/// There is also special value CV_SCHARR (=-1) that corresponds to 3x3 Scharr filter that may give more accurate results, than 3x3 Sobel. 
		/// The Scharr aperture is 
		/// |3 0 -3|
		///	|10 0 -10|
		///	|3 0 -3|
		/// for x-derivative or transposed for y-derivative.
		/// </param>
		[DllImport(CV_LIBRARY)] private static extern void cvSobel(ref CxCore.IplImage src, ref CxCore.IplImage dst,int xorder,int yorder,int aperture_size);
		/// <summary>
		/// Each overload binds the same native entry point and differs only in the managed type of
		/// src and dst. For an 8-bit source, dst needs a signed 16-bit or float depth so negative
		/// derivatives survive.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvSobel(ref CxCore.CvMat src, ref CxCore.CvMat dst,int xorder,int yorder,int aperture_size);
		/// <summary>
		/// xorder 1 with yorder 0 gives d/dx. With aperture_size -1 only first derivatives are
		/// allowed, meaning one order is 1 and the other 0.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvSobel(ref CxCore.CvSeq src, ref CxCore.CvSeq dst,int xorder,int yorder,int aperture_size);
		#endregion

		#region cvLaplace
		/// <summary>
		/// Calculates Laplacian of the image
		/// </summary>
		/// <param name="src">An input image.</param>
		/// <param name="dst">The output image.</param>
		/// <param name="aperture_size">Size of the extended Sobel kernel, must be 1 or 3(based on 3 x 3 Sobel filter).</param>
		[DllImport(CV_LIBRARY)] private static extern void cvLaplace(ref CxCore.IplImage src, ref CxCore.IplImage dst,int aperture_size);
		/// <summary>
		/// For an 8-bit source the destination needs a signed 16-bit or float depth, since the
		/// Laplacian can be negative.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvLaplace(ref CxCore.CvMat src, ref CxCore.CvMat dst,int aperture_size);
		/// <summary>
		/// aperture_size 1 uses the 3 x 3 kernel with centre -4 and its four direct neighbours at
		/// 1.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvLaplace(ref CxCore.CvSeq src, ref CxCore.CvSeq dst,int aperture_size);
		#endregion

		#region Canny
		/// <summary>
		/// Implements Canny algorithm for edge detection
		/// </summary>
		/// <param name="image">Input image.</param>
		/// <param name="edges">Image to store the edges found by the function.</param>
		/// <param name="threshold1">Threshold parameter. The smallest value between threshold1 and threshold2 is used for edge linking, 
		/// the largest value is used to find the initial segments of strong edges. </param> 
		/// <param name="threshold2">Threshold parameter. The smallest value between threshold1 and threshold2 is used for edge linking, 
		/// the largest value is used to find the initial segments of strong edges. </param> 
		/// <param name="aperture_size">Aperture parameter for Sobel operator (see cvSobel).</param>
		[DllImport(CV_LIBRARY)] private static extern void cvCanny(ref CxCore.IplImage image, ref CxCore.IplImage edges, double threshold1, double threshold2, int aperture_size);
		/// <summary>
		/// CV_CANNY_L2_GRADIENT is ORed into aperture_size. Since 1 &lt;&lt; 31 is the sign bit, 3
		/// | CV_CANNY_L2_GRADIENT is negative (-2147483645).
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCanny(ref CxCore.CvMat image, ref CxCore.CvMat edges, double threshold1, double threshold2, int aperture_size);
		/// <summary>
		/// edges must be 8-bit single-channel and the same size as image; every pixel ends as 0 or
		/// 255.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCanny(ref CxCore.CvSeq image, ref CxCore.CvSeq edges, double threshold1, double threshold2, int aperture_size);
		#endregion

		#region cvPreCornerDetect
		/// <summary>
		/// Calculates feature map for corner detection
		/// </summary>
		/// <param name="image">Input image.</param>
		/// <param name="corners">Image to store the corner candidates.</param>
		/// <param name="aperture_size">Aperture parameter for the Sobel operator.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvPreCornerDetect(ref CxCore.IplImage image, ref CxCore.IplImage corners, int aperture_size);
		/// <summary>
		/// corners receives a float map the same size as image; its local maxima mark the corner
		/// candidates.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvPreCornerDetect(ref CxCore.CvMat image, ref CxCore.CvMat corners, int aperture_size);
		/// <summary>
		/// aperture_size takes the same odd sizes as cvSobel.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvPreCornerDetect(ref CxCore.CvSeq image, ref CxCore.CvSeq corners, int aperture_size);
		#endregion
	
		#region cvCornerEigenValsAndVecs
		/// <summary>
		/// Calculates eigenvalues and eigenvectors of image blocks for corner detection
		/// </summary>
		/// <param name="image">Input image.</param>
		/// <param name="eigenvv">Image to store the results. It must be 6 times wider than the source image. 
		/// For every pixel there are 3 eigenvalues (v1,v2 and v3) and 3 associated eigenvectors 
		/// (x1,y1,x2,y2,x3,y3) stored in the following order: v1,x1,y1,v2,x2,y2, v3,x3,y3. </param>
		/// <param name="block_size">Neighborhood size (see discussion).</param>
		/// <param name="aperture_size">Aperture parameter for Sobel operator (see cvSobel).</param>
		[DllImport(CV_LIBRARY)] private static extern void cvCornerEigenValsAndVecs(ref CxCore.IplImage image, ref CxCore.IplImage eigenvv, int block_size, int aperture_size);
		/// <summary>
		/// As a worked width, a 320-column source needs a 1920-column eigenvv, six values per
		/// pixel.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCornerEigenValsAndVecs(ref CxCore.CvMat image, ref CxCore.CvMat eigenvv, int block_size, int aperture_size);
		/// <summary>
		/// block_size sets the square neighbourhood, so 3 sums gradient products over 3 x 3 pixels.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCornerEigenValsAndVecs(ref CxCore.CvSeq image, ref CxCore.CvSeq eigenvv, int block_size, int aperture_size);
		#endregion
	
		#region cvCornerMinEigenVal
		/// <summary>
		/// Calculates minimal eigenvalue of gradient matrices for corner detection
		/// </summary>
		/// <param name="image">Input image.</param>
		/// <param name="eigenval">Image to store the minimal eigenvalues. Should have the same size as src.</param>
		/// <param name="block_size">Neighborhood size (see discussion of cvCornerEigenValsAndVecs).</param>
		/// <param name="aperture_size">Aperture parameter for Sobel operator (see cvSobel).</param>
		[DllImport(CV_LIBRARY)] private static extern void cvCornerMinEigenVal(ref CxCore.IplImage image, ref CxCore.IplImage eigenval, int block_size, int aperture_size);
		/// <summary>
		/// eigenval must be 32-bit float; higher values mark stronger corners.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCornerMinEigenVal(ref CxCore.CvMat image, ref CxCore.CvMat eigenval, int block_size, int aperture_size);
		/// <summary>
		/// Unlike cvCornerEigenValsAndVecs, this gives one value per pixel, so eigenval is not
		/// widened.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCornerMinEigenVal(ref CxCore.CvSeq image, ref CxCore.CvSeq eigenval, int block_size, int aperture_size);
		#endregion

		#region cvCornerHarris
		/// <summary>
		/// Harris edge detector 
		/// Calculates Harris corner detector responce
		/// </summary>
		/// <param name="image">Input image.</param>
		/// <param name="harris_responce">Image to store the Harris detector responces. Should have the same size as src.</param>
		/// <param name="block_size">Neighborhood size (see discussion of cvCornerEigenValsAndVecs).</param>
		/// <param name="aperture_size">Aperture parameter for Sobel operator (see cvSobel). 
		/// When aperture_size=CV_SCHARR, Scharr filter is used instead of Sobel one</param>
		/// <param name="k">Harris detector free parameter. See the formula below for explanation.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvCornerHarris(ref CxCore.IplImage image, ref CxCore.IplImage harris_responce, int block_size, int aperture_size, double k);
		/// <summary>
		/// The response per pixel is det(M) - k * trace(M)^2; a larger k suppresses more edge-like
		/// points.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCornerHarris(ref CxCore.CvMat image, ref CxCore.CvMat harris_responce, int block_size, int aperture_size, double k);
		/// <summary>
		/// harris_responce must be 32-bit float and the same size as image.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCornerHarris(ref CxCore.CvSeq image, ref CxCore.CvSeq harris_responce, int block_size, int aperture_size, double k);
		#endregion
	
		#region cvFindCornerSubPix
		/// <summary>
		/// Refines corner locations
		/// </summary>
		/// <param name="image">Input image.</param>
		/// <param name="corners">Initial coordinates of the input corners, 
		/// refined coordinates on output</param>
		/// <param name="count">Number of corners.</param>
		/// <param name="win">Half sizes of the search window. For example, if win=(5,5) then 5*2+1 x 5*2+1 = 11 x 11 
		/// search window would be used. </param>
		/// <param name="zero_zone">Half size of the dead region in the middle of the search zone 
		/// over which the summation in formulas below is not done. It is used sometimes to avoid 
		/// possible singularities of the autocorrelation matrix. The value of (-1,-1) indicates 
		/// that there is no such size. </param>
		/// <param name="criteria">Criteria for termination of the iterative process of corner refinement. 
		/// That is, the process of corner position refinement stops either after 
		/// a certain number of iteratios or when a required accuracy is achieved. 
		/// The criteria may specify either of or both the maximum number of iteration 
		/// and the required accuracy. </param>
		[DllImport(CV_LIBRARY)] private static extern void cvFindCornerSubPix(ref CxCore.IplImage image, IntPtr corners, int count, CxCore.CvSize win, CxCore.CvSize zero_zone, CxCore.CvTermCriteria criteria);
		/// <summary>
		/// corners points to count CvPoint2D32f values in pinned or unmanaged memory; they are read
		/// and overwritten in place.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvFindCornerSubPix(ref CxCore.CvMat image, IntPtr corners, int count, CxCore.CvSize win, CxCore.CvSize zero_zone, CxCore.CvTermCriteria criteria);
		/// <summary>
		/// criteria may combine an iteration cap with an epsilon, such as 20 iterations or movement
		/// under 0.03 pixels; refinement stops at whichever comes first.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvFindCornerSubPix(ref CxCore.CvSeq image, IntPtr corners, int count, CxCore.CvSize win, CxCore.CvSize zero_zone, CxCore.CvTermCriteria criteria);
		#endregion

		#region cvGoodFeaturesToTrack
		/// <summary>
		/// Determines strong corners on image.
		/// </summary>
		/// <param name="image">The source 8-bit or floating-point 32-bit, single-channel image. </param>
		/// <param name="eig_image">Temporary floating-point 32-bit image, the same size as image </param>
		/// <param name="temp_image">Another temporary image, the same size and format as eig_image </param>
		/// <param name="corners">Output parameter; detected corners.</param>
		/// <param name="corner_count">Output parameter; number of corners detected.</param>
		/// <param name="quality_level">Multiplier for the max/min eigenvalue; specifies the minimum accepted quality of image corners.</param>
		/// <param name="min_distance">Limit, specifying minimum possible distance between returned corners; Euclidian distance is used. </param>
		/// <param name="mask">Region of interest. The function selects points either in the specified region or in the 
		/// whole image if the mask is NULL.</param>
		/// <param name="block_size">Size of the averaging block, passed to underlying cvCornerMinEigenVal or cvCornerHarris used by the function.</param>
		/// <param name="use_harris">If nonzero, Harris operator (cvCornerHarris) is used instead of default cvCornerMinEigenVal.</param>
		/// <param name="k">Free parameter of Harris detector; used only if use_harris is non-zero.</param>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvGoodFeaturesToTrack(ref CxCore.IplImage image, ref CxCore.IplImage eig_image, ref CxCore.IplImage temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, IntPtr mask, int block_size, int use_harris, double k);
		/// <summary>
		/// corner_count goes in and out. Set it to the capacity of corners before the call; on
		/// return it holds how many corners were written.
		/// </summary>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvGoodFeaturesToTrack(ref CxCore.CvMat image, ref CxCore.CvMat eig_image, ref CxCore.CvMat temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, IntPtr mask, int block_size, int use_harris, double k);
		/// <summary>
		/// quality_level scales the strongest corner's value, so with 0.01 and a maximum of 500,
		/// points under 5 are dropped. A mask of IntPtr.Zero searches the whole image.
		/// </summary>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvGoodFeaturesToTrack(ref CxCore.CvSeq image, ref CxCore.CvSeq eig_image, ref CxCore.CvSeq temp_image, IntPtr corners, ref int corner_count, double quality_level, double min_distance, IntPtr mask, int block_size, int use_harris, double k);
		#endregion
		
		#region cvSampleLine
		/// <summary>
		/// Reads raster line to buffer
		/// </summary>
		/// <param name="image">Image to sample</param>
		/// <param name="pt1">First ending point if the line segment</param>
		/// <param name="pt2">Second ending point of the line segment</param>
		/// <param name="buffer">Buffer to store the line points; must have enough size to store 
		/// max(|x2-x1| + 1, |y2 - y1| + 1) points in case of 8-connected line and 
		/// |x2-x1| + |y2 - y1| + 1 in case of 4-connected line. </param>
		/// <param name="connectivity">8-connected or 4-connected line.</param>
		[DllImport(CV_LIBRARY)] private static extern int cvSampleLine(ref CxCore.IplImage image, CxCore.CvPoint pt1, CxCore.CvPoint pt2, IntPtr buffer, int connectivity);
		/// <summary>
		/// As a worked size, pt1 (0,0) and pt2 (10,4) need 11 points 8-connected or 15 points
		/// 4-connected. Each point takes one pixel's bytes, so a 3-channel 8-bit image needs 33 or
		/// 45 bytes.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern int cvSampleLine(ref CxCore.CvMat image, CxCore.CvPoint pt1, CxCore.CvPoint pt2, IntPtr buffer, int connectivity);
		/// <summary>
		/// The returned int is the number of points written to buffer; connectivity is 4 or 8.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern int cvSampleLine(ref CxCore.CvSeq image, CxCore.CvPoint pt1, CxCore.CvPoint pt2, IntPtr buffer, int connectivity);
		#endregion	

		#region cvGetRectSubPix
		/// <summary>
		/// Retrieves the rectangular image region with specified center from the 
		/// input image using linear interpolation. 
		/// </summary>
		/// <param name="src">Input image.</param>
		/// <param name="dst">Extracted rectangle.</param>
		/// <param name="center">Floating point coordinates of the extracted rectangle center within the source image. 
		/// The center must be inside the image.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvGetRectSubPix(ref CxCore.IplImage src, ref CxCore.IplImage dst, CxCore.CvPoint2D32f center);
		/// <summary>
		/// dst fixes the patch size and depth, so a 5 x 5 dst with center (10.5, 20.5) blends the
		/// pixels around that point.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvGetRectSubPix(ref CxCore.CvMat src, ref CxCore.CvMat dst, CxCore.CvPoint2D32f center);
		/// <summary>
		/// Pixels needed from outside the image are taken from the nearest border, so only the
		/// center has to lie inside.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvGetRectSubPix(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, CxCore.CvPoint2D32f center);
		#endregion	

		#region cvGetQuadrangleSubPix
		/// <summary>
		/// Retrieves the quadrangle image region with specified center from the 
		/// input image using linear interpolation. 
		/// </summary>
		/// <param name="src">Input image.</param>
		/// <param name="dst">Extracted quadrangle.</param>
		/// <param name="map_matrix">The transformation 2 x 3 matrix [A|b].</param>
		[DllImport(CV_LIBRARY)] private static extern void cvGetQuadrangleSubPix(ref CxCore.IplImage src, ref CxCore.IplImage dst, ref CxCore.CvMat map_matrix);
		/// <summary>
		/// Each dst pixel (x, y) is read from src at A * (x - (w - 1) / 2, y - (h - 1) / 2) + b,
		/// where w and h are the dst width and height.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvGetQuadrangleSubPix(ref CxCore.CvMat src, ref CxCore.CvMat dst, ref CxCore.CvMat map_matrix);
		/// <summary>
		/// A 2 x 3 matrix from cv2DRotationMatrix can be passed here to cut out a rotated patch.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvGetQuadrangleSubPix(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, ref CxCore.CvMat map_matrix);
		#endregion

		#region cvResize
		/// <summary>
		/// Resize image
		/// Downsamples or interpolates the source image to the desired size (even non-integer).
		/// </summary>
		/// <param name="src">The source image.</param>
		/// <param name="dst">The destination image.</param>
		/// <param name="interpolation">Interpolation method:
		/// CV_INTER_NN - nearest-neigbor interpolation
		/// CV_INTER_LINEAR - bilinear interpolation (used by default)
		/// CV_INTER_AREA - resampling using pixel area relation. 
		/// It is preferred method for image decimation that gives moire-free 
		/// results. In terms of zooming it is similar to CV_INTER_NN method. 
		/// 
		/// CV_INTER_CUBIC - bicubic interpolation.	
		/// </param>
		[DllImport(CV_LIBRARY)] private static extern void cvResize(ref CxCore.IplImage src, ref CxCore.IplImage dst, int interpolation);
		/// <summary>
		/// dst sets the output size, so 640 x 480 into 320 x 240 halves each axis; CV_INTER_AREA
		/// suits such shrinking.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvResize(ref CxCore.CvMat src, ref CxCore.CvMat dst, int interpolation);
		/// <summary>
		/// src and dst must have the same depth and channel count; only the size differs.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvResize(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, int interpolation);
		#endregion	

		#region cvWarpAffine
		/// <summary>
		/// Applies an affine transformation to an image.
		/// </summary>
		/// <param name="src">Source image.</param>
		/// <param name="dst">Destination image.</param>
		/// <param name="map_matrix">2 x 3 transformation matrix.</param>
		/// <param name="flags">A combination of interpolation methods and the following optional flags:
		/// 	CV_WARP_FILL_OUTLIERS - fills all of the destination image pixels; 
		///	CV_WARP_INVERSE_MAP - indicates tnat matrix is inversely transformed from the
		///	destination image to the source and, thus, can be used directly for 
		///	pixel interpolation. Otherwise, the function finds the inverse 
		///	transform from map_matrix.
		/// </param>
		/// <param name="fillval">A value used to fill outliers.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvWarpAffine(ref CxCore.IplImage src, ref CxCore.IplImage dst, ref CxCore.CvMat map_matrix, int flags, CxCore.CvScalar fillval);
		/// <summary>
		/// Without CV_WARP_INVERSE_MAP, map_matrix is inverted internally. flags 9 means bilinear
		/// with outliers filled by fillval.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvWarpAffine(ref CxCore.CvMat src, ref CxCore.CvMat dst, ref CxCore.CvMat map_matrix, int flags, CxCore.CvScalar fillval);
		/// <summary>
		/// dst may differ in size from src. Pixels mapped from outside src keep their old value
		/// unless CV_WARP_FILL_OUTLIERS is set.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvWarpAffine(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, ref CxCore.CvMat map_matrix, int flags, CxCore.CvScalar fillval);
		#endregion	

		#region cvGetAffineTransform
		/// <summary>
		/// Calculates affine transform from 3 corresponding points.
		/// </summary>
		/// <param name="src">Coordinates of 3 triangle vertices in the source image.</param>
		/// <param name="dst">Coordinates of the 3 corresponding triangle vertices in the destination image</param>
		/// <param name="map_matrix">Pointer to the destination 2 x 3 matrix</param>
		/// <returns>Pointer to map_matrix</returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvGetAffineTransform(IntPtr src, IntPtr dst, ref CxCore.CvMat map_matrix);
		#endregion	

		#region cv2DRotationMatrix
		/// <summary>
		/// Calculates affine matrix of 2d rotation. 
		/// </summary>
		/// <param name="center">Center of the rotation in the source image.</param>
		/// <param name="angle">The rotation angle in degrees. Positive values mean 
		/// counter-clockwise rotation (the coordinate origin is assumed at top-left corner).</param>
		/// <param name="scale">Isotropic scale factor.</param>
		/// <param name="map_matrix">Pointer to the destination 2 x 3 matrix.</param>
		/// <returns>Pointer to map_matrix.</returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cv2DRotationMatrix(CxCore.CvPoint2D32f center, double angle, double scale, ref CxCore.CvMat map_matrix);
		#endregion	

		#region cvWarpPerspective
		/// <summary>
		/// Applies a perspective transformation to an image.
		/// </summary>
		/// <param name="src">Source image.</param>
		/// <param name="dst">Destination image.</param>
		/// <param name="map_matrix">3 x 3 transformation matrix.</param>
		/// <param name="flags">A combination of interpolation methods 
		/// and the following optional flags:
		/// 	CV_WARP_FILL_OUTLIERS - fills all of the destination image pixels; 
		/// 	if some of them correspond to outliers in the source images,
		/// 	they are set to fillval.
		/// 	CV_WARP_INVERSE_MAP - indicates that matrix is inversely transformed 
		/// 	from the destination image to the source and, thus, can be used 
		/// 	directly for pixel interpolation. Otherwise, the function finds 
		/// 	the inverse transform from map_matrix.
		/// </param>
		/// <param name="fillval">A value used to fill outliers.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvWarpPerspective(ref CxCore.IplImage src, ref CxCore.IplImage dst, ref CxCore.CvMat map_matrix, int flags, CxCore.CvScalar fillval);
		/// <summary>
		/// map_matrix is 3 x 3 and the result is divided by the third homogeneous coordinate, so
		/// straight lines stay straight but parallel lines may meet.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvWarpPerspective(ref CxCore.CvMat src, ref CxCore.CvMat dst, ref CxCore.CvMat map_matrix, int flags, CxCore.CvScalar fillval);
		/// <summary>
		/// flags combine as in cvWarpAffine, so CV_INTER_LINEAR | CV_WARP_INVERSE_MAP = 17.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvWarpPerspective(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, ref CxCore.CvMat map_matrix, int flags, CxCore.CvScalar fillval);
		#endregion	

		#region cvGetPerspectiveTransform
		/// <summary>
		/// Calculates perspective transform from 4 corresponding points.
		/// </summary>
		/// <param name="src">Coordinates of 4 quadrangle vertices in the source image.</param>
		/// <param name="dst">Coordinates of the 4 corresponding quadrangle vertices 
		/// in the destination image.</param>
		/// <param name="map_matrix">Pointer to the destination 3 x 3 matrix.</param>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvGetPerspectiveTransform(IntPtr src, IntPtr dst, ref CxCore.CvMat map_matrix);
		#endregion	

		#region cvRemap
		/// <summary>
		/// Applies generic geometrical transformation to the image.
		/// </summary>
		/// <param name="src">Source image.</param>
		/// <param name="dst">Destination image.</param>
		/// <param name="mapx">The map of x-coordinates (CV_32FC1 image).</param>
		/// <param name="mapy">The map of y-coordinates (CV_32FC1 image).</param>
		/// <param name="flags">A combination of interpolation method and the following optional flag(s):
		/// 		CV_WARP_FILL_OUTLIERS - fills all of the destination image 
		///		pixels. If some of them correspond to outliers in the source 
		/// 		image, they are set to zero</param>
		/// <param name="fillval">A value used to fill outliers.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvRemap(ref CxCore.IplImage src, ref CxCore.IplImage dst, ref CxCore.IplImage mapx, ref CxCore.IplImage mapy, int flags, CxCore.CvScalar fillval);
		/// <summary>
		/// mapx and mapy are float images the size of dst, and dst(x, y) = src(mapx(x, y), mapy(x,
		/// y)).
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvRemap(ref CxCore.CvMat src, ref CxCore.CvMat dst, ref CxCore.IplImage mapx, ref CxCore.IplImage mapy, int flags, CxCore.CvScalar fillval);
		/// <summary>
		/// cvInitUndistortMap produces maps in this form; fillval applies only with
		/// CV_WARP_FILL_OUTLIERS.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvRemap(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, ref CxCore.IplImage mapx, ref CxCore.IplImage mapy, int flags, CxCore.CvScalar fillval);
		#endregion	

		#region cvLogPolar
		/// <summary>
		/// Remaps an image to log-polar space
		/// </summary>
		/// <param name="src">Source image</param>
		/// <param name="dst">Destination image</param>
		/// <param name="center">Transformation center.</param>
		/// <param name="M">Magnitude scale parameter.</param>
		/// <param name="flags">A combination of interpolation method and the following optional flags:
		//		CV_WARP_FILL_OUTLIERS - fills all of the destination image 
		//		pixels. If some of them correspond to outliers in the source 
		// 		image, they are set to zero.
		//		CV_WARP_INVERSE_MAP - See below.
		/// </param>
		[DllImport(CV_LIBRARY)] private static extern void cvLogPolar(ref CxCore.IplImage src, ref CxCore.IplImage dst, CxCore.CvPoint2D32f center, double M, int flags);
		/// <summary>
		/// Radius r maps to M * log(r), so M = 40 sends r = 100 to about 184.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvLogPolar(ref CxCore.CvMat src, ref CxCore.CvMat dst, CxCore.CvPoint2D32f center, double M, int flags);
		/// <summary>
		/// With CV_WARP_INVERSE_MAP the transform runs from log-polar back to Cartesian.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvLogPolar(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, CxCore.CvPoint2D32f center, double M, int flags);
		#endregion	

		#region cvCreateStructuringElementEx
		/// <summary>
		/// Creates a structuring element.
		/// </summary>
		/// <param name="cols">Number of columns in the structuring element.</param>
		/// <param name="rows">Number of rows in the structuring element.</param>
		/// <param name="anchor_x">Relative horizontal offset of the anchor point.</param>
		/// <param name="anchor_y">Relative vertical offset of the anchor point.</param>
		/// <param name="shape">Shape of the structuring element; may have the following values:
		/// 	CV_SHAPE_RECT, a rectangular element
		///		CV_SHAPE_CROSS, a cross-shaped element
		///		CV_SHAPE_ELLIPSE, an elliptic element
		///		CV_SHAPE_CUSTOM, a user-defined element. In this case the parameter values 
		///		specifies the mask, that is, which neighbors of the pixel must be considered.
		/// </param>
		/// <param name="values">A pointer to the structuring element; ignored if shape is not CV_SHAPE_CUSTOM
		/// (most often the argument is NULL for this case).</param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvCreateStructuringElementEx(int cols, int rows, int anchor_x, int anchor_y, int shape, int[] values);
		#endregion

		#region cvReleaseStructuringElement
		/// <summary>
		/// Releases structuring element
		/// </summary>
		/// <param name="element">Pointer to released element</param>
		[DllImport(CV_LIBRARY)] private static extern void cvReleaseStructuringElement(ref IntPtr element);
		#endregion	
		
		#region cvErode
		/// <summary>
		/// Launches an erosion operator.
		/// </summary>
		/// <param name="src">Source image.</param>
		/// <param name="dst">Destination image.</param>
		/// <param name="element">A structuring element used for erosion; 
		///if NULL, a 3 x 3 rectangular structuring element is used.</param>
		/// <param name="iterations">Number of times erosion is applied.	</param>
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvErode(ref CxCore.IplImage src, ref CxCore.IplImage dst, ref CxCore.IplConvKernel element, int iterations);
		/// <summary>
		/// IntPtr.Zero as element selects the 3 x 3 rectangle; any other pointer comes from
		/// cvCreateStructuringElementEx.
		/// </summary>
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvErode(ref CxCore.IplImage src, ref CxCore.IplImage dst, IntPtr element, int iterations);
		/// <summary>
		/// Two iterations erode twice with the element, so a 3 x 3 rectangle applied twice acts
		/// like 5 x 5.
		/// </summary>
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvErode(ref CxCore.CvMat src, ref CxCore.CvMat dst, ref CxCore.IplConvKernel element, int iterations);
		/// <summary>
		/// The CvMat overloads follow the same default-element rule; src and dst may be the same
		/// image.
		/// </summary>
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvErode(ref CxCore.CvMat src, ref CxCore.CvMat dst, IntPtr element, int iterations);
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvErode(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, ref CxCore.IplConvKernel element, int iterations);
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvErode(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, IntPtr element, int iterations);
		#endregion	
	
		#region cvDilate
		/// <summary>
		/// Launches a dilation operator.
		/// </summary>
		/// <param name="src">Source image.</param>
		/// <param name="dst">Destination image.</param>
		/// <param name="element">A structuring element used for dilation; 
		/// if NULL, a 3 x 3 rectangular structuring element is used.	</param>
		/// <param name="iterations">Number of times dilation is applied.	</param>
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvDilate(ref CxCore.IplImage src, ref CxCore.IplImage dst, ref CxCore.IplConvKernel element, int iterations);
		/// <summary>
		/// Passing IntPtr.Zero here is how the NULL element described above reaches the native
		/// call.
		/// </summary>
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvDilate(ref CxCore.IplImage src, ref CxCore.IplImage dst, IntPtr element, int iterations);
		/// <summary>
		/// Dilation takes the maximum under the element and erosion the minimum, so eroding and
		/// then dilating is an opening.
		/// </summary>
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvDilate(ref CxCore.CvMat src, ref CxCore.CvMat dst, ref CxCore.IplConvKernel element, int iterations);
		/// <summary>
		/// src and dst may be the same image for dilation as well.
		/// </summary>
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvDilate(ref CxCore.CvMat src, ref CxCore.CvMat dst, IntPtr element, int iterations);
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvDilate(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, ref CxCore.IplConvKernel element, int iterations);
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvDilate(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, IntPtr element, int iterations);
		#endregion
	
		#region MorphologyEx
		/// <summary>
		/// Performs advanced morphological transformations.
		/// </summary>
		/// <param name="src">Source image.</param>
		/// <param name="dst">Destination image.</param>
		/// <param name="temp">Temporary image, required in some cases.</param>
		/// <param name="element">Structuring element.</param>
		/// <param name="operation">Type of morphological operation, one of the following:
		/// 	CV_MOP_OPEN - opening
		/// 	CV_MOP_CLOSE - closing
		/// 	CV_MOP_GRADIENT - morphological gradient
		/// 	CV_MOP_TOPHAT - "top hat"
		/// 	CV_MOP_BLACKHAT - "black hat</param>
		/// <param name="iterations">Number of times erosion and dilation are applied.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvMorphologyEx(ref CxCore.IplImage src, ref CxCore.IplImage dst, ref CxCore.IplImage temp, ref CxCore.IplConvKernel element, int operation, int iterations);
		/// <summary>
		/// element is required here; release it with cvReleaseStructuringElement after the last
		/// call that uses it.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvMorphologyEx(ref CxCore.CvMat src, ref CxCore.CvMat dst, ref CxCore.CvMat temp, ref CxCore.IplConvKernel element, int operation, int iterations);
		/// <summary>
		/// Opening is erode then dilate, and closing is dilate then erode; iterations repeats each
		/// step that many times.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvMorphologyEx(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, ref CxCore.CvSeq temp, ref CxCore.IplConvKernel element, int operation, int iterations);
		#endregion

		#region cvSmooth
		/// <summary>
		/// Smooths the image in one of several ways.
		/// </summary>
		/// <param name="src">The source image</param>
		/// <param name="dst">The destination image</param>
		/// <param name="smoothtype">Type of the smoothing:
		///	CV_BLUR_NO_SCALE - linear convolution with param1 x param2 box kernel (all 1's). 
		///	If you want to smooth different pixels with different-size box kernels, you 
		///	can use the integral image that is computed using integral. 
		///
		///	CV_BLUR - linear convolution with param1 x param2 box kernel (all
		///	1's) with subsequent scaling by 1/(param1 . param2). 
		///
		///	CV_GAUSSIAN - linear convolution with param1 x param2 Gaussian kernel.
		///
		///	CV_MEDIAN - median filter with param1 x param1 square mask
		///
		///	CV_BILATERAL - bilateral filter with param1 x param1 square mask
		///	(i.e. each pixel is replaced with weighted average of its neighbors 
		///	where the weights depend on both spatial distance and intensity distance). 
		///	The 5-th parameter of the function (param3) specifies the color sigma, and 
		/// the 6-th parameters (param4) specifies the spatial sigma, all the other 
		/// params are ignored in this mode. The bilateral filter deletes small
		/// textures, noise while keeps edges sharp (more exactly, transition areas 
		/// between constant color/gray regions)</param>
		/// <param name="param1">The first parameter of smoothing operation</param>
		/// <param name="param2">The second parameter of smoothing operation.
		///	In case of simple scaled/non-scaled and Gaussian blur if param2 is
		///	zero, it is set to param1 </param>
		/// <param name="param3">In case of Gaussian parameter</param>
		/// <param name="param4">In case of Gaussian parameter</param>
		[DllImport(CV_LIBRARY)] private static extern void cvSmooth(ref CxCore.IplImage src, ref CxCore.IplImage dst, int smoothtype, int param1, int param2, double param3, double param4);
		/// <summary>
		/// As a worked case, CV_GAUSSIAN with param1 5, param2 0 and param3 0 uses a 5 x 5 kernel
		/// whose sigma is derived from the size.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvSmooth(ref CxCore.CvMat src, ref CxCore.CvMat dst, int smoothtype, int param1, int param2, double param3, double param4);
		/// <summary>
		/// Median filtering needs an odd param1, such as 3 or 5.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvSmooth(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, int smoothtype, int param1, int param2, double param3, double param4);
		#endregion	

		#region cvFilter2D
		/// Convolves the image with the kernel.
		/// <summary>
		/// </summary>
		/// <param name="src">The source image.</param>
		/// <param name="dst">The destination image.</param>
		/// <param name="kernel">Convolution kernel, single-channel floating point matrix.
		/// If you want to apply different kernels to different channels, 
		/// split the image into seperate color planes using cvSplit and 
		/// process them individually.</param>
		/// <param name="anchor">The anchor of the kernel that indicates the relative position
		/// of a filtered point within the kernel. The anchor shoud lie within the kernel.
		/// The special default value (-1,-1) means that it is at the kernel center </param>
		[DllImport(CV_LIBRARY)] private static extern void cvFilter2D(ref CxCore.IplImage src, ref CxCore.IplImage dst, ref CxCore.CvMat kernel, CxCore.CvPoint anchor);
		/// <summary>
		/// kernel is applied as correlation and is not flipped, so flip it first for a true
		/// convolution.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvFilter2D(ref CxCore.CvMat src, ref CxCore.CvMat dst, ref CxCore.CvMat kernel, CxCore.CvPoint anchor);
		/// <summary>
		/// anchor (-1, -1) places a 3 x 3 kernel's anchor at (1, 1).
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvFilter2D(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, ref CxCore.CvMat kernel, CxCore.CvPoint anchor);
		#endregion	

		#region cvCopyMakeBorder
		/// <summary>
		/// Coplies image to another one and adds some further pixels.
		/// </summary>
		/// <param name="src">Source image.</param>
		/// <param name="dst">Destination image.</param>
		/// <param name="offset">Coordinates of the top-left corner
		///	(or bottom-left in case of images with bottom-left origin) 
		/// of source image in the destination.</param>
		/// <param name="bordertype">Type of the border to create around the source image.</param>
		/// <param name="value">Value of the border pixels.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvCopyMakeBorder(ref CxCore.IplImage src, ref CxCore.IplImage dst, CxCore.CvPoint offset, int bordertype, CxCore.CvScalar value);
		/// <summary>
		/// As a worked case, a border of 10 around 640 x 480 needs a 660 x 500 dst with offset (10,
		/// 10).
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCopyMakeBorder(ref CxCore.CvMat src, ref CxCore.CvMat dst, CxCore.CvPoint offset, int bordertype, CxCore.CvScalar value);
		/// <summary>
		/// value applies only to a constant border; a replicated border copies the edge pixels
		/// instead.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCopyMakeBorder(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, CxCore.CvPoint offset, int bordertype, CxCore.CvScalar value);
		#endregion	

		#region cvIntegral
		/// <summary>
		/// Calculates the integral image
		/// </summary>
		/// <param name="image">The source image, W,H, single channel, 8-bit or floating-point (32f or 64f) image.</param>
		/// <param name="sum">The integral image, W+1,H+1, 32-bit integer or double precision floating-point (64f).</param>
		/// <param name="sqsum">The integral image for squared pixel values, W+1,H+1, double precision floating-point (64f),</param>
		/// <param name="tilted_sum">The integral for the image rotated by 45 degrees, W+1,H+1, the data type is the same as in sum. </param>
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvIntegral(ref CxCore.IplImage image, ref CxCore.IplImage sum, ref CxCore.IplImage sqsum, IntPtr tilted_sum);
		/// <summary>
		/// IntPtr.Zero for sqsum or tilted_sum skips computing that output.
		/// </summary>
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvIntegral(ref CxCore.IplImage image, ref CxCore.IplImage sum, IntPtr sqsum, IntPtr tilted_sum);
		/// <summary>
		/// As a worked size, a 640 x 480 source needs 641 x 481 sums; the extra top row and left
		/// column are zero.
		/// </summary>
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvIntegral(ref CxCore.CvMat image, ref CxCore.CvMat sum, ref CxCore.CvMat sqsum, IntPtr tilted_sum);
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvIntegral(ref CxCore.CvMat image, ref CxCore.CvMat sum, IntPtr sqsum, IntPtr tilted_sum);
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvIntegral(ref CxCore.CvSeq image, ref CxCore.CvSeq sum, ref CxCore.CvSeq sqsum, IntPtr tilted_sum);
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvIntegral(ref CxCore.CvSeq image, ref CxCore.CvSeq sum, IntPtr sqsum, IntPtr tilted_sum);

		/// <summary>
		/// The overloads without CharSet take all three outputs by reference, for when tilted_sum
		/// is also wanted.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvIntegral(ref CxCore.IplImage image, ref CxCore.IplImage sum, ref CxCore.IplImage sqsum, ref CxCore.IplImage tilted_sum);
		[DllImport(CV_LIBRARY)] private static extern void cvIntegral(ref CxCore.CvMat image, ref CxCore.CvMat sum, ref CxCore.CvMat sqsum, ref CxCore.CvMat tilted_sum);
		[DllImport(CV_LIBRARY)] private static extern void cvIntegral(ref CxCore.CvSeq image, ref CxCore.CvSeq sum, ref CxCore.CvSeq sqsum, ref CxCore.CvSeq tilted_sum);
		#endregion	
	
		#region cvCvtColor
		/// <summary>
		/// Converts input image from one color space to another.
		/// </summary>
		/// <param name="src">The source 8-bit (8u), 16-bit (16u) or single-precision 
		/// floating-point (32f) image.</param>
		/// <param name="dst">The destination image of the same data type as the source one. The number of channels may be different.</param>
		/// <param name="code">Color conversion operation that can be specifed using CV_<src color space>2<dst color space> constants (see below). </param>
		[DllImport(CV_LIBRARY)] private static extern void cvCvtColor(ref CxCore.IplImage src, ref CxCore.IplImage dst, int code);
		/// <summary>
		/// Channel counts must fit the code, so BGR to gray turns three channels into one.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCvtColor(ref CxCore.CvMat src, ref CxCore.CvMat dst, int code);
		[DllImport(CV_LIBRARY)] private static extern void cvCvtColor(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, int code);
		#endregion	
	
		#region cvThreshold
		/// <summary>
		/// Applies a fixed-level threshold to array elements
		/// </summary>
		/// <param name="src">Source array (single-channel, 8-bit or 32-bit floating point).</param>
		/// <param name="dst">Destination array; must be either the same type as 
		/// src or 8-bit.</param>
		/// <param name="threshold">Threshold value.</param>
		/// <param name="max_value">Maximum value to use with CV_THRESH_BINARY and CV_THRESH_BINARY_INV thresholding types.</param>
		/// <param name="threshold_type">Thresholding type (see discussion.)</param>
		[DllImport(CV_LIBRARY)] private static extern void cvThreshold(ref CxCore.IplImage src, ref CxCore.IplImage dst, double threshold, double max_value, int threshold_type);
		/// <summary>
		/// BINARY with threshold 128 and max_value 255 turns 130 into 255 and 100 into 0; TRUNC
		/// would turn 130 into 128.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvThreshold(ref CxCore.CvMat src, ref CxCore.CvMat dst, double threshold, double max_value, int threshold_type);
		[DllImport(CV_LIBRARY)] private static extern void cvThreshold(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, double threshold, double max_value, int threshold_type);
		#endregion

		#region cvAdaptiveThreshold
		/// <summary>
		/// Applies an adaptive threshold to an array.
		/// </summary>
		/// <param name="src">Source image.</param>
		/// <param name="dst">Destination image .</param>
		/// <param name="max_value">Maximum value that is used with CV_THRESH_BINARY and CV_THRESH_BINARY_INV .</param>
		/// <param name="adaptive_method">Adaptive thresholding algorithm to use, CV_ADAPTIVE_THRESH_MEAN_C or CV_ADAPTIVE_THRESH_GAUSSIAN_C (see the discussion).</param>
		/// <param name="threshold_type">Thresholding type</param>
		/// <param name="block_size">The size of a pixel neighborhood that is used to calculate 
		/// a threshold value for the pixel: 3, 5, 7, and so on. </param>
		/// <param name="param1">The method-dependent parameter.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvAdaptiveThreshold(ref CxCore.IplImage src, ref CxCore.IplImage dst, double max_value, int adaptive_method, int threshold_type, int block_size, double param1);
		/// <summary>
		/// block_size must be odd and above 1. param1 is subtracted from the local mean, so a mean
		/// of 120 and param1 of 5 give a threshold of 115.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvAdaptiveThreshold(ref CxCore.CvMat src, ref CxCore.CvMat dst, double max_value, int adaptive_method, int threshold_type, int block_size, double param1);
		/// <summary>
		/// Only CV_THRESH_BINARY and CV_THRESH_BINARY_INV are accepted as threshold_type.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvAdaptiveThreshold(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, double max_value, int adaptive_method, int threshold_type, int block_size, double param1);
		#endregion

		#region cvPyrDown
		/// <summary>
		/// Downsamples image.
		///	Smooths the source image by 5x5 Gaussian low-pass filter and then 
		///	downsamples it by rejecting even rows and columns.
		/// </summary>
		/// <param name="src">The source image.</param>
		/// <param name="dst">The destination image; should have 2x smaller width and height than the source.</param>
		/// <param name="filter">Type of the filter used for convolution; only CV_GAUSSIAN_5x5 is currently supported. </param>
		[DllImport(CV_LIBRARY)] private static extern void cvPyrDown(ref CxCore.IplImage src, ref CxCore.IplImage dst, int filter);
		/// <summary>
		/// 640 x 480 goes to 320 x 240; odd sizes round up, so 641 columns give 321.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvPyrDown(ref CxCore.CvMat src, ref CxCore.CvMat dst, int filter);
		[DllImport(CV_LIBRARY)] private static extern void cvPyrDown(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, int filter);
		#endregion	
	
		#region cvPyrUp
		/// <summary>
		/// Upsamples image.
		/// Performs up-sampling step of Gaussian pyramid decomposition. 
		/// Upsamples image to twice size in each dimension. 
		/// Even rows and columns of the result set to 0.
		/// </summary>
		/// <param name="src">The source image.</param>
		/// <param name="dst">The destination image; should have 2x smaller width and height than the source.</param>
		/// <param name="filter">Type of the filter used for convolution; only CV_GAUSSIAN_5x5 is currently supported </param>
		[DllImport(CV_LIBRARY)] private static extern void cvPyrUp(ref CxCore.IplImage src, ref CxCore.IplImage dst, int filter);
		/// <summary>
		/// 320 x 240 goes to 640 x 480, so dst is twice the src in each axis.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvPyrUp(ref CxCore.CvMat src, ref CxCore.CvMat dst, int filter);
		[DllImport(CV_LIBRARY)] private static extern void cvPyrUp(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, int filter);
		#endregion	

		#region cvFloodFill
		/// <summary>
		/// Fills a connected component with given color.
		/// The function cvFloodFill fills a connected component starting from the seed 
		/// point with the specified color. The connectivity is determined by the closeness 
		/// of pixel values. Two variants of the function are cvFloodFill that use 
		/// color or grayscale images, and cvFloodFill  that uses a mask image. This 
		/// allows a fill with mask and MaskFill() to be nested so that complex
		/// regions can be segmented at full resolution.
		/// </summary>
		/// <param name="image">Input image, 1- or 3-channel, 8-bit or floating-point (re-usable output parameter).</param>
		/// <param name="seed_point">The starting point.</param>
		/// <param name="new_val">New value of the repainted domain pixels.</param>
		/// <param name="lo_diff">Maximal lower brightness/color difference between 
		/// the currently observed pixel and one of its neighbors belonging to the 
		/// component, or a seed pixel being added to the component. It is zero by default.</param>
		/// <param name="up_diff">Maximal upper brightness/color difference between the 
		/// currently observed pixel and one of its neighbors belonging to the 
		/// component, or a seed pixel being added to the component. It is zero by default.</param>
		/// <param name="comp">Pointer to connected component structure that is filled by the function. 
		/// It may be set to NULL if the component properties are not  required.</param>
		/// <param name="flags">Operation flags, a combination of the following:
		///	4(8) - pixel neighbourhood type
		///	CV_FLOODFILL_FIXED_RANGE - switches to the mode, in which each pixel 
		///	is compared to the seed pixel, not to the neighbour that is already 
		///	added to the domain. 
		///	CV_FLOODFILL_MASK_ONLY - instead of repainting, the function 
		///	just marks the domain by putting 255 value into the mask.</param>
		/// <param name="mask">Optional arbitrary-type, single-channel 8-bit input parameter
		/// when used, must contain non-zero values at places corresponding to the 
		/// image pixels that are not to be filled, and zero values at other places.</param>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvFloodFill(ref CxCore.IplImage image, CxCore.CvPoint seed_point,CxCore.CvScalar new_val, CxCore.CvScalar lo_diff, CxCore.CvScalar up_diff,ref CvConnectedComp comp, int flags, IntPtr mask);
		/// <summary>
		/// IntPtr.Zero for comp skips the connected-component statistics, and IntPtr.Zero for mask
		/// fills without one.
		/// </summary>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvFloodFill(ref CxCore.IplImage image, CxCore.CvPoint seed_point,CxCore.CvScalar new_val, CxCore.CvScalar lo_diff, CxCore.CvScalar up_diff, IntPtr comp, int flags, IntPtr mask);
		/// <summary>
		/// A mask must be 8-bit single-channel and two pixels wider and taller than image, so 640 x
		/// 480 needs 642 x 482.
		/// </summary>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvFloodFill(ref CxCore.IplImage image, CxCore.CvPoint seed_point,CxCore.CvScalar new_val, CxCore.CvScalar lo_diff, CxCore.CvScalar up_diff, IntPtr comp, int flags, ref CxCore.IplImage mask);
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvFloodFill(ref CxCore.CvMat image, CxCore.CvPoint seed_point,CxCore.CvScalar new_val, CxCore.CvScalar lo_diff, CxCore.CvScalar up_diff,ref CvConnectedComp comp, int flags, IntPtr mask);
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvFloodFill(ref CxCore.CvMat image, CxCore.CvPoint seed_point,CxCore.CvScalar new_val, CxCore.CvScalar lo_diff, CxCore.CvScalar up_diff, IntPtr comp, int flags, IntPtr mask);
		/// <summary>
		/// Filled mask pixels become nonzero, so reusing the mask keeps later fills from reaching
		/// them again.
		/// </summary>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvFloodFill(ref CxCore.CvMat image, CxCore.CvPoint seed_point,CxCore.CvScalar new_val, CxCore.CvScalar lo_diff, CxCore.CvScalar up_diff, IntPtr comp, int flags, ref CxCore.CvMat mask);
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvFloodFill(ref CxCore.CvSeq image, CxCore.CvPoint seed_point,CxCore.CvScalar new_val, CxCore.CvScalar lo_diff, CxCore.CvScalar up_diff,ref CvConnectedComp comp, int flags, IntPtr mask);
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvFloodFill(ref CxCore.CvSeq image, CxCore.CvPoint seed_point,CxCore.CvScalar new_val, CxCore.CvScalar lo_diff, CxCore.CvScalar up_diff, IntPtr comp, int flags, IntPtr mask);
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvFloodFill(ref CxCore.CvSeq image, CxCore.CvPoint seed_point,CxCore.CvScalar new_val, CxCore.CvScalar lo_diff, CxCore.CvScalar up_diff, IntPtr comp, int flags, ref CxCore.CvSeq mask);
		/// <summary>
		/// Under CV_FLOODFILL_FIXED_RANGE, a seed of 100 with lo_diff 10 and up_diff 20 accepts
		/// values from 90 to 120.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvFloodFill(ref CxCore.IplImage image, CxCore.CvPoint seed_point,CxCore.CvScalar new_val, CxCore.CvScalar lo_diff, CxCore.CvScalar up_diff,ref CvConnectedComp comp, int flags, ref CxCore.IplImage mask);
		/// <summary>
		/// This overload takes both comp and mask by reference, for callers that need the
		/// statistics and a mask together.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvFloodFill(ref CxCore.CvMat image, CxCore.CvPoint seed_point,CxCore.CvScalar new_val, CxCore.CvScalar lo_diff, CxCore.CvScalar up_diff,ref CvConnectedComp comp, int flags, ref CxCore.CvMat mask);
		[DllImport(CV_LIBRARY)] private static extern void cvFloodFill(ref CxCore.CvSeq image, CxCore.CvPoint seed_point,CxCore.CvScalar new_val, CxCore.CvScalar lo_diff, CxCore.CvScalar up_diff,ref CvConnectedComp comp, int flags, ref CxCore.CvSeq mask);
		#endregion

		#region cvFindContours
		/// <summary>
		/// Finds contours in the binary image.
		/// </summary>
		/// <param name="image">	The source, an 8-bit single channel image. Non-zero pixels 
		/// are treated as 1's, zero pixels remain 0's - the image is treated as binary. 
		/// To get such a binary image from grayscale, one may use cvThreshold, 
		/// cvAdaptiveThreshold or cvCanny. The function modifies the source image content.</param>
		/// <param name="storage">Container of the retrieved contours.</param>
		/// <param name="first_contour">The pointer to the first contour found is written to this 
		/// location. Assign NULL pointer to it before the function call.</param>
		/// <param name="header_size">Header size of the resulting contours: 
		/// 	sizeof(CvContour) should be used if method=CV_CHAIN_CODE, and 
		/// 	sizeof(CvChain) - if it is one of the chain-based methods.</param>
		/// <param name="mode">Retrieval mode
		///	 	CV_RETR_EXTERNAL - retrieves only the extreme outer contours
		///	 	CV_RETR_LIST - retrieves all of the contours and puts them in the list 
		///	 	CV_RETR_CCOMP - retrieves all of the contours and organizes them into a two-level 
		///		hierarchy: on the top level there are external boundaries of the components, 
		///		on the second level there are boundaries of the holes
		///	 	CV_RETR_TREE - retrieves all of the contours and reconstructs the full hierarchy of nested contours</param>
		///	 <param name="method">Approximation method (for all the modes, except CV_LINK_RUNS, which uses built-in approximation).</param>
		/// <param name="offset">Offset, by which every contour point is shifted. This is useful if the 
		/// contours are extracted from the image ROI and then they should be analyzed in the whole image context. </param>
		[DllImport(CV_LIBRARY)] private static extern int cvFindContours(ref CxCore.IplImage image, ref CxCore.CvMemStorage storage, ref IntPtr first_contour, int header_size, int mode, int method, CxCore.CvPoint offset);
		/// <summary>
		/// first_contour must be IntPtr.Zero before the call and receives the first contour; the
		/// return value is how many were found.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern int cvFindContours(ref CxCore.CvMat image, ref CxCore.CvMemStorage storage, ref IntPtr first_contour, int header_size, int mode, int method, CxCore.CvPoint offset);
		/// <summary>
		/// image is overwritten, so pass a copy when the binary image is still needed; the contours
		/// live in storage until it is released.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern int cvFindContours(ref CxCore.CvSeq image, ref CxCore.CvMemStorage storage, ref IntPtr first_contour, int header_size, int mode, int method, CxCore.CvPoint offset);
		#endregion	
	
		#region Contour scanning
		/// <summary>
		/// Scanner use runs in this order: start, then cvFindNextContour until it returns
		/// IntPtr.Zero, then cvEndFindContours.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern CvContourScanner cvStartFindContours(ref CxCore.IplImage image, IntPtr storage, int mode, int method);
		[DllImport(CV_LIBRARY)] private static extern CvContourScanner cvStartFindContours(ref CxCore.CvMat image, IntPtr storage, int mode, int method);
		[DllImport(CV_LIBRARY)] private static extern CvContourScanner cvStartFindContours(ref CxCore.CvSeq image, IntPtr storage, int mode, int method);
		/// <summary>
		/// The IntPtr storage overloads take a storage pointer directly instead of a struct
		/// reference.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern CvContourScanner cvStartFindContours(ref CxCore.IplImage image, ref CxCore.CvMemStorage storage, int mode, int method);
		[DllImport(CV_LIBRARY)] private static extern CvContourScanner cvStartFindContours(ref CxCore.CvMat image, ref CxCore.CvMemStorage storage, int mode, int method);
		[DllImport(CV_LIBRARY)] private static extern CvContourScanner cvStartFindContours(ref CxCore.CvSeq image, ref CxCore.CvMemStorage storage, int mode, int method);

		/// <summary>
		/// Each call yields the next contour, or IntPtr.Zero when the image holds no more.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvFindNextContour(CvContourScanner scanner);
		/// <summary>
		/// This replaces the contour just returned, so call it before the next cvFindNextContour.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvSubstituteContour(CvContourScanner scanner, ref CxCore.CvSeq new_contour);
		/// <summary>
		/// The scanner is taken by reference because this call releases it; the return points at
		/// the first contour kept.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvEndFindContours(ref CvContourScanner scanner);
		#endregion	
	
		#region cvPyrSegmentation
		/// <summary>
		/// Implements image segmentation by pyramids.
		/// </summary>
		/// <param name="src">The source image, 8-bit single-channel or 3-channel.</param>
		/// <param name="dst">The destination image of the same format and the same size as the source.</param>
		/// <param name="storage">Storage; finds connected components and stores them as a sequence 
		/// of the same format as the input image. </param>
		/// <param name="comp">Pointer to the destination sequence of connected segments 
		/// that is created by the function in the storage. </param>
		/// <param name="level">Maximum level till which the pyramids are linked together (≥ 1). </param>
		/// <param name="threshold1">Error threshold for establishing the links</param>
		/// <param name="threshold2">Error threshold for the segment clustering</param>
		[DllImport(CV_LIBRARY)] private static extern void cvPyrSegmentation(ref CxCore.IplImage src, ref CxCore.IplImage dst, ref CxCore.CvMemStorage storage, ref IntPtr comp,int level, double threshold1, double threshold2);
		#endregion	
	
		#region cvPyrMeanShiftFiltering
		/// <summary>
		/// Does meanshift filtering.
		/// </summary>
		/// <param name="src">The source 8-bit, 3-channel image.</param>
		/// <param name="dst">The destination image of the same format and the same size as the source.</param>
		/// <param name="sp">Spatial window radius.</param>
		/// <param name="sr">Color window radius.</param>
		/// <param name="max_level">Maximum level of the pyramid for the segmentation.</param>
		/// <param name="termcrit">Termination criteria: when to stop meanshift iterations.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvPyrMeanShiftFiltering(ref CxCore.IplImage src, ref CxCore.IplImage dst, double sp, double sr, int max_level, CxCore.CvTermCriteria termcrit);
		/// <summary>
		/// sp and sr bound the window, so sp 10 and sr 20 average pixels within 10 positions and 20
		/// colour units.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvPyrMeanShiftFiltering(ref CxCore.CvMat src, ref CxCore.CvMat dst, double sp, double sr, int max_level, CxCore.CvTermCriteria termcrit);
		/// <summary>
		/// max_level 0 runs on the full image only; each extra level adds a half-size pyramid step.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvPyrMeanShiftFiltering(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, double sp, double sr, int max_level, CxCore.CvTermCriteria termcrit);
		#endregion	
	
		#region cvWatershed
		/// <summary>
		/// Does watershed segmentation
		/// </summary>
		/// <param name="image">The input 8-bit 3-channel image.</param>
		/// <param name="markers">The input/output 32-bit single-channel image (map) of markers.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvWatershed(ref CxCore.IplImage image, ref CxCore.IplImage markers);
		/// <summary>
		/// markers holds positive labels for seeds and 0 elsewhere; after the call, boundary pixels
		/// are -1.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvWatershed(ref CxCore.CvMat image, ref CxCore.CvMat markers);
		/// <summary>
		/// image must be 8-bit three-channel and the same size as markers.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvWatershed(ref CxCore.CvSeq image, ref CxCore.CvSeq markers);
		#endregion

		#region cvMoments
		/// <summary>
		/// Calculates all of the moments up to the third order of a polygon or rasterized shape.
		/// </summary>
		/// <param name="arr">Image (1-channel or 3-channel with COI set) or polygon (CvSeq of points or a vector of points).</param>
		/// <param name="moments">Pointer to returned moment stamp.</param>
		/// <param name="binary">Nonzero for binary images</param>
		[DllImport(CV_LIBRARY)] private static extern void cvMoments(ref CxCore.IplImage arr, ref CvMoments moments, int binary);
		/// <summary>
		/// A nonzero binary counts every nonzero pixel as 1, so M00 becomes the pixel count, such
		/// as 100 for a filled 10 x 10 square.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvMoments(ref CxCore.CvMat arr, ref CvMoments moments, int binary);
		/// <summary>
		/// The result fills a CvMoments struct that the cvGet*Moment functions read.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvMoments(ref CxCore.CvSeq arr, ref CvMoments moments, int binary);
		#endregion
	
		#region cvGetSpatialMoment
		/// <summary>
		/// Retrieves the spatial moment from moment stamp. 
		/// </summary>
		/// <param name="moments">The moment stamp.</param>
		/// <param name="x_order">x order of the retrieved moment, x_order >= 0.</param>
		/// <param name="y_order">y order of the retrieved moment, y_order >= 0 and 
		/// x_order + y_order <= 3</param>
		/// <returns>The spatial moment, which is computed as 
		/// Mx_order, y_order = SumI(x^x_order * y^y_order * I(x,y))</returns>
		[DllImport(CV_LIBRARY)] private static extern double cvGetSpatialMoment(ref CvMoments moments, int x_order, int y_order);
		#endregion

		#region cvGetCentralMoment
		/// <summary>
		/// Retrieves the central moment from moment stamp.
		/// </summary>
		/// <param name="moments">The moment stamp.</param>
		/// <param name="x_order">x order of the retrieved moment, x_order >= 0.</param>
		/// <param name="y_order">y order of the retrieved moment, y_order >= 0 and 
		/// x_order + y_order <= 3</param>
		/// <returns>The central moment, which is computed as 
		/// mu_x_order, y_order = sum_x,y((x - xc)^x_order * (y - yc)^y_order * I(x,y))
		/// where xc = M10/M00, yc = M01/M00 - coordinates of the gravity center.</returns>
		[DllImport(CV_LIBRARY)] private static extern double cvGetCentralMoment(ref CvMoments moments, int x_order, int y_order);
		#endregion

		#region cvGetNormalizedCentralMoment
		/// <summary>
		/// Retrieves the normalized central moment from moment stamp. 
		/// </summary>
		/// <param name="moments">The moment stamp.</param>
		/// <param name="x_order">x order of the retrieved moment, x_order >= 0.</param>
		/// <param name="y_order">y order of the retrieved moment, y_order >= 0 and 
		/// x_order + y_order <= 3.</param>
		/// <returns>The normalized central moment, which is computed as 
		/// eta_x_order, y_order = mu_x_order, y_order / M00^((order/2) + 1)
		/// eta_x_order, y_order = mu_x_order, y_order / M00^((order/2) + 1)</returns>
		[DllImport(CV_LIBRARY)] private static extern double cvGetNormalizedCentralMoment(ref CvMoments moments, int x_order, int y_order);
		#endregion

		#region cvGetHuMoments
		/// <summary>
		/// Calculates the seven Hu invariants.
		/// </summary>
		/// <param name="moments">The input moments, computed with cvMoments.</param>
		/// <param name="hu_moments">The output Hu invariants.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvGetHuMoments(ref CvMoments moments, ref CvHuMoments hu_moments);
		#endregion
	
		#region cvHoughLines2
		/// <summary>
		/// Finds lines in binary image using Hough transform.
		/// </summary>
		/// <param name="image">The 8-bit, single-channel, binary source image. In the case
		/// of probabilistic method the image is modified by the function. </param>
		/// <param name="line_storage">The storage for the lines detected. It can be: 
		/// a memory storage (in this case a sequence of lines is created in the storage and 
		/// returned by the function), or single row/single column matrix (CvMat*) of a particular 
		/// type (see below) to which the lines' parameters are written. The matrix header is 
		/// modified by the function so its cols or rows will contain the number of lines detected. 
		/// If line_storage is a matrix and the actual number of lines exceeds the matrix size, 
		/// the maximum possible number of lines is returned (in the case of standard hough transform 
		/// the lines are sorted by the accumulator value) .</param>
		/// <param name="method">The Hough transform variant:
		///	 	CV_HOUGH_STANDARD - classical or standard Hough transform. Every line is represented 
		///		by two floating-point numbers (rho, theta), where rho is a distance between 
		///		(0,0) point and the line, and theta is the angle between x-axis and the normal 
		///		to the line. Thus, the matrix must be (the created sequence will be) of 
		///		CV_32FC2 type
		///		CV_HOUGH_PROBABILISTIC - probabilistic Hough transform 
		///		(more efficient in case if picture contains a few long linear 
		///		segments). It returns line segments rather than the whole line. 
		///		Each segment is represented by starting and ending points, and the 
		///		matrix must be (the created sequence will be) of CV_32SC4 type.
		///		CV_HOUGH_MULTI_SCALE - multi-scale variant of the classical Hough transform. 
		///		The lines are encoded the same way as CV_HOUGH_STANDARD</param>
		/// <param name="rho">rho Distance resolution in pixel-related units</param>
		/// <param name="theta">Angle resolution measured in radians</param>
		/// <param name="threshold">Threshold parameter. A line is returned by the function if the 
		/// corresponding accumulator value is greater than threshold</param>
		/// <param name="param1">For classical HT, it is not used (0).
		/// For probabilistic HT, it is the minimum line length. For multi-scale HT, 
		/// it is the divisor for distance resolution (precise distance resolution 
		/// will be rho /param1). The coarse accumulator distance resolution will be rho. </param>
		/// <param name="param2">For classical HT, it is not used (0). 
		/// For probabilistic HT, it is the maximum gap between line segments 
		/// lying on the same line to treat them as the single line segment 
		/// (i.e. to join them). For multi-scale HT, it is the divisor for 
		/// angle resolution (precise angle resolution will be theta /param1). 
		/// The coarse accumulator angle resolution will be theta
		/// </param>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvHoughLines2(ref CxCore.IplImage image, IntPtr line_storage, int method, double rho, double theta, int threshold, double param1, double param2);
		/// <summary>
		/// rho 1 and theta Math.PI / 180 give one-pixel and one-degree bins.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvHoughLines2(ref CxCore.CvMat image, IntPtr line_storage, int method, double rho, double theta, int threshold, double param1, double param2);
		/// <summary>
		/// With a memory storage the returned pointer is a sequence inside it; with a matrix, its
		/// rows or cols are rewritten to the line count.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvHoughLines2(ref CxCore.CvSeq image, IntPtr line_storage, int method, double rho, double theta, int threshold, double param1, double param2);
		#endregion	

		#region cvHoughCircles
		/// <summary>
		/// Finds circles in grayscale image using Hough transform.
		/// </summary>
		/// <param name="image">The 8-bit, single-channel, grayscale input image.</param>
		/// <param name="circle_storage">The storage in which the circles are detected. It can be a memory storage 
		/// (in this case a sequence of circles is created in the storage and returned by the 
		/// function) or single row/single column matrix (CvMat*) of type CV_32FC3, to which the 
		/// circles' parameters are written. The matrix header is modified by the function so 
		/// its cols or rows will contain the number of lines detected. If circle_storage is a 
		/// matrix and the actual number of lines exceeds the matrix size, the maximum possible 
		/// number of circles is returned. Every circle is encoded as 3 floating-point numbers: 
		/// center coordinates (x,y) and the radius.</param>
		/// <param name="method">The Hough transform variant: CV_HOUGH_GRADIENT - basic algorithm.</param>
		/// <param name="dp">Resolution of the accumulator used to detect centers of the circles. 
		/// For example, if it is 1, the accumulator will have the same resolution as the input image, 
		/// if it is 2 - accumulator will have twice smaller width and height, etc. </param>
		/// <param name="min_dist">Minimum distance between centers of the detected circles. If the parameter is 
		/// too small, multiple neighbor circles may be falsely detected in addition to a true one. 
		/// If it is too large, some circles may be missed.</param>
		/// <param name="param1">The first method-specific parameter. In case of CV_HOUGH_GRADIENT it is the 
		/// higher threshold of the two passed to Canny edge detector (the lower one will 
		/// be the twice smaller). </param>
		/// <param name="param2">The second method-specific parameter. In case of CV_HOUGH_GRADIENT it is the 
		/// accumulator threshold at the center detection stage. The smaller it is, the 
		/// more false circles may be detected. Circles, corresponding to the larger accumulator 
		/// values, will be returned first.</param>
		/// <param name="min_radius">Minimum radius of the circles to search for.</param>
		/// <param name="max_radius">Maximum radius of the circles to search for. By default the maximum is 
		/// set to max(image_width, image_height). </param>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvHoughCircles(ref CxCore.IplImage image, IntPtr circle_storage, int method, double dp, double min_dist, double param1, double param2, int min_radius, int max_radius);
		/// <summary>
		/// dp 2 on 640 x 480 uses a 320 x 240 accumulator, and param1 100 gives Canny thresholds of
		/// 50 and 100.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvHoughCircles(ref CxCore.CvMat image, IntPtr circle_storage, int method, double dp, double min_dist, double param1, double param2, int min_radius, int max_radius);
		/// <summary>
		/// A max_radius of 0 falls back to the larger image side.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvHoughCircles(ref CxCore.CvSeq image, IntPtr circle_storage, int method, double dp, double min_dist, double param1, double param2, int min_radius, int max_radius);
		#endregion	

		#region cvDistTransform
		/// <summary>
		/// Calculates the distance to the closest zero pixel for all non-zero pixels of the source image.
		/// </summary>
		/// <param name="src">Source 8-bit single-channel (binary) image.</param>
		/// <param name="dst">Output image with calculated distances (32-bit floating-point, single-channel).</param>
		/// <param name="distance_type">Type of distance; can be CV_DIST_L1, CV_DIST_L2, CV_DIST_C or CV_DIST_USER. 
		///	The parameter is ignored if a precise Euclidean distance transformation 
		///	(mask_size=CV_DIST_MASK_PRECISE) is used.</param>
		/// <param name="mask_size">Size of the distance transform mask, can be 3, 5 or CV_DIST_MASK_PRECISE; 
		///	in case of CV_DIST_L1 or CV_DIST_C the parameter is forced to 3, because
		/// a 3 x 3 mask gives the same result as 5 x 5 yet it is faster.</param>
		/// <param name="mask">User-defined distance for distance_type=CV_DIST_USER; 1-D array of 2 elements.
		///	The first number is a "short" hop distance (e.g. a, the jump along 
		///	horizontal or vertical edge), the second one is the "long" hop
		///	distance (e.g. b, the jump along a diagonal edge).</param>
		/// <param name="labels">The optional output 2d array of integer type labels, the same size as src and dst.</param>
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvDistTransform(ref CxCore.IplImage src, ref CxCore.IplImage dst, int distance_type, int mask_size, float mask, IntPtr labels);
		/// <summary>
		/// A labels of IntPtr.Zero skips the label output; otherwise labels is a 32-bit integer
		/// image the size of dst.
		/// </summary>
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvDistTransform(ref CxCore.IplImage src, ref CxCore.IplImage dst, int distance_type, int mask_size, float mask, ref CxCore.IplImage labels);
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvDistTransform(ref CxCore.CvMat src, ref CxCore.CvMat dst, int distance_type, int mask_size, float mask, IntPtr labels);
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvDistTransform(ref CxCore.CvMat src, ref CxCore.CvMat dst, int distance_type, int mask_size, float mask, ref CxCore.CvMat labels);
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern void cvDistTransform(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, int distance_type, int mask_size, float mask, IntPtr labels);
		/// <summary>
		/// The float[] overloads pass the user hop distances; a null array passes a null pointer
		/// when they are not used.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvDistTransform(ref CxCore.IplImage src, ref CxCore.IplImage dst, int distance_type, int mask_size,float[] mask, ref CxCore.IplImage labels);
		[DllImport(CV_LIBRARY)] private static extern void cvDistTransform(ref CxCore.CvMat src, ref CxCore.CvMat dst, int distance_type, int mask_size,float[] mask, ref CxCore.CvMat labels);
		[DllImport(CV_LIBRARY)] private static extern void cvDistTransform(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, int distance_type, int mask_size,float[] mask, ref CxCore.CvSeq labels);
		/// <summary>
		/// mask needs two elements when distance_type is CV_DIST_USER, such as 1 and 1.4 for
		/// straight and diagonal hops.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvDistTransform(ref CxCore.IplImage src, ref CxCore.IplImage dst, int distance_type, int mask_size,float[] mask, IntPtr labels);
		[DllImport(CV_LIBRARY)] private static extern void cvDistTransform(ref CxCore.CvMat src, ref CxCore.CvMat dst, int distance_type, int mask_size,float[] mask, IntPtr labels);
		[DllImport(CV_LIBRARY)] private static extern void cvDistTransform(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, int distance_type, int mask_size,float[] mask, IntPtr labels);
		#endregion
	
		#region cvInpaint
		/// <summary>
		/// Inpaints the selected region in the image
		/// The function reconstructs the selected image area from the pixel near the
		///	area boundary.
		/// </summary>
		/// <param name="src">The input 8-bit, 1-channel or 3-channel image.</param>
		/// <param name="mask">The inpainting mask, 8-bit, 1-channel image. 
		///	Non-zero pixels show the area that needs to be inpainted.</param>
		/// <param name="dst">Output image</param>
		/// <param name="flags">Method of inpainting
		///	  CV_INPAINT_NS - Navier-Stokes algorithm
		///	  CV_INPAINT_TELEA - function implements algorithm that 
		///	  is described in [Telea04] </param>
		/// <param name="inpaintRadius">Radius of circlular neighborhood of each point 
		/// inpainted that is considered by the algorithm.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvInpaint(ref CxCore.IplImage src, ref CxCore.IplImage mask, ref CxCore.IplImage dst, int flags, double inpaintRadius);
		/// <summary>
		/// Only pixels where mask is nonzero change; an inpaintRadius of 3 draws from neighbours
		/// within three pixels.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvInpaint(ref CxCore.CvMat src, ref CxCore.CvMat mask, ref CxCore.CvMat dst, int flags, double inpaintRadius);
		[DllImport(CV_LIBRARY)] private static extern void cvInpaint(ref CxCore.CvSeq src, ref CxCore.CvSeq mask, ref CxCore.CvSeq dst, int flags, double inpaintRadius);
		#endregion	
		#region Histograms

		#region cvCreateHist
		/// <summary>
		/// Creates a histogram.
		/// <param name="dims">Number of histogram dimensions.</param>
		/// <param name="sizes">Array of histogram dimension sizes.</param>
		/// <param name="type">Histogram representation format: 
		/// 	CV_HIST_ARRAY means that histogram data is represented as an 
		///	multi-dimensional dense array CvMatND;
		///	CV_HIST_TREE means that histogram data is represented as a 
		/// 	multi-dimensional sparse array CvSparseMat </param>
		/// <param name="ranges">Array of ranges for the histogram bins. 
		/// Its meaning depends on the uniform parameter value. 
		/// The ranges are used for when the histogram is calculated or backprojected to determine 
		/// which histogram bin corresponds to which value/tuple of values from the input image(s). </param>
		/// <param name="uniform">Uniformity flag; if not 0, 
		/// the histogram has evenly spaced bins and for every 0<=i<cDims 
		/// ranges[i] is array of two numbers: lower and upper boundaries for 
		/// the i-th histogram dimension. 
		/// The whole range [ranges[i][0],ranges[i][1]] is split into dims[i] 
		/// equal parts to determine the i-th input tuple value ranges for every histogram bin. 
		/// And if uniform=0, than i-th element of ranges array contains dims[i]+1
		/// elements: lower0, upper0, lower1,
		/// upper1 = lower2, ...
		///	 upperN-1 = lowerN, upperN</param>
		/// </summary>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern CxCore.CvHistogram cvCreateHist(int dims, int sizes, int type, IntPtr ranges, int uniform);
		/// <summary>
		/// sizes holds dims entries, such as { 30, 32 } for a 30 x 32 histogram. For a uniform
		/// histogram, 4 bins over [0, 256] are 64 wide, so the value 70 falls into bin 1.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvCreateHist(int dims, int[] sizes, int type, IntPtr ranges, int uniform);
		#endregion

		#region cvSetHistBinRanges
		/// <summary>
		/// Sets bounds of histogram bins
		/// </summary>
		/// <param name="hist">Histogram.</param>
		/// <param name="ranges">Array of bin ranges arrays, see cvCreateHist</param>
		/// <param name="uniform">Uniformity flag, see cvCreateHist</param>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvSetHistBinRanges(ref CxCore.CvHistogram hist,IntPtr ranges, int uniform);
		#endregion

		#region cvReleaseHist
		/// <summary>
		/// Releases the histogram
		/// </summary>
		/// <param name="hist">Pointer to the released histogram.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvReleaseHist(ref IntPtr hist);
		#endregion

		#region cvClearHist
		/// <summary>
		/// Clears histogram.
		/// </summary>
		/// <param name="hist">Histogram.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvClearHist(ref CxCore.CvHistogram hist);
		#endregion

		#region cvMakeHistHeaderForArray
		/// <summary>
		/// Initializes histogram header.
		/// </summary>
		/// <param name="dims">Number of histogram dimensions.</param>
		/// <param name="sizes">Array of histogram dimension sizes.</param>
		/// <param name="hist">Histogram header initialized by the function.</param>
		/// <param name="data">Pointer to the histogram data.</param>
		/// <param name="ranges">Histogram bin ranges. See cvCreateHist.</param>
		/// <param name="uniform">Uniformity flag. See cvCreateHist</param>
		/// <returns>Histogram.</returns>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern CxCore.CvHistogram cvMakeHistHeaderForArray(int dims, int sizes, ref CxCore.CvHistogram hist, float data, IntPtr ranges, int uniform);
		/// <summary>
		/// data must hold the product of sizes floats, so 16 x 8 gives 128; the header then refers
		/// to that data.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvMakeHistHeaderForArray(int dims, int[] sizes, ref CxCore.CvHistogram hist, float[] data, IntPtr ranges, int uniform);
		#endregion
	
		#region cvGetMinMaxHistValue
		/// <summary>
		/// Finds the minimum and maximum histogram bins.
		/// </summary>
		/// <param name="hist">Histogram.</param>
		/// <param name="min_value">Pointer to the minimum value of the histogram.</param>
		/// <param name="max_value">Pointer to the maximum value of the histogram.</param>
		/// <param name="min_idx">Pointer to the array of coordinates for the minimum.</param>
		/// <param name="max_idx">Pointer to the array of coordinates for the maximum.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvGetMinMaxHistValue(ref CxCore.CvHistogram hist, ref float min_value, ref float max_value, int[] min_idx, int[] max_idx);
		#endregion
	
		#region cvNormalizeHist
		/// <summary>
		/// Normalizes histogram by dividing all bins by sum of the bins.
		/// </summary>
		/// <param name="hist">Pointer to the histogram.</param>
		/// <param name="factor">Normalization factor.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvNormalizeHist(ref CxCore.CvHistogram hist, double factor);
		#endregion

		#region cvThreshHist
		/// <summary>
		/// Thresholds histogram.
		/// </summary>
		/// <param name="hist">Pointer to the histogram.</param>
		/// <param name="threshold">Threshold level.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvThreshHist(ref CxCore.CvHistogram hist, double threshold);
		#endregion
	
		#region cvCompareHist
		/// <summary>
		/// Compares two dense histograms.
		/// </summary>
		/// <param name="hist1">The first dense histogram.</param>
		/// <param name="hist2">The second dense histogram.</param>
		/// <param name="method">
		/// Comparison method, one of
		///	   CV_COMP_CORREL
		///		 CV_COMP_CHISQR
		///		 CV_COMP_CHISQR_ALT
		///		 CV_COMP_INTERSECT
		///		 CV_COMP_BHATTACHARYYA
		///		 CV_COMP_KL_DIV (Kullback-Leibler divergence)
		/// </param>
		/// <returns>The function returns d(hist1, hist2) value.</returns>
		[DllImport(CV_LIBRARY)] private static extern double cvCompareHist(ref CxCore.CvHistogram hist1, ref CxCore.CvHistogram hist2, int method);
		#endregion
	
		#region cvCopyHist
		/// <summary>
		/// Copies one histogram to another.
		/// </summary>
		/// <param name="src">Source histogram.</param>
		/// <param name="dst">Pointer to the destination histogram.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvCopyHist(ref CxCore.CvHistogram src, ref IntPtr dst);
		#endregion
	
		#region Calculation
		
		#region Nx1D
		#region cvCalcArrHist
		/// <summary>
		/// Calculates histogram of 1 or more arrays
		/// </summary>
		/// <param name="images">Source arrays. They all should have the same depth, 
		/// CV_8U or CV_32F, and the same size. Each of them can have arbitrary number of channels.</param>
		/// <param name="hist">Pointer to the histogram.</param>
		/// <param name="do_not_clear">For cvCalcArrHist - do not clear the histogram first, 
		/// simply add the new samples.</param>
		/// <param name="mask">The operation mask, determines what pixels of the source arrays are counted.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcArrHist(IntPtr[] images, ref CxCore.CvHistogram hist, int do_not_clear, ref CxCore.IplImage mask);
		/// <summary>
		/// images holds one plane pointer per histogram dimension; a nonzero do_not_clear adds to
		/// the existing counts.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcArrHist(IntPtr[] images, ref CxCore.CvHistogram hist, int do_not_clear, ref CxCore.CvMat mask);
		[DllImport(CV_LIBRARY)] private static extern void cvCalcArrHist(IntPtr[] images, ref CxCore.CvHistogram hist, int do_not_clear, ref CxCore.CvSeq mask);
		/// <summary>
		/// A mask of IntPtr.Zero counts every pixel.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcArrHist(IntPtr[] images, ref CxCore.CvHistogram hist, int do_not_clear, IntPtr mask);
		/// <summary>
		/// ref IntPtr passes the address of a single plane pointer, which serves one-dimensional
		/// histograms.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcArrHist(ref IntPtr images, ref CxCore.CvHistogram hist, int accumulate, ref CxCore.IplImage mask);
		[DllImport(CV_LIBRARY)] private static extern void cvCalcArrHist(ref IntPtr images, ref CxCore.CvHistogram hist, int accumulate, ref CxCore.CvMat mask);
		[DllImport(CV_LIBRARY)] private static extern void cvCalcArrHist(ref IntPtr images, ref CxCore.CvHistogram hist, int accumulate, ref CxCore.CvSeq mask);
		[DllImport(CV_LIBRARY)] private static extern void cvCalcArrHist(ref IntPtr images, ref CxCore.CvHistogram hist, int accumulate, IntPtr mask);
		#endregion
		#region cvCalcArrBackProject
		/// <summary>
		/// Calculates back project of 1 or more arrays
		/// </summary>
		/// <param name="image">Source arrays. They all should have the same depth, CV_8U or CV_32F, and the same size. Each of them can have arbitrary number of channels.</param>
		/// <param name="back_project">Destination back projection array that is a single-channel array of the same size and depth as image[0].</param>
		/// <param name="hist">Pointer to the histogram.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcArrBackProject( ref IntPtr image, ref CxCore.IplImage back_project, ref CxCore.CvHistogram hist);
		/// <summary>
		/// back_project gets, per pixel, the value of the histogram bin that the pixel falls into.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcArrBackProject( ref IntPtr image, ref CxCore.CvMat back_project, ref CxCore.CvHistogram hist);
		[DllImport(CV_LIBRARY)] private static extern void cvCalcArrBackProject( ref IntPtr image, ref CxCore.CvSeq back_project, ref CxCore.CvHistogram hist);
		#endregion
		#region cvCalcBackProjectPatch
		/// <summary>
		/// Locates a template within image by histogram comparison.
		/// </summary>
		/// <param name="images">Source images (though, you may pass CvMat** as well)</param>
		/// <param name="dst">Destination image.</param>
		/// <param name="patch_size">Size of the patch slid though the source image.</param>
		/// <param name="hist">Histogram.</param>
		/// <param name="method">Comparison method, see cvCompareHist.</param>
		/// <param name="factor">Normalization factor for histograms, 
		///	will affect normalization scale of the destination image, 
		///	pass 1 if unsure.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcBackProjectPatch(ref IntPtr images, ref CxCore.IplImage dst, CxCore.CvSize patch_size, ref CxCore.CvHistogram hist, int method, float factor);
		/// <summary>
		/// dst is smaller than the source by the patch size minus one, so 320 x 240 with a 16 x 16
		/// patch gives 305 x 225.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcBackProjectPatch(ref IntPtr images, ref CxCore.CvMat dst, CxCore.CvSize patch_size, ref CxCore.CvHistogram hist, int method, float factor);
		[DllImport(CV_LIBRARY)] private static extern void cvCalcBackProjectPatch(ref IntPtr images, ref CxCore.CvSeq dst, CxCore.CvSize patch_size, ref CxCore.CvHistogram hist, int method, float factor);
		#endregion
		#region cvCalcProbDensity
		/// <summary>
		/// Divides one histogram by another.
		/// </summary>
		/// <param name="hist1">First histogram (divident).</param>
		/// <param name="hist2">Second histogram (divisor).</param>
		/// <param name="dst_hist">Destination histogram.</param>
		/// <param name="scale">Scale factor for the destination histogram.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcProbDensity(ref CxCore.CvHistogram hist1, ref CxCore.CvHistogram hist2, ref CxCore.CvHistogram dst_hist, double scale);
		#endregion

		#endregion	

		#region cvEqualizeHist
		/// <summary>
		/// Equalizes histogram of grayscale image.
		/// The function equalizes histogram of grayscale image. 
		/// The algorithm normalizes brightness and increases contrast of the image. 
		/// </summary>
		/// <param name="src">Source image with 8-bit single-channel image.</param>
		/// <param name="dst">Destination image of the same size and the same type as src.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvEqualizeHist(ref CxCore.IplImage src, ref CxCore.IplImage dst);
		/// <summary>
		/// src and dst are 8-bit single-channel and the same size.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvEqualizeHist(ref CxCore.CvMat src, ref CxCore.CvMat dst);
		[DllImport(CV_LIBRARY)] private static extern void cvEqualizeHist(ref CxCore.CvSeq src, ref CxCore.CvSeq dst);
		#endregion		
	
		#region cvMatchTemplate
		/// <summary>
		/// Compares a template against overlapped image regions.
		/// The function slides through image, 
		/// compares overlapped patches of size w x h with templ 
		/// using the specified method and stores comparison results to result
		/// </summary>
		/// <param name="image">Image where the search is running.</param>
		/// <param name="templ">Searched template, must be not greater than the source image. </param>
		/// <param name="result">Map of comparison results, 32-bit floating-point, single-channel .</param>
		/// <param name="method">Specifies the way the template must be compared with image regions (see below). </param>
		[DllImport(CV_LIBRARY)] private static extern void cvMatchTemplate(ref CxCore.IplImage image, ref CxCore.IplImage templ, ref CxCore.IplImage result, int method);
		/// <summary>
		/// result is (W - w + 1) x (H - h + 1), so 640 x 480 against a 32 x 32 template gives 609 x
		/// 449.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvMatchTemplate(ref CxCore.CvMat image, ref CxCore.CvMat templ, ref CxCore.CvMat result, int method);
		[DllImport(CV_LIBRARY)] private static extern void cvMatchTemplate(ref CxCore.CvSeq image, ref CxCore.CvSeq templ, ref CxCore.CvSeq result, int method);
		#endregion
	
		#region cvMatchContours
		/// <summary>
		/// Compares two shapes.
		/// </summary>
		/// <param name="object1">First contour or grayscale image.</param>
		/// <param name="object2">Second contour or grayscale image.</param>
		/// <param name="method">Comparison method</param>
		/// <param name="parameter">Method-specific parameter (is not used now).</param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY)] private static extern double cvMatchShapes(IntPtr object1, IntPtr object2, int method, double parameter);
		#endregion
		
		#region cvCalcEMD2
		/// <summary>
		/// Computes earth mover distance between 2 weighted point sets.
		/// </summary>
		/// <param name="signature1">First signature, n1 x (1 + dims) single-precision floating-point matrix.
		/// Each row starts with weight of the point and then goes point coordinates.
		/// </param>
		/// <param name="signature2">Second signature, n2 x (1 + dims) single-precision floating-point matrix of the same structure.</param>
		/// <param name="distance_type">Used metric, CV_DIST_L1, CV_DIST_L2, CV_DIST_C.</param>
		/// <param name="distance_func">The optional user-defined function for computing
		/// distance between 2 multi-dimensional points.</param>
		/// <param name="cost_matrix">The optional n1 x n2 matrix of distances between points 
		/// from the first and input signatures to avoid multiple evaluation 
		/// of the same distance.</param>
		/// <param name="flow">The optional output n1 x n2 flow matrix: how much mass is 
		/// moved from i-th point of the first signature to j-th point of the second one. </param>
		/// <param name="lower_bound">The optional input/output parameter: 
		/// lower boundary of distance between the 2 signatures that can be specified 
		/// beforehand (e.g. by using "Kinetic histograms").
		/// If the boundary is set properly, the function may run significantly faster.</param>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern float cvCalcEMD2(ref CxCore.IplImage signature1, ref CxCore.IplImage signature2,int distance_type, IntPtr distance_func,  ref CxCore.IplImage cost_matrix,	IntPtr flow,float[] lower_bound, IntPtr userdata);
		/// <summary>
		/// IntPtr.Zero for cost_matrix, flow or distance_func omits that input or output.
		/// </summary>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern float cvCalcEMD2(ref CxCore.IplImage signature1, ref CxCore.IplImage signature2,int distance_type, IntPtr distance_func,  IntPtr cost_matrix,	IntPtr flow,float[] lower_bound, IntPtr userdata);
		/// <summary>
		/// lower_bound is a one-element array that is read and written in place, or null to skip
		/// it.
		/// </summary>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern float cvCalcEMD2(ref CxCore.CvMat signature1, ref CxCore.CvMat signature2,int distance_type, IntPtr distance_func, ref CxCore.CvMat cost_matrix,	IntPtr flow,float[] lower_bound, IntPtr userdata);
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern float cvCalcEMD2(ref CxCore.CvMat signature1, ref CxCore.CvMat signature2,int distance_type, IntPtr distance_func, IntPtr cost_matrix,	IntPtr flow,float[] lower_bound, IntPtr userdata);
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern float cvCalcEMD2(ref CxCore.CvSeq signature1, ref CxCore.CvSeq signature2, int distance_type, IntPtr distance_func, ref CxCore.CvSeq cost_matrix, IntPtr flow, float[] lower_bound, IntPtr userdata);
		[DllImport(CV_LIBRARY, CharSet = CharSet.Ansi)] private static extern float cvCalcEMD2(ref CxCore.CvSeq signature1, ref CxCore.CvSeq signature2, int distance_type, IntPtr distance_func,  IntPtr cost_matrix, IntPtr flow, float[] lower_bound, IntPtr userdata);
		
		/// <summary>
		/// These overloads also return the flow matrix, sized n1 x n2, such as 3 x 4 for three and
		/// four weighted points.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern float cvCalcEMD2(ref CxCore.IplImage signature1, ref CxCore.IplImage signature2,int distance_type, IntPtr distance_func,ref CxCore.IplImage cost_matrix,ref CxCore.IplImage flow, float[] lower_bound, IntPtr userdata);
		[DllImport(CV_LIBRARY)] private static extern float cvCalcEMD2(ref CxCore.CvMat signature1, ref CxCore.CvMat signature2, int distance_type, IntPtr distance_func, ref CxCore.CvMat cost_matrix, ref CxCore.CvMat flow, float[] lower_bound, IntPtr userdata);
		[DllImport(CV_LIBRARY)] private static extern float cvCalcEMD2(ref CxCore.CvSeq signature1, ref CxCore.CvSeq signature2, int distance_type, IntPtr distance_func, ref CxCore.CvSeq cost_matrix, ref CxCore.CvSeq flow, float[] lower_bound, IntPtr userdata);
		#endregion
		#endregion
		#endregion
		#region cvApproxChains
		/// <summary>
		/// Approximates Freeman chain(s) with polygonal curve.
		/// </summary>
		/// <param name="src_seq">Pointer to the approximated Freeman chain that can refer to other chains.</param>
		/// <param name="storage">Storage location for the resulting polylines.</param>
		/// <param name="method">Approximation method (for now only CV_CHAIN_APPROX_DP is supported, 
		/// that corresponds to Douglas-Peucker algorithm).</param>
		/// <param name="parameter">Method-specific parameter (in case of cvApproxChains - accuracy).</param>
		/// <param name="minimal_perimeter">Approximates only those contours whose perimeters are not less 
		/// than minimal_perimeter. 
		/// Other chains are removed from the resulting structure.</param>
		/// <param name="recursive">If not 0, the function approximates all chains that access can be 
		/// obtained to from src_seq by using h_next or v_next links. 
		/// If 0, the single chain is approximated.</param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvApproxChains(ref CxCore.CvSeq src_seq, ref CxCore.CvMemStorage storage, int method, double parameter, int minimal_perimeter, int recursive);
		#endregion

		#region cvStartReadChainPoints
		/// <summary>
		/// Initializes chain reader.
		/// </summary>
		/// <param name="chain">Chain.</param>
		/// <param name="reader">Chain reader state.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvStartReadChainPoints(ref CxCore.CvChain chain, ref CvChainPtReader reader);
		#endregion

		#region cvApproxPoly
		/// <summary>
		/// Approximates a single polygonal curve or a tree of polygonal curves.
		/// </summary>
		/// <param name="src_seq">Sequence of an arbitrary type containing the input curve (polygon) or curves (tree of polygons).</param>
		/// <param name="header_size">Header size of the approximated curve[s].</param>
		/// <param name="storage">Container for the approximated contours. 
		/// If it is NULL, the input sequences' storage is used.</param>
		/// <param name="method">Approximation method (only CV_POLY_APPROX_DP is supported, 
		/// that corresponds to Douglas-Peucker algorithm). </param>
		/// <param name="parameter">Method-specific parameter (in case of CV_POLY_APPROX_DP it is a desired approximation accuracy).</param>
		/// <param name="parameter2">If 'recursive' is not zero, the function approximates all 
		/// chains that can be obtained from src_seq by using the h_next 
		/// or v_next links. If 'recursive' is zero, the single contour is 
		/// approximated.</param>
		/// <returns>Sequence of the type as src_seq, containing the approximated curve(s).</returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvApproxPoly(IntPtr src_seq,int header_size,ref CxCore.CvMemStorage storage,int method, double parameter, int parameter2);
		#endregion	
	
		#region cvBoundingRect
		/// <summary>
		/// Calculates bounding rectangle of a point set or retrieves one from image.
		/// </summary>
		/// <param name="points">2D point set or image.</param>
		/// <param name="update">The update flag. See below.</param>
		/// <returns>Output rectangle.</returns>
		[DllImport(CV_LIBRARY)] private static extern CxCore.CvRect cvBoundingRect(ref CxCore.IplImage points, int update);
		/// <summary>
		/// A nonzero update recomputes the rectangle and stores it in the contour header; zero may
		/// return the rectangle already stored there.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern CxCore.CvRect cvBoundingRect(ref CxCore.CvMat points, int update);
		[DllImport(CV_LIBRARY)] private static extern CxCore.CvRect cvBoundingRect(ref CxCore.CvSeq points, int update);
		#endregion
	
		#region cvContourArea
		/// <summary>
		/// Calculates area of sequence or image subset
		/// </summary>
		/// <param name="contour">Sequence of contour points or grayscale image. In case of CvMat 
		/// input is one-dimensional array of 2D points.</param>
		/// <param name="slice">Starting and ending points of the contour to calculate area of 
		/// (CvSlice is CvPoint.  x - starting point, CvPoint.  y - ending point).</param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY)] private static extern double cvContourArea(ref CxCore.IplImage contour, CxCore.CvSlice slice);
		/// <summary>
		/// A 10 x 10 square contour gives an area of magnitude 100; a whole-sequence slice covers
		/// every point.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern double cvContourArea(ref CxCore.CvMat contour, CxCore.CvSlice slice);
		[DllImport(CV_LIBRARY)] private static extern double cvContourArea(ref CxCore.CvSeq contour, CxCore.CvSlice slice);
		#endregion	
	
		#region cvArcLength
		/// <summary>
		/// Calculates contour perimeter or curve length.
		/// </summary>
		/// <param name="curve">Sequence or array of vertices.</param>
		/// <param name="slice">Starting and ending points of the curve (CvSlice is CvPoint.  x - starting point, CvPoint.  y - ending point).</param>
		/// <param name="is_closed">Indicates whether the curve is closed or not.</param>
		/// <returns>The curve length is returned as the function result.</returns>
		[DllImport(CV_LIBRARY)] private static extern double cvArcLength(IntPtr curve, CxCore.CvSlice slice,int is_closed);
		#endregion

		#region cvCreateContourTree
		/// <summary>
		/// Creates hierarchical representation of contour
		/// Creates the binary tree representation for the contour 
		/// </summary>
		/// <param name="contour">Input contour.</param>
		/// <param name="storage">Container for output tree.</param>
		/// <param name="threshold">Approximation accuracy.</param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvCreateContourTree(ref CxCore.CvSeq contour, ref CxCore.CvMemStorage storage,double threshold);
		#endregion	

		#region cvContourFromContourTree
		/// <summary>
		/// Restores contour from tree.
		/// </summary>
		/// <param name="tree">Contour tree.</param>
		/// <param name="storage">Container for output tree.</param>
		/// <param name="criteria">Criteria, where to stop reconstruction.</param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvContourFromContourTree(ref CvContourTree tree, ref CxCore.CvMemStorage storage,CxCore.CvTermCriteria criteria);
		#endregion
	
		#region cvMatchContourTrees
		/// <summary>
		/// Compares two contour trees.
		/// </summary>
		/// <param name="tree1">First contour tree.</param>
		/// <param name="tree2">Second contour tree.</param>
		/// <param name="method">Similarity measure.</param>
		/// <param name="threshold">Similarity threshold.</param>
		/// <returns>1 if tree1 is similar to tree2, 0 otherwise</returns>
		[DllImport(CV_LIBRARY)] private static extern double cvMatchContourTrees(ref CvContourTree tree1, ref CvContourTree tree2,int method, double threshold);
		#endregion

		#region cvMaxRect
		/// <summary>
		/// Finds bounding rectangle for two given rectangles.
		/// </summary>
		/// <param name="rect1">First rectangle</param>
		/// <param name="rect2">Second rectangle</param>
		/// <returns>The maximum of the two rectangles.</returns>
		[DllImport(CV_LIBRARY)] private static extern CxCore.CvRect cvMaxRect(ref CxCore.CvRect rect1, ref CxCore.CvRect rect2);
		#endregion

		#region cvPointSeqFromMat
		/// <summary>
		/// Initializes a sequence from a point set stored as a matrix
		/// </summary>
		/// <param name="seq_kind">Type of the point sequence: point set (CV_SEQ_KIND_GENERIC), 
		/// a planar curve (CV_SEQ_KIND_CURVE | CV_SEQ_FLAG_CLOSED/CV_SEQ_FLAG_OPEN), 
		/// a contour or a polygon.</param>
		/// <param name="mat">Input matrix. Currently, only matrices of 32sC2 and 32fC2 type are supported.</param>
		/// <param name="contour_header">Contour header, initialized by the function.</param>
		/// <param name="block">Sequence block header, initialized by function.</param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvPointSeqFromMat(int seq_kind, ref CxCore.IplImage mat, ref CxCore.CvContour contour_header, ref CxCore.CvSeqBlock block);
		/// <summary>
		/// mat must hold 32sC2 or 32fC2 points. contour_header and block are filled in, so the
		/// returned sequence uses mat's data.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvPointSeqFromMat(int seq_kind, ref CxCore.CvMat mat, ref CxCore.CvContour contour_header, ref CxCore.CvSeqBlock block);
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvPointSeqFromMat(int seq_kind, ref CxCore.CvSeq mat, ref CxCore.CvContour contour_header, ref CxCore.CvSeqBlock block);
		#endregion	

		#region cvBoxPoints
		/// <summary>
		/// Finds box vertices.
		/// </summary>
		/// <param name="box">Box.</param>
		/// <param name="pt">Array of vertices.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvBoxPoints(CxCore.CvBox2D box, IntPtr pt);
		#endregion	

		#region cvFitEllipse2
		/// <summary>
		/// Fits ellipse into a set of 2D points.
		/// </summary>
		/// <param name="points">Sequence or array of points.</param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY)] private static extern CxCore.CvBox2D cvFitEllipse2(ref CxCore.IplImage points);
		/// <summary>
		/// The returned box gives the center, both axes and the angle of the fitted ellipse.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern CxCore.CvBox2D cvFitEllipse2(ref CxCore.CvMat points);
		[DllImport(CV_LIBRARY)] private static extern CxCore.CvBox2D cvFitEllipse2(ref CxCore.CvSeq points);
		#endregion	
	
		#region cvFitLine
		/// <summary>
		/// Fits line into set of 2d or 3d points in a robust way (M-estimator technique).
		/// </summary>
		/// <param name="points">Sequence or array of 2D or 3D points with 32-bit integer or floating-point coordinates.</param>
		/// <param name="dist_type">Distance used by M-estimator (see the discussion).</param>
		/// <param name="param">Numerical parameter ( C ) for some types of distances, 
		/// if 0 then some optimal value is chosen.</param>
		/// <param name="reps">Sufficient accuracy for the radius (distance between 
		/// the coordinate origin and the line). 0.01 would be good default value for reps. </param>
		/// <param name="aeps">Sufficient accuracy for the angle. 0.01 would be good default value for aeps. </param>
		/// <param name="line">The output line parameters. In the case of 2d fitting, 
		/// it is array of 6 floats vx, vy, x0, y0, vz, z0 where 
		/// (vx, vy, vz) is the normalized vector collinear to the line and 
		/// (x0, y0, z0) is some point on the line. In the case of 2D fitting 
		/// it is array of 4 floats vx, vy, x0, y0 where 
		///(vx, vy) is the normalized vector collinear to the line and 
		/// (x0, y0) is some point on the line. 
		/// </param>
		[DllImport(CV_LIBRARY)] private static extern void cvFitLine(ref CxCore.IplImage points, int dist_type, double param, double reps, double aeps, float[] line);
		/// <summary>
		/// line needs 4 floats for 2D points and 6 for 3D points.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvFitLine(ref CxCore.CvMat points, int dist_type, double param, double reps, double aeps, float[] line);
		[DllImport(CV_LIBRARY)] private static extern void cvFitLine(ref CxCore.CvSeq points, int dist_type, double param, double reps, double aeps, float[] line);
		#endregion

		#region cvConvexHull2
		/// <summary>
		/// Finds convex hull of 2D point set.
		/// </summary>
		/// <param name="input">Sequence or array of 2D points with 32-bit integer or floating-point coordinates.</param>
		/// <param name="hull_storage">The destination array (CvMat*) or memory storage (CvMemStorage*) 
		/// that will store the convex hull. If it is array, it should be 1d 
		/// and have the same number of elements as the input array/sequence. 
		/// On output the header is modified as to truncate the array down to 
		/// the hull size. 
		/// If it is storage then convex hull will be stored in it as CvSeq*. </param>
		/// <param name="orientation">Desired orientation of convex hull: 
		/// CV_CLOCKWISE or CV_COUNTER_CLOCKWISE.</param>
		/// <param name="return_points">If non-zero, the points themselves will be 
		/// stored in the hull instead of indices if storage is specified. </param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvConvexHull2(ref CxCore.IplImage input,IntPtr hull_storage,int orientation,int return_points);
		/// <summary>
		/// hull_storage is either a CvMat pointer or a CvMemStorage pointer; the return points at
		/// the hull held there.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvConvexHull2(ref CxCore.CvMat input,IntPtr hull_storage,int orientation,int return_points);
		/// <summary>
		/// Pass return_points 0 when the hull feeds cvConvexityDefects, which needs indices.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvConvexHull2(ref CxCore.CvSeq input,IntPtr hull_storage,int orientation,int return_points);
		#endregion	
	
		#region cvCheckContourConvexity
		/// <summary>
		/// Tests contour convex.
		/// </summary>
		/// <param name="contour">Tested contour (sequence or array of points).</param>
		/// <returns>Result: 1 or 0.</returns>
		[DllImport(CV_LIBRARY)] private static extern int cvCheckContourConvexity(ref CxCore.IplImage contour);
		/// <summary>
		/// This returns 1 for a convex contour and 0 otherwise.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern int cvCheckContourConvexity(ref CxCore.CvMat contour);
		[DllImport(CV_LIBRARY)] private static extern int cvCheckContourConvexity(ref CxCore.CvSeq contour);
		#endregion

		#region cvConvexityDefects
		/// <summary>
		/// Finds convexity defects of contour.
		/// </summary>
		/// <param name="contour">Input contour.</param>
		/// <param name="convexhull">Convex hull obtained using cvConvexHull2 that should 
		/// contain indices of the contour points that make hull.</param>
		/// <param name="storage">Container for output sequence of convexity defects.</param>
		/// <returns>Sequence of convexity defects of input contour.</returns>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern CxCore.CvSeq cvConvexityDefects(ref CxCore.IplImage contour, ref CxCore.IplImage convexhull,IntPtr storage);
		/// <summary>
		/// convexhull must hold indices into contour, as produced by cvConvexHull2 with
		/// return_points 0.
		/// </summary>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern CxCore.CvSeq cvConvexityDefects(ref CxCore.CvMat contour, ref CxCore.CvMat convexhull,IntPtr storage);
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern CxCore.CvSeq cvConvexityDefects(ref CxCore.CvSeq contour, ref CxCore.CvSeq convexhull,IntPtr storage);
		/// <summary>
		/// The overloads returning IntPtr take a CvMemStorage by reference; the defects sequence
		/// lives in that storage.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvConvexityDefects(ref CxCore.IplImage contour, ref CxCore.IplImage convexhull,ref CxCore.CvMemStorage storage);
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvConvexityDefects(ref CxCore.CvMat contour, ref CxCore.CvMat convexhull, ref CxCore.CvMemStorage storage);
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvConvexityDefects(ref CxCore.CvSeq contour, ref CxCore.CvSeq convexhull, ref CxCore.CvMemStorage storage);

		#endregion	
	
		#region cvPointPolygonTest
		/// <summary>
		/// Performs point-in-contour test
		/// </summary>
		/// <param name="contour">Input contour.</param>
		/// <param name="pt">The point tested against the contour.</param>
		/// <param name="measure_dist">If it is non-zero, the function estimates distance from the point
		/// to the nearest contour edge.</param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY)] private static extern double cvPointPolygonTest(ref CxCore.IplImage contour, CxCore.CvPoint2D32f pt, int measure_dist);
		/// <summary>
		/// measure_dist 0 returns +1 inside, -1 outside and 0 on an edge. A nonzero value returns
		/// the signed distance, such as 2.5 for a point 2.5 pixels inside.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern double cvPointPolygonTest(ref CxCore.CvMat contour, CxCore.CvPoint2D32f pt, int measure_dist);
		[DllImport(CV_LIBRARY)] private static extern double cvPointPolygonTest(ref CxCore.CvSeq contour, CxCore.CvPoint2D32f pt, int measure_dist);
		#endregion

		#region cvMinAreaRect2
		/// <summary>
		/// Finds circumscribed rectangle of minimal ares for given 2d point set.
		/// </summary>
		/// <param name="points">Sequence or array of points.</param>
		/// <param name="storage">Optional temporary memory storage.</param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern CxCore.CvBox2D cvMinAreaRect2(ref CxCore.IplImage points, IntPtr storage);
		/// <summary>
		/// A storage of IntPtr.Zero lets the function allocate its own temporary memory.
		/// </summary>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern CxCore.CvBox2D cvMinAreaRect2(ref CxCore.CvMat points, IntPtr storage);
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern CxCore.CvBox2D cvMinAreaRect2(ref CxCore.CvSeq points, IntPtr storage);
		/// <summary>
		/// The four corners of a 10 x 10 square rotated 45 degrees give a 10 x 10 box, not the 14.1
		/// x 14.1 upright bounds.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern CxCore.CvBox2D cvMinAreaRect2(ref CxCore.IplImage points, ref CxCore.CvMemStorage storage);
		[DllImport(CV_LIBRARY)] private static extern CxCore.CvBox2D cvMinAreaRect2(ref CxCore.CvMat points, ref CxCore.CvMemStorage storage);
		[DllImport(CV_LIBRARY)] private static extern CxCore.CvBox2D cvMinAreaRect2(ref CxCore.CvSeq points, ref CxCore.CvMemStorage storage);
		#endregion

		#region cvMinEnclosingCircle
		/// <summary>
		/// Finds circumscribed cirle of minimal area for given 2d point set.
		/// </summary>
		/// <param name="points">Sequence or array of 2D points.</param>
		/// <param name="center">Output parameter - coordinates of the center.</param>
		/// <param name="radius">Output parameter - radius of the circle</param>
		/// <returns>1 in case of successful exit and 0 otherwise.</returns>
		[DllImport(CV_LIBRARY)] private static extern int cvMinEnclosingCircle(ref CxCore.IplImage points, ref CxCore.CvPoint2D32f center, float[] radius);
		/// <summary>
		/// radius is a one-element array that receives the radius; center receives the centre.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern int cvMinEnclosingCircle(ref CxCore.CvMat points,  ref CxCore.CvPoint2D32f center, float[] radius);
		[DllImport(CV_LIBRARY)] private static extern int cvMinEnclosingCircle(ref CxCore.CvSeq points,  ref CxCore.CvPoint2D32f center, float[] radius);
		#endregion
	
		#region cvCalcPGH
		/// <summary>
		/// Calculates pair-wise geometrical histogram for contour.
		/// </summary>
		/// <param name="contour">Input contour. Currently, only integer point coordinates are allowed.</param>
		/// <param name="hist">Calculated histogram; must be two-dimensional.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcPGH(ref CxCore.CvSeq contour, ref CxCore.CvHistogram hist);
		#endregion	

		#region Subdivision2D
		#region *(CvQuadEdge2D*)(edge & ~3)
		/// <summary>
		/// *(CvQuadEdge2D*)(edge & ~3)
		/// </summary>
		/// <param name="edge">The subdivision edge</param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY,EntryPoint = "uintOrg")] private static extern IntPtr uintOrg(uint edge);
		#endregion

		#region *(CvQuadEdge2D*)(edge & ~3)
		/// <summary>
		/// *(CvQuadEdge2D*)(edge & ~3)
		/// </summary>
		/// <param name="edge">The subdivision edge</param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY,EntryPoint = "uintDst")] private static extern IntPtr uintDst(uint edge);
		#endregion
		
		#region Creation

		#region cvCreateSubdiv2D
		/// <summary>
		/// Creates an empty Subdivision
		/// </summary>
		/// <param name="subdiv_type">Subdivision type (CV_SEQ_KIND_SUBDIV2D).</param>
		/// <param name="header_size">Header size (sizeof (CvSubdiv2D) typically).</param>
		/// <param name="vtx_size">Vertex size (sizeof (CvSubdiv2DPoint) for standard subdivision).</param>
		/// <param name="quadedge_size">Quad-edge size (sizeof (CvQuadEdge2D) for standard subdivision).</param>
		/// <param name="storage">Memory storage for the subdivision.</param>
		/// <returns>The created subdivision.</returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvCreateSubdiv2D(int subdiv_type, int header_size, int vtx_size, int quadedge_size, ref CxCore.CvMemStorage storage);
		#endregion

		#region cvInitSubdivDelaunay2D
		/// <summary>
		/// Initializes Delaunay triangulation.
		/// </summary>
		/// <param name="subdiv">CvSubdiv2D instance.</param>
		/// <param name="rect">Rectangle that includes all of the 2D points that are to be added to the subdivision.</param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvInitSubdivDelaunay2D(ref CvSubdiv2D subdiv, CxCore.CvRect rect);
		#endregion

		#endregion

		#region Insertion

		#region cvSubdivDelaunay2DInsert
		/// <summary>
		/// Inserts a single point to Delaunay triangulation.
		/// </summary>
		/// <param name="subdiv">Delaunay subdivision, created by cvCreateSubdiv2D.</param>
		/// <param name="pt">Inserted point.</param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvSubdivDelaunay2DInsert(ref CvSubdiv2D subdiv, CxCore.CvPoint2D32f pt);
		#endregion
		#endregion

		#region cvSubdiv2DLocate
		/// <summary>
		/// Locates a point within subdivision.
		/// </summary>
		/// <param name="subdiv">Delaunay subdivision, created by cvCreateSubdiv2D and filled by cvSubdivDelaunay2DInsert.</param>
		/// <param name="pt">The point to locate.</param>
		/// <param name="edge">The output edge the point falls onto or right to.</param>
		/// <param name="vertex">Optional output vertex double pointer the input point 
		/// coincides with.</param>
		/// <returns>The location type.</returns>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern CvSubdiv2DPointLocation cvSubdiv2DLocate(ref CvSubdiv2D subdiv, CxCore.CvPoint2D32f pt, ref uint edge, IntPtr vertex);
		/// <summary>
		/// edge receives the edge found. When the point coincides with a vertex, the vertex
		/// reference receives that vertex pointer.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern CvSubdiv2DPointLocation cvSubdiv2DLocate(ref CvSubdiv2D subdiv, CxCore.CvPoint2D32f pt, ref uint edge, ref IntPtr vertex);
		#endregion

		#region cvFindNearestPoint2D
		/// <summary>
		/// Finds the closest subdivision vertex to given point.
		/// </summary>
		/// <param name="subdiv">Delaunay or another subdivision.</param>
		/// <param name="pt">The point to locate.</param>
		/// <returns>The location type.</returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvFindNearestPoint2D(ref CvSubdiv2D subdiv,CxCore.CvPoint2D32f pt);
		#endregion

		#region cvCalcSubdivVoronoi2D
		/// <summary>
		/// Calculates the coordinates of Voronoi diagram cells
		/// </summary>
		/// <param name="subdiv">Delaunay subdivision, in which all the points 
		/// are already added. </param>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcSubdivVoronoi2D(ref CvSubdiv2D subdiv);
		#endregion

		#region cvClearSubdivVoronoi2D
		/// <summary>
		/// This clears the Voronoi data, so a later cvCalcSubdivVoronoi2D rebuilds it after new
		/// insertions.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvClearSubdivVoronoi2D(ref CvSubdiv2D subdiv);
		#endregion
		#endregion	
	
		#region Motion Analysis
		#region Accumulation of Background Statistics
		#region cvAcc

		/// <summary>
		/// image is added to sum per pixel, so three frames of 100 give 300; sum needs a float
		/// depth to hold totals beyond 8 bits.
		/// </summary>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvAcc(ref CxCore.IplImage image, ref CxCore.IplImage sum, IntPtr mask);
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvAcc(ref CxCore.CvMat image, ref CxCore.CvMat sum, IntPtr mask);
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvAcc(ref CxCore.CvSeq image, ref CxCore.CvSeq sum, IntPtr mask);
		/// <summary>
		/// The mask overloads add only where the mask is nonzero.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvAcc(ref CxCore.IplImage image, ref CxCore.IplImage sum, ref CxCore.IplImage mask);
		[DllImport(CV_LIBRARY)] private static extern void cvAcc(ref CxCore.CvMat image, ref CxCore.CvMat sum, ref CxCore.CvMat mask);
		[DllImport(CV_LIBRARY)] private static extern void cvAcc(ref CxCore.CvSeq image, ref CxCore.CvSeq sum, ref CxCore.CvSeq mask);
		
		#endregion	
	
		#region cvSquareAcc
		/// <summary>
		/// Adds image to the accumulator.
		/// </summary>
		/// <param name="image">Input image, 8-bit single-channel or 3-channel.</param>
		/// <param name="sqsum">Accumulator; must be 32-bit floating-point single-channel with the same 
		/// width and height as image.</param>
		/// <param name="mask">Optional operation mask.</param>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvSquareAcc(ref CxCore.IplImage image, ref CxCore.IplImage sqsum, IntPtr mask);
		/// <summary>
		/// The square of each pixel is added, so 10 contributes 100; together with cvAcc this gives
		/// the sums for a mean and a variance.
		/// </summary>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvSquareAcc(ref CxCore.CvMat image, ref CxCore.CvMat sqsum, IntPtr mask);
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvSquareAcc(ref CxCore.CvSeq image, ref CxCore.CvSeq sqsum, IntPtr mask);
		[DllImport(CV_LIBRARY)] private static extern void cvSquareAcc(ref CxCore.IplImage image, ref CxCore.IplImage sqsum, ref CxCore.IplImage mask);
		[DllImport(CV_LIBRARY)] private static extern void cvSquareAcc(ref CxCore.CvMat image, ref CxCore.CvMat sqsum, ref CxCore.CvMat mask);
		[DllImport(CV_LIBRARY)] private static extern void cvSquareAcc(ref CxCore.CvSeq image, ref CxCore.CvSeq sqsum, ref CxCore.CvSeq mask);
		
		#endregion	
	
		#region cvMultiplyAcc
		/// <summary>
		/// Adds product of two images to accumulator.
		/// </summary>
		/// <param name="image1">First input image, 1- or 3-channel, 8-bit or 32-bit floating point.</param>
		/// <param name="image2">Second input image, the same format as the first one.</param>
		/// <param name="acc">Accumulator with the same number of channels as input images, 32-bit floating-point.</param>
		/// <param name="mask">Optional operation mask.</param>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvMultiplyAcc(ref CxCore.IplImage image1,	ref CxCore.IplImage image2,ref CxCore.IplImage acc,IntPtr mask);
		/// <summary>
		/// acc += image1 * image2 per pixel, so 3 and 4 add 12.
		/// </summary>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvMultiplyAcc(ref CxCore.CvMat image1,	ref CxCore.CvMat image2,ref CxCore.CvMat acc,IntPtr mask);
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvMultiplyAcc(ref CxCore.CvSeq image1,	ref CxCore.CvSeq image2,ref CxCore.CvSeq acc,IntPtr mask);
		[DllImport(CV_LIBRARY)] private static extern void cvMultiplyAcc(ref CxCore.IplImage image1, ref CxCore.IplImage image2, ref CxCore.IplImage acc, ref CxCore.IplImage mask);
		[DllImport(CV_LIBRARY)] private static extern void cvMultiplyAcc(ref CxCore.CvMat image1, ref CxCore.CvMat image2, ref CxCore.CvMat acc, ref CxCore.CvMat mask);
		[DllImport(CV_LIBRARY)] private static extern void cvMultiplyAcc(ref CxCore.CvSeq image1, ref CxCore.CvSeq image2, ref CxCore.CvSeq acc, ref CxCore.CvSeq mask);
		
		#endregion	
	
		#region cvRunningAvg
		/// <summary>
		/// Updates the running average.
		/// </summary>
		/// <param name="image">Input image, 1- or 3-channel, 8-bit or 32-bit floating point.</param>
		/// <param name="acc">Accumulator with the same number of channels as input image, 32-bit floating-point.</param>
		/// <param name="alpha">Weight of input image.</param>
		/// <param name="mask">Optional operation mask.</param>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvRunningAvg(ref CxCore.IplImage image,ref CxCore.IplImage acc,double alpha,IntPtr mask);
		/// <summary>
		/// acc becomes (1 - alpha) * acc + alpha * image, so alpha 0.05 with acc 100 and image 200
		/// gives 105.
		/// </summary>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvRunningAvg(ref CxCore.CvMat image,ref CxCore.CvMat acc,double alpha,IntPtr mask);
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvRunningAvg(ref CxCore.CvSeq image,ref CxCore.CvSeq acc,double alpha,IntPtr mask);
		/// <summary>
		/// A larger alpha forgets the past faster, and alpha 1 copies the image.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvRunningAvg(ref CxCore.IplImage image, ref CxCore.IplImage acc, double alpha, ref CxCore.IplImage mask);
		[DllImport(CV_LIBRARY)] private static extern void cvRunningAvg(ref CxCore.CvMat image, ref CxCore.CvMat acc, double alpha, ref CxCore.CvMat mask);
		[DllImport(CV_LIBRARY)] private static extern void cvRunningAvg(ref CxCore.CvSeq image, ref CxCore.CvSeq acc, double alpha, ref CxCore.CvSeq mask);
		#endregion		
		
		#endregion	

		#region Motion Templates
		#region cvUpdateMotionHistory
		/// <summary>
		/// Updates the motion history image by the moving silhouette.
		/// The function updates the motion history image as following:
		/// mhi(x,y)=timestamp  if silhouette(x,y)!=0
		///		   0                        if silhouette(x,y)=0 and mhi(x,y)<(timestamp - duration)
		///		   mhi(x,y)           otherwise
		/// That is, MHI pixels where motion occurs are set to the current timestamp, 
		/// while the pixels where motion happened far ago are cleared. 
		/// </summary>
		/// <param name="silhouette">Silhouette mask that has non-zero pixels where the motion occurs.</param>
		/// <param name="mhi">Motion history image, that is updated by the function (single-channel, 32-bit floating-point).</param>
		/// <param name="timestamp">Current time in milliseconds or other units.</param>
		/// <param name="duration">Maximal duration of the motion track in the same units as timestamp.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvUpdateMotionHistory(ref CxCore.IplImage silhouette, ref CxCore.IplImage mhi, double timestamp, double duration);
		/// <summary>
		/// timestamp 10 and duration 1 clear the pixels whose last motion is below 9 and whose
		/// silhouette is 0.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvUpdateMotionHistory(ref CxCore.CvMat silhouette, ref CxCore.CvMat mhi, double timestamp, double duration);
		[DllImport(CV_LIBRARY)] private static extern void cvUpdateMotionHistory(ref CxCore.CvSeq silhouette, ref CxCore.CvSeq mhi, double timestamp, double duration);
		#endregion
	
		#region cvCalcMotionGradient
		/// <summary>
		/// Calculates the gradient orientation of motion history image.
		/// The function calculates the derivatives Dx and Dy of mhi and then 
		/// calculates gradient orientation as:
		/// orientation(x,y)=arctan(Dy(x,y)/Dx(x,y)) where both Dx(x,y)' and Dy(x,y)' 
		/// signs are taken into account (see cvCartToPolar). 
		/// After that mask(x,y) is set to 1 if 
		/// min(delta1,delta2)<=mhi(x,y)-mhi(x-1,y)<=max(delta1,delta2), 
		/// i.e. it is a valid gradient. 
		/// </summary>
		/// <param name="mhi">Motion history image.</param>
		/// <param name="mask">Mask image; marks pixels where the motion gradient data is correct; 
		/// output parameter.</param>
		/// <param name="orientation">Motion gradient orientation image; 
		/// calculated from the mhi.</param>
		/// <param name="delta1">Minimal (or maximal) allowed difference between mhi(x,y) and 
		/// neighbour pixels.</param>
		/// <param name="delta2">Maximal (or minimal) allowed difference between mhi(x,y) and 
		/// neighbour pixels.</param>
		/// <param name="aperture_size">Aperture parameter passed to cvSobel</param>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcMotionGradient(ref CxCore.IplImage mhi, ref CxCore.IplImage mask, ref CxCore.IplImage orientation, double delta1, double delta2, int aperture_size);
		/// <summary>
		/// mask and orientation are the size of mhi; orientation is in degrees from 0 to 360.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcMotionGradient(ref CxCore.CvMat mhi, ref CxCore.CvMat mask, ref CxCore.CvMat orientation, double delta1, double delta2, int aperture_size);
		/// <summary>
		/// delta1 and delta2 use the units of mhi, such as 0.05 and 0.5 when timestamps are in
		/// seconds.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcMotionGradient(ref CxCore.CvSeq mhi, ref CxCore.CvSeq mask, ref CxCore.CvSeq orientation, double delta1, double delta2, int aperture_size);
		#endregion

		#region cvCalcGlobalOrientation
		/// <summary>
		/// Calculates the global motion orientation in some selected region.
		/// The function calculates the average motion direction in the selected region and 
		/// returns the angle between 0 degrees and 360 degrees. 
		/// The average direction is computed from the weighted orientation histogram, 
		/// where a recent motion has larger weight and the motion occured in the past has 
		/// smaller weight, as recorded in mhi. 
		/// </summary>
		/// <param name="orientation">Motion gradient orientation image; calculated by the function cvCalcMotionGradient.</param>
		/// <param name="mask">Mask image. It may be a conjunction of valid gradient mask, 
		/// obtained with cvCalcMotionGradient and mask of the region, 
		/// whose direction needs to be calculated. </param>
		/// <param name="mhi">Motion history image.</param>
		/// <param name="timestamp">Current time in milliseconds or other units, it is better to store time passed to cvUpdateMotionHistory before and reuse it here, because running cvUpdateMotionHistory and cvCalcMotionGradient on large images may take some time.</param>
		/// <param name="duration">Maximal duration of motion track in milliseconds, the same as in cvUpdateMotionHistory.</param>
		/// <returns>Global motion angle in degrees.</returns>
		[DllImport(CV_LIBRARY)] private static extern double cvCalcGlobalOrientation(ref CxCore.IplImage orientation, ref CxCore.IplImage mask, ref CxCore.IplImage mhi, double timestamp, double duration);
		/// <summary>
		/// This returns degrees in 0..360. Pass the same timestamp and duration that were used for
		/// cvUpdateMotionHistory.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern double cvCalcGlobalOrientation(ref CxCore.CvMat orientation, ref CxCore.CvMat mask, ref CxCore.CvMat mhi, double timestamp, double duration);
		[DllImport(CV_LIBRARY)] private static extern double cvCalcGlobalOrientation(ref CxCore.CvSeq orientation, ref CxCore.CvSeq mask, ref CxCore.CvSeq mhi, double timestamp, double duration);
		#endregion
	
		#region cvSegmentMotion
		/// <summary>
		/// Segments whole motion into separate moving parts.
		/// </summary>
		/// <param name="mhi">Motion history image.</param>
		/// <param name="seg_mask">Image where the mask found should be stored, 
		/// single-channel, 32-bit floating-point</param>
		/// <param name="storage">Memory storage, that will contain a sequence of 
		/// motion connected components</param>
		/// <param name="timestamp">Current time in milliseconds or other units.</param>
		/// <param name="seg_thresh">Segmentation threshold; recommended to be equal to 
		/// the interval between motion history "steps" or greater</param>
		/// <returns>The sequence of CvConnectedComp</returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvSegmentMotion(ref CxCore.IplImage mhi, ref CxCore.IplImage seg_mask, ref CxCore.CvMemStorage storage, double timestamp, double seg_thresh);
		/// <summary>
		/// seg_mask receives a label per pixel; the returned sequence of CvConnectedComp lives in
		/// storage.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvSegmentMotion(ref CxCore.CvMat mhi, ref CxCore.CvMat seg_mask, ref CxCore.CvMemStorage storage, double timestamp, double seg_thresh);
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvSegmentMotion(ref CxCore.CvSeq mhi, ref CxCore.CvSeq seg_mask, ref CxCore.CvMemStorage storage, double timestamp, double seg_thresh);
		#endregion	
		#endregion

		#region Object Tracking
		#region cvMeanShift
		/// <summary>
		/// Finds the object center on back projection.
		/// </summary>
		/// <param name="prob_image">Back projection of object histogram (see cvInitSampleHistogram).</param>
		/// <param name="window">Initial search window.</param>
		/// <param name="criteria">Criteria applied to determine when the window search 
		/// should be finished: 
		/// criteria.  type - type of the termination criteria, one of: 
		///	   CV_TERMCRIT_ITER - stop the algorithm after the specified 
		///		number of iterations in criteria.  max_iter.
		///	   CV_TERMCRIT_EPS - stop the algorithm when the search window 
		///		moves by less than criteria.  epsilon from iteration to 
		///		iteration.
		///	   CV_TERMCRIT_ITER | CV_TERMCRIT_EPS - stop the algorithm when
		///		either of the above happens.</param>
		/// <param name="comp">Resultant structure that contains converged 
		/// search window coordinates (comp.rect field) and sum of all of the pixels 
		/// inside the window (comp.area field). </param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY)] private static extern int cvMeanShift(ref CxCore.IplImage prob_image, CxCore.CvRect window, CxCore.CvTermCriteria criteria, ref CvConnectedComp comp);
		/// <summary>
		/// This returns the number of iterations; comp.rect holds the converged window.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern int cvMeanShift(ref CxCore.CvMat prob_image, CxCore.CvRect window, CxCore.CvTermCriteria criteria, ref CvConnectedComp comp);
		[DllImport(CV_LIBRARY)] private static extern int cvMeanShift(ref CxCore.CvSeq prob_image, CxCore.CvRect window, CxCore.CvTermCriteria criteria, ref CvConnectedComp comp);
		#endregion

		#region cvCamShift
		/// <summary>
		/// Finds the object center using CAMSHIFT algorithm.
		/// </summary>
		/// <param name="prob_image">Back projection of object histogram (see cvInitSampleHistogram).</param>
		/// <param name="window">Initial search window.</param>
		/// <param name="criteria">Criteria applied to determine when the window search should be finished: 
		/// 	criteria.type - type of the termination criteria, one of: 
		///	   CV_TERMCRIT_ITER - stop the algorithm after the specified 
		///		number of iterations in criteria.max_iter.
		///	   CV_TERMCRIT_EPS - stop the algorithm when the search window 
		///		moves by less than criteria.epsilon from iteration to 
		///		iteration.
		///	   CV_TERMCRIT_ITER | CV_TERMCRIT_EPS - stop the algorithm when 
		///		either of the above happens.</param>
		/// <param name="comp">Resultant structure that contains converged search window 
		/// coordinates (comp.rect field) and sum of all pixels inside the window (comp.area field)</param>
		/// <param name="box">Circumscribed box for the object. If CV_CAMSHIFT_DESCALE
		/// is set, the initial values of box.size.width, box.size.height are ignored.
		/// </param>
		/// <returns>Number of iterations CAMSHIFT took to converge.</returns>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern int cvCamShift(ref CxCore.IplImage prob_image, CxCore.CvRect window, CxCore.CvTermCriteria criteria, ref CvConnectedComp comp, IntPtr box);
		/// <summary>
		/// A box of IntPtr.Zero skips the rotated box; the ref overloads receive it.
		/// </summary>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern int cvCamShift(ref CxCore.CvMat prob_image, CxCore.CvRect window, CxCore.CvTermCriteria criteria, ref CvConnectedComp comp, IntPtr box);
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern int cvCamShift(ref CxCore.CvSeq prob_image, CxCore.CvRect window, CxCore.CvTermCriteria criteria, ref CvConnectedComp comp, IntPtr box);
		/// <summary>
		/// Unlike cvMeanShift, the window size adapts at each step, and box reports the rotated
		/// fit.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern int cvCamShift(ref CxCore.IplImage prob_image, CxCore.CvRect window, CxCore.CvTermCriteria criteria, ref CvConnectedComp comp, ref CxCore.CvBox2D box);
		[DllImport(CV_LIBRARY)] private static extern int cvCamShift(ref CxCore.CvMat prob_image, CxCore.CvRect window, CxCore.CvTermCriteria criteria, ref CvConnectedComp comp, ref CxCore.CvBox2D box);
		[DllImport(CV_LIBRARY)] private static extern int cvCamShift(ref CxCore.CvSeq prob_image, CxCore.CvRect window, CxCore.CvTermCriteria criteria, ref CvConnectedComp comp, ref CxCore.CvBox2D box);
		#endregion	

		#region cvSnakeImage
		/// <summary>
		/// Updates snake in order to minimize its total energy that is a sum of internal energy 
		/// that depends on contour shape (the smoother contour is, the smaller internal 
		/// energy is) and external energy that depends on the energy field and reaches minimum 
		/// at the local energy extremums that correspond to the image edges in the case of using 
		/// image gradient. 
		/// The parameter criteria.epsilon is used to define the minimal number of points 
		/// that must be moved during any iteration to keep the iteration process running. 
		/// If at some iteration the number of moved points is less than criteria.epsilon 
		/// or the function performed criteria.epsilon iterations, the function 
		/// terminates. 
		/// </summary>
		/// <param name="image">The source image or external energy field.</param>
		/// <param name="points">Contour points (snake). </param>
		/// <param name="length">Number of points in the contour.</param>
		/// <param name="alpha">Weight[s] of continuity energy, scalar (single value for all the snake points) or 
		/// pointer to float array that contains individual value for each point.</param>
		/// <param name="beta">Weight[s] of curvature energy, scalar or array.</param>
		/// <param name="gamma">Weight[s] of image energy, scalar or array.</param>
		/// <param name="coeff_usage">Different uses of the previous three parameters:
		/// 	CV_VALUE - alpha, beta, gamma point to a single value that is to be used for all the points;
		///	CV_ARRAY - alpha, beta, gamma point to arrays of length points that contains individual 
		///	values for each point.
		/// </param> 
		/// <param name="win">Size of neighborhood of every point used to search the minimum, 
		/// both win.width and win.height must be odd. </param>
		/// <param name="criteria">Termination criteria.</param>
		/// <param name="calc_gradient">Gradient flag; if not 0, the function calculates the gradient magnitude 
		/// for every image pixel and consideres it as the energy field, otherwise the input 
		/// image itself is considered. </param>
		[DllImport(CV_LIBRARY)] private static extern void cvSnakeImage(ref CxCore.IplImage image, IntPtr points, int length, float[] alpha,	float[] beta, float[] gamma, int coeff_usage, CxCore.CvSize win,CxCore.CvTermCriteria criteria, int calc_gradient);
		#endregion

		#region cvCalcOpticalFlowHS
		/// <summary>
		/// Calculates optical flow for two images using Horn-Schunck algorithm.
		/// </summary>
		/// <param name="prev">Previous image. 8-bit, single-channel.</param>
		/// <param name="curr">Later image, 8-bit, single-channel.</param>
		/// <param name="use_previous">Use previous (input) velocity field as an initial velocity field approximation. </param>
		/// <param name="velx">Horizontal component of the optical flow of the same size as input images, 32-bit floating-point, single-channel. </param>
		/// <param name="vely">Vertical component of the optical flow of the same size as input images, 32-bit floating-point, single-channel. </param>
		/// <param name="lambda">Lagrangian multiplier</param>
		/// <param name="criteria">Criteria of termination of velocity computing</param>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcOpticalFlowHS(ref CxCore.IplImage prev, ref CxCore.IplImage curr,int use_previous, ref CxCore.IplImage velx, ref CxCore.IplImage vely,double lambda, CxCore.CvTermCriteria criteria);
		/// <summary>
		/// velx and vely are 32-bit float and the size of prev; a nonzero use_previous starts from
		/// their current values.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcOpticalFlowHS(ref CxCore.CvMat prev, ref CxCore.CvMat curr,int use_previous, ref CxCore.CvMat velx, ref CxCore.CvMat vely,double lambda, CxCore.CvTermCriteria criteria);
		[DllImport(CV_LIBRARY)] private static extern void cvCalcOpticalFlowHS(ref CxCore.CvSeq prev, ref CxCore.CvSeq curr,int use_previous, ref CxCore.CvSeq velx, ref CxCore.CvSeq vely,double lambda, CxCore.CvTermCriteria criteria);
		#endregion

		#region cvCalcOpticalFlowLK
		/// <summary>
		/// Calculates optical flow for two images using Lucas-Kanade algorithm.
		/// </summary>
		/// <param name="prev">Previous image. 8-bit, single-channel.</param>
		/// <param name="curr">Later image, 8-bit, single-channel.</param>
		/// <param name="win_size">Size of the averaging window used for grouping pixels.</param>
		/// <param name="velx">Horizontal component of the optical flow of the same size as input images, 32-bit floating-point, single-channel. </param>
		/// <param name="vely">Vertical component of the optical flow of the same size as input images, 32-bit floating-point, single-channel. </param>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcOpticalFlowLK(ref CxCore.IplImage prev, ref CxCore.IplImage curr,CxCore.CvSize win_size, ref CxCore.IplImage velx, ref CxCore.IplImage vely);
		/// <summary>
		/// win_size must be odd, such as 5 x 5 or 7 x 7.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcOpticalFlowLK(ref CxCore.CvMat prev, ref CxCore.CvMat curr,CxCore.CvSize win_size, ref CxCore.CvMat velx, ref CxCore.CvMat vely);
		[DllImport(CV_LIBRARY)] private static extern void cvCalcOpticalFlowLK(ref CxCore.CvSeq prev, ref CxCore.CvSeq curr,CxCore.CvSize win_size, ref CxCore.CvSeq velx, ref CxCore.CvSeq vely);
		#endregion

		#region cvCalcOpticalFlowBM
		/// <summary>
		/// Calculates optical flow for two images using block matching algorithm.
		/// </summary>
		/// <param name="prev">First image, 8-bit, single-channel.</param>
		/// <param name="curr">Second image, 8-bit, single-channel.</param>
		/// <param name="block_size">Size of basic blocks that are compared.</param>
		/// <param name="shift_size">Block coordinate increments.</param>
		/// <param name="max_range">Size of the scanned neighborhood in pixels around block.</param>
		/// <param name="use_previous">Uses the previous (input) velocity field.</param>
		/// <param name="velx">Horizontal component of the optical flow of  
		/// (prev_width - block_size.width)/shiftSize.width+1 by
		/// (prev_height - block_size.height)/shiftSize.height+1 size, 32-bit floating-point, single-channel. </param>
		/// <param name="vely">Vertical component of the optical flow of the same size 
		/// velx, 32-bit floating-point, single-channel. </param>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcOpticalFlowBM(ref CxCore.IplImage prev, ref CxCore.IplImage curr,CxCore.CvSize block_size,CxCore.CvSize shift_size,CxCore.CvSize max_range, int use_previous, ref CxCore.IplImage velx, ref CxCore.IplImage vely);
		/// <summary>
		/// prev 320 x 240 with block 16 x 16 and shift 8 x 8 gives velx and vely of 39 x 29.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcOpticalFlowBM(ref CxCore.CvMat prev, ref CxCore.CvMat curr,CxCore.CvSize block_size,CxCore.CvSize shift_size,CxCore.CvSize max_range, int use_previous, ref CxCore.CvMat velx, ref CxCore.CvMat vely);
		[DllImport(CV_LIBRARY)] private static extern void cvCalcOpticalFlowBM(ref CxCore.CvSeq prev, ref CxCore.CvSeq curr,CxCore.CvSize block_size,CxCore.CvSize shift_size,CxCore.CvSize max_range, int use_previous, ref CxCore.CvSeq velx, ref CxCore.CvSeq vely);
		#endregion
		#region cvCalcOpticalFlowPyrLK
		/// <summary>
		/// Calculates optical flow for a sparse feature set using iterative Lucas-Kanade method in pyramids.
		/// </summary>
		/// <param name="prev">First frame, at time t.</param>
		/// <param name="curr">Second frame, at time t + dt.</param>
		/// <param name="prev_pyr">Buffer for the pyramid for the first frame. 
		/// If pointer is not NULL, the buffer must have a sufficient size
		/// (image width + 8)*(image height/3) bytes. </param>
		/// <param name="curr_pyr">Buffer for the pyramid for the second frame (the same size as prev_pyr). </param>
		/// <param name="prev_features">Array of points for which the flow needs to be found.</param>
		/// <param name="curr_features">Array of 2D points containing calculated new positions of input features in the second image</param>
		/// <param name="count">Number of feature points.</param>
		/// <param name="win_size">Size of search window of every pyramid level.</param>
		/// <param name="level">Maximal pyramid level number. If 0, pyramids are not used 
		/// (single level), if 1, two levels are used, etc.</param>
		/// <param name="status">Array. Every element of the array is set to non-zero if the flow for the 
		/// corresponding feature has been found, 0 otherwise.</param>
		/// <param name="track_error">Array of double numbers containing difference between patches 
		/// around the original and new feature point locations (can be NULL).</param>
		/// <param name="criteria">Specifies when the iteration process of finding the flow for 
		/// each point on each pyramid level should be stopped. </param>
		/// <param name="flags">Miscellaneous flags:
		///	 CV_LKFLOW_PYR_A_READY - pyramid for the first frame is precalculated before the call
		///	 CV_LKFLOW_PYR_B_READY - pyramid for the second frame is precalculated before the call
		///	 CV_LKFLOW_INITIAL_GUESSES - array B contains initial coordinates of features 
		///	  before the function call</param>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcOpticalFlowPyrLK(ref CxCore.IplImage prev, ref CxCore.IplImage curr,ref CxCore.IplImage prev_pyr, ref CxCore.IplImage curr_pyr,IntPtr prev_features, IntPtr curr_features,int count,CxCore.CvSize win_size,int level,[In,Out] byte[] status, [In,Out] float[] track_error, CxCore.CvTermCriteria criteria ,int flags);
		/// <summary>
		/// As a worked pyramid size, 640 x 480 needs (640 + 8) * (480 / 3) = 103680 bytes per
		/// buffer.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcOpticalFlowPyrLK(ref CxCore.CvMat prev, ref CxCore.CvMat curr,ref CxCore.CvMat prev_pyr, ref CxCore.CvMat curr_pyr,IntPtr prev_features, IntPtr curr_features,int count,CxCore.CvSize win_size,int level,[In,Out] byte[] status, [In,Out] float[] track_error, CxCore.CvTermCriteria criteria ,int flags);
		/// <summary>
		/// status and track_error need count elements; [In, Out] makes the native writes visible in
		/// the arrays after the call.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcOpticalFlowPyrLK(ref CxCore.CvSeq prev, ref CxCore.CvSeq curr,ref CxCore.CvSeq prev_pyr, ref CxCore.CvSeq curr_pyr,IntPtr prev_features, IntPtr curr_features,int count,CxCore.CvSize win_size,int level,[In,Out] byte[] status, [In,Out] float[] track_error, CxCore.CvTermCriteria criteria ,int flags);
		#endregion
		#endregion	
	
		#endregion	

		#region Estimators
		#region Kalman
		#region cvReleaseKalman
		/// <summary>
		/// Deallocates Kalman filter structure.
		/// </summary>
		/// <param name="kalman">double pointer to Kalman filter structure.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvReleaseKalman(ref IntPtr kalman);
		#endregion

		#region cvKalmanPredict
		/// <summary>
		/// Estimates subsequent model state.
		/// </summary>
		/// <param name="kalman">Kalman filter state.</param>
		/// <param name="control">Control vector (uk),
		///	should be NULL iff there is no external control (control_params=0).</param>
		/// <returns>Estimated state</returns>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern CxCore.CvMat cvKalmanPredict(ref CvKalman kalman, IntPtr control);
		/// <summary>
		/// The ref overload passes a control vector; the CharSet overload takes IntPtr.Zero when
		/// control_params is 0.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvKalmanPredict(ref CvKalman kalman, ref CxCore.CvMat control);
		#endregion

		#region cvKalmanCorrect
		/// <summary>
		/// Adjusts model state.
		/// </summary>
		/// <param name="kalman">Kalman filter state.</param>
		/// <param name="measurement">Measurement (zk),should not be NULL.</param>
		/// <returns>Adjusted state.</returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvKalmanCorrect(ref CvKalman kalman, ref CxCore.CvMat measurement);
		#endregion
		#endregion

		#region ConDensation
		#region cvCreateConDensation
		/// <summary>
		/// Allocates ConDensation filter structure.
		/// </summary>
		/// <param name="dynam_params">Dimension of the state vector.</param>
		/// <param name="measure_params">Dimension of the measurement vector.</param>
		/// <param name="sample_count">Number of samples.</param>
		/// <returns>Created structure.</returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvCreateConDensation(int dynam_params, int measure_params, int sample_count);
		#endregion

		#region cvReleaseConDensation
		/// <summary>
		/// Deallocates ConDensation filter structure.
		/// </summary>
		/// <param name="condens">Pointer to double pointer to ConDensation filter structure.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvReleaseConDensation(ref IntPtr condens);
		#endregion

		#region cvConDensInitSampleSet
		/// <summary>
		/// Initializes sample set for ConDensation algorithm.
		/// Sets initial configuration of the sampleset in ConDENSATION algorithm.
		/// </summary>
		/// <param name="condens">Pointer to the structure to be initialized.</param>
		/// <param name="lower_bound">Vector of the lower boundary for each dimension.</param>
		/// <param name="upper_bound">Vector of the upper boundary for each dimension.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvConDensInitSampleSet(ref CvConDensation condens, ref CxCore.CvMat lower_bound, ref CxCore.CvMat upper_bound);
		#endregion

		#region cvConDensUpdateByTime
		/// <summary>
		/// Estimates subsequent model state.
		/// </summary>
		/// <param name="condens">ConDensation filter structure.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvConDensUpdateByTime(ref CvConDensation condens);
		#endregion
		#endregion

		#region HaarClassifierCascade
		#region cvReleaseHaarClassifierCascade
		/// <summary>
		/// Releases the cascade.
		/// </summary>
		/// <param name="cascade">Double pointer to the released cascade.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvReleaseHaarClassifierCascade(ref IntPtr cascade);
		#endregion	
	
		#region cvHaarDetectObjects
		/// <summary>
		/// Detects objects in the image.
		/// </summary>
		/// <param name="image">Image to detect objects in.</param>
		/// <param name="cascade">Haar classifier cascade in internal representation.</param>
		/// <param name="storage">Memory storage to store the resultant sequence 
		/// of the object candidate rectangles.</param>
		/// <param name="scale_factor">The factor by which the search window is scaled 
		/// between the subsequent scans, for example, 1.1 means increasing 
		/// window by 10 %</param>
		/// <param name="min_neighbors">Minimum number (minus 1) of neighbor rectangles that makes up an object. All the groups of a smaller number of rectangles than min_neighbors-1 are rejected. If min_neighbors is 0, the function does not any grouping at all and returns all the 
		/// detected candidate rectangles, which may be useful if the user wants to 
		/// apply a customized grouping procedure. </param>
		/// <param name="flags">Mode of operation. Currently the only flag that may be specified
		/// is CV_HAAR_DO_CANNY_PRUNING. If it is set, the function uses Canny edge detector to 
		/// reject some image regions that contain too few or too much edges and thus can not 
		/// contain the searched object. The particular threshold values are tuned 
		/// for face detection and in this case the pruning speeds up the processing.</param>
		/// <param name="min_size">Minimum window size. By default, it is set to the size of samples 
		/// the classifier has been trained on (~20 x 20 for face detection).</param>
		/// <returns>Sequence of rectangles, detected in the image (CvSeq of CvRect )</returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvHaarDetectObjects(ref CxCore.IplImage image,  ref CvHaarClassifierCascade cascade, ref CxCore.CvMemStorage storage, double scale_factor, int min_neighbors, int flags,CxCore.CvSize min_size);
		#endregion

		#region cvSetImagesForHaarClassifierCascade
		/// <summary>
		/// Assigns images to the hidden cascade.
		/// </summary>
		/// <param name="cascade">Hidden Haar classifier cascade, created by 
		/// cvCreateHidHaarClassifierCascade.</param>
		/// <param name="sum">Integral (sum) single-channel image of 32-bit integer format. 
		/// This image as well as the two subsequent images are used for fast 
		/// feature evaluation and brightness/contrast normalization. 
		/// They all can be retreived from input 8-bit or floating point 
		/// single-channel image using cvIntegral function. </param>
		/// <param name="sqsum">Square sum single-channel image of 64-bit floating-point format</param>
		/// <param name="tilted_sum">Tilted sum single-channel image of 32-bit integer format</param>
		/// <param name="scale">Window scale for the cascade. If scale=1, original window size is used 
		/// (objects of that size are searched) - the same size as specified in 
		/// cvLoadHaarClassifierCascade (24x24 in case of "<default_face_cascade>"), 
		/// if scale=2, a two times larger window is used (48x48 in case of default face cascade). 
		/// While this will speed-up search about four times, 
		/// faces smaller than 48x48 cannot be detected </param>
		[DllImport(CV_LIBRARY)] private static extern void cvSetImagesForHaarClassifierCascade(ref CvHaarClassifierCascade cascade, ref CxCore.IplImage sum, ref CxCore.IplImage sqsum, ref CxCore.IplImage tilted_sum, double scale);
		/// <summary>
		/// sum and tilted_sum are 32-bit integer and sqsum is 64-bit float, all (W + 1) x (H + 1)
		/// as produced by cvIntegral.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvSetImagesForHaarClassifierCascade(ref CvHaarClassifierCascade cascade, ref CxCore.CvMat sum, ref CxCore.CvMat sqsum, ref CxCore.CvMat tilted_sum, double scale);
		[DllImport(CV_LIBRARY)] private static extern void cvSetImagesForHaarClassifierCascade(ref CvHaarClassifierCascade cascade, ref CxCore.CvSeq sum, ref CxCore.CvSeq sqsum, ref CxCore.CvSeq tilted_sum, double scale);
		#endregion
		#endregion
		#region Calibration
		#region cvProjectPoints2
		/// <summary>
		/// The function computes projections of 3D points to the image plane given intrinsic and extrinsic camera parameters. 
		/// Optionally, the function computes jacobians - matrices of partial derivatives of image points as functions of all the input 
		/// parameters w.r.t. the particular parameters, intrinsic and/or extrinsic. 
		/// The jacobians are used during the global optimization in CvLevMarq  and CvCalibFilter  classes. 
		/// Also, the function can be used to compute the reprojection error given the current intrinsic and extrinsic parameters.
		/// </summary>
		/// <param name="object_points">The array of object points, 3xN or Nx3 or Nx1, where N is the number of points in the view. </param>
		/// <param name="rotation_vector">Rotation vector, see Rodrigues2. </param>
		/// <param name="translation_vector">Translation vector. </param>
		/// <param name="intrinsic_matrix">The camera matrix A[fx 0 cx; 0 fy cy; 0 0 1]. </param>
		/// <param name="distortion_coeffs">The vector of distortion coefficients, 4x1 or 1x4 
		/// [k1, k2, p1, p2]. If it is NULL, all of the distortion coefficients are set to 0. </param>
		/// <param name="image_points">The output array of image points, 2xN or Nx2, where N is 
		/// the total number of points in the view. </param>
		/// <param name="dpdrot">Optional 2Nx3 matrix of derivatives of image points with respect 
		/// to components of the rotation vector. </param>
		/// <param name="dpdt">Optional 2Nx3 matrix of derivatives of image points with respect 
		/// to components of the translation vector. </param>
		/// <param name="dpdf">Optional 2Nx2 matrix of derivatives of image points with respect 
		/// to fx and fy. </param>
		/// <param name="dpdc">Optional 2Nx2 matrix of derivatives of image points with respect 
		/// to cx and cy. </param>
		/// <param name="dpddist">Optional 2Nx4 matrix of derivatives of image points with 
		/// respect to distortion coefficients. </param>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvProjectPoints2(ref CxCore.CvMat object_points,ref CxCore.CvMat rotation_vector, ref CxCore.CvMat translation_vector, ref CxCore.CvMat intrinsic_matrix, ref CxCore.CvMat distortion_coeffs,ref CxCore.CvMat image_points, ref CxCore.CvMat dpdrot, ref CxCore.CvMat dpdt, ref CxCore.CvMat dpdf,ref CxCore.CvMat dpdc, IntPtr dpddist);
		/// <summary>
		/// Successive overloads drop the trailing jacobians in the order dpddist, dpdc, dpdf, dpdt,
		/// dpdrot, and IntPtr.Zero skips each one; only a trailing run can be skipped.
		/// </summary>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvProjectPoints2(ref CxCore.CvMat object_points,ref CxCore.CvMat rotation_vector, ref CxCore.CvMat translation_vector, ref CxCore.CvMat intrinsic_matrix, ref CxCore.CvMat distortion_coeffs,ref CxCore.CvMat image_points, ref CxCore.CvMat dpdrot, ref CxCore.CvMat dpdt, ref CxCore.CvMat dpdf,IntPtr dpdc, IntPtr dpddist);
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvProjectPoints2(ref CxCore.CvMat object_points,ref CxCore.CvMat rotation_vector, ref CxCore.CvMat translation_vector, ref CxCore.CvMat intrinsic_matrix, ref CxCore.CvMat distortion_coeffs,ref CxCore.CvMat image_points, ref CxCore.CvMat dpdrot, ref CxCore.CvMat dpdt, IntPtr dpdf,IntPtr dpdc, IntPtr dpddist);
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvProjectPoints2(ref CxCore.CvMat object_points,ref CxCore.CvMat rotation_vector, ref CxCore.CvMat translation_vector, ref CxCore.CvMat intrinsic_matrix, ref CxCore.CvMat distortion_coeffs,ref CxCore.CvMat image_points, ref CxCore.CvMat dpdrot, IntPtr dpdt, IntPtr dpdf,IntPtr dpdc, IntPtr dpddist);
		/// <summary>
		/// image_points is the only required output; this overload skips every jacobian.
		/// </summary>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern void cvProjectPoints2(ref CxCore.CvMat object_points,ref CxCore.CvMat rotation_vector, ref CxCore.CvMat translation_vector, ref CxCore.CvMat intrinsic_matrix, ref CxCore.CvMat distortion_coeffs,ref CxCore.CvMat image_points, IntPtr dpdrot, IntPtr dpdt, IntPtr dpdf,IntPtr dpdc, IntPtr dpddist);
		/// <summary>
		/// All outputs are passed by reference here; each jacobian has 2N rows, so 10 points give
		/// 20 rows.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvProjectPoints2(ref CxCore.CvMat object_points,ref CxCore.CvMat rotation_vector, ref CxCore.CvMat translation_vector, ref CxCore.CvMat intrinsic_matrix, ref CxCore.CvMat distortion_coeffs,ref CxCore.CvMat image_points, ref CxCore.CvMat dpdrot, ref CxCore.CvMat dpdt, ref CxCore.CvMat dpdf,ref CxCore.CvMat dpdc, ref CxCore.CvMat dpddist);
		#endregion	
	
		#region cvFindHomography
		/// <summary>
		/// Finds perspective transformation between two planes.
		/// </summary>
		/// <param name="src_points">Point coordinates in the original plane, 2xN, Nx2, 3xN or Nx3 
		/// array (the latter two are for representation in homogenious coordinates), 
		/// where N is the number of points. 32fC2 type is preferrable. </param>
		/// <param name="dst_points">Point coordinates in the destination plane, 2xN, Nx2, 3xN or Nx3 array (the latter two are for representation in homogenious coordinates). </param>
		/// <param name="homography">Output 3x3 homography matrix</param>
		[DllImport(CV_LIBRARY)] private static extern void cvFindHomography(ref CxCore.CvMat src_points,ref CxCore.CvMat dst_points, ref CxCore.CvMat homography);
		#endregion

		#region cvCalibratecamera2
		/// <summary>
		/// Finds intrinsic and extrinsic camera parameters using calibration pattern.
		/// finds intrinsic and extrinsic camera parameters from a few views of known calibration pattern (i.e. such object whose 
		/// 3d geometry is known prior to calibration). Currently, the only supported pattern is chess board-like planar pattern, 
		/// however the interface is open for user-defined patterns, as long as each pattern view (is a rigid transformation of 
		/// the original pattern (that is, the pattern is planar, and all the relative distances between its feature points are known) 
		/// and feature points on the pattern views can be found by the user (e.g. using cvFindChessboardConers)). 
		/// The function does not compute standard deviations estimates of the calibrated parameters, however they can be computed 
		/// from output covariance matrices. Note that the function included to OpenCV is implemented for a planar calibration pattern, def
		/// ined by its size and a few feature points given that the distances between some closest points are all equal and the line segme
		/// nts connecting those "nearest" points form rectangles (that is, it's a typical chess board pattern). The function can be easily 
		/// modified for other types of patterns, by redefining the XY coordinates of the features (e.g. to measurements in millimeters) an
		/// d changing the featurePointCount parameter to the number of features on a pattern plane.
		/// </summary>
		/// <param name="object_points">The joint matrix of object points - calibration pattern 
		/// features, 3xN or Nx3, where N is the total number of points in all views.</param>
		/// <param name="image_points">The joint matrix of object points projections in the 
		/// views, 2xN or Nx2, where N is the total number of points in all views.</param>
		/// <param name="point_counts">Vector containing numbers of points in each particular 
		/// view, 1xM or Mx1, where M is the number of a scene views. </param>
		/// <param name="image_size">Size of the image, used only to initialize intrinsic camera matrix. </param>
		/// <param name="intrinsic_matrix">The output 3x3 floating-point camera matrix A[fx 0 cx; 0 fy cy; 0 0 1]. 
		/// If CV_CALIB_USE_INTRINSIC_GUESS and/or CV_CALIB_FIX_ASPECT_RATIO are specified, 
		/// some or all of fx, fy, cx, cy must be initialized. </param>
		/// <param name="distortion_coeffs">The output 5x1 vector of distortion coefficients [k1, k2, p1, p2, k3]. </param>
		/// <param name="rotation_vectors">The output 3xM or Mx3 array of rotation vectors (compact representation of rotation matrices, 
		/// see Rodrigues2). </param>
		/// <param name="translation_vectors">The output 3xM or Mx3 array of translation vectors. </param>
		/// <param name="flags">
		/// Different flags, may be 0 or combination of the following values: 
		/// CV_CALIB_USE_INTRINSIC_GUESS - intrinsic_matrix contains valid initial 
		///		values of fx, fy, cx, cy that are optimized further. Otherwise, 
		///		(cx, cy) is initially set to the image center (image_size is used in this case), 
		///		and focal distances are computed in some least-squares fashion. 
		///	CV_CALIB_FIX_ASPECT_RATIO - the optimization procedure consider only one 
		///		of fx and fy as independent variable and keeps the aspect ratio  fx/fy 
		///		the same as it was set initially in intrinsic_matrix. 
		///		In this case the actual initial values of (fx, fy) are either taken 
		///		from the matrix (when CV_CALIB_USE_INTRINSIC_GUESS is set) or 
		///		estimated somehow (in the latter case fx, fy may be set to arbitrary values, 
		///		only their ratio is used. 
		///	CV_CALIB_FIX_PRINCIPAL_POINT - geometrical center of the image is used 
		///		as the principal point.
		///	CV_CALIB_ZERO_TANGENT_DIST - tangential distortion coefficients p1 and p2 
		///		are set to zero and stay zero
		/// </param>
		[DllImport(CV_LIBRARY,EntryPoint = "cvCalibrateCamera2",CharSet = CharSet.Ansi)] private static extern void cvCalibratecamera2(ref CxCore.CvMat object_points,	ref CxCore.CvMat image_points, ref CxCore.CvMat point_counts, CxCore.CvSize image_size, ref CxCore.CvMat intrinsic_matrix, ref CxCore.CvMat distortion_coeffs,ref CxCore.CvMat rotation_vectors, ref CxCore.CvMat translation_vectors,int flags);
		/// <summary>
		/// EntryPoint binds the native symbol cvCalibrateCamera2 even though the managed name has
		/// different casing.
		/// </summary>
		[DllImport(CV_LIBRARY,EntryPoint = "cvCalibrateCamera2",CharSet = CharSet.Ansi)] private static extern void cvCalibratecamera2(ref CxCore.CvMat object_points,	ref CxCore.CvMat image_points, ref CxCore.CvMat point_counts, CxCore.CvSize image_size, ref CxCore.CvMat intrinsic_matrix, ref CxCore.CvMat distortion_coeffs,ref CxCore.CvMat rotation_vectors, IntPtr translation_vectors,int flags);
		/// <summary>
		/// These IntPtr overloads skip the per-view vectors; pass IntPtr.Zero when only the
		/// intrinsics are needed.
		/// </summary>
		[DllImport(CV_LIBRARY,EntryPoint = "cvCalibrateCamera2",CharSet = CharSet.Ansi)] private static extern void cvCalibratecamera2(ref CxCore.CvMat object_points,	ref CxCore.CvMat image_points, ref CxCore.CvMat point_counts, CxCore.CvSize image_size, ref CxCore.CvMat intrinsic_matrix, ref CxCore.CvMat distortion_coeffs,IntPtr rotation_vectors, IntPtr translation_vectors,int flags);
		/// <summary>
		/// point_counts sums to N, so three views of 48 corners give N = 144.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvCalibrateCamera2(ref CxCore.CvMat object_points,	ref CxCore.CvMat image_points, ref CxCore.CvMat point_counts, CxCore.CvSize image_size, ref CxCore.CvMat intrinsic_matrix, ref CxCore.CvMat distortion_coeffs,ref CxCore.CvMat rotation_vectors, ref CxCore.CvMat translation_vectors,int flags);
		#endregion

		#region cvFindExtrinsicCameraParams2
		/// <summary>
		/// Finds extrinsic camera parameters for particular view.
		/// </summary>
		/// <param name="object_points">The array of object points, 3xN or Nx3, where N is the number 
		/// of points in the view. </param>
		/// <param name="image_points">The array of corresponding image points, 2xN or Nx2, where N is 
		/// the number of points in the view. </param>
		/// <param name="intrinsic_matrix">The camera matrix A[fx 0 cx; 0 fy cy; 0 0 1]. </param>
		/// <param name="distortion_coeffs">The vector of distortion coefficients, 4x1 or 1x4 
		/// [k1, k2, p1, p2]. If it is NULL, all of the distortion coefficients are set to 0. </param>
		/// <param name="rotation_vector">The output 3x1 or 1x3 rotation vector (compact representation 
		/// of the rotation matrix, see Rodrigues2). </param>
		/// <param name="translation_vector">The output 3x1 or 1x3 translation vector </param>
		[DllImport(CV_LIBRARY)] private static extern void cvFindExtrinsicCameraParams2(ref CxCore.CvMat object_points,ref CxCore.CvMat image_points,ref CxCore.CvMat intrinsic_matrix, ref CxCore.CvMat distortion_coeffs,ref CxCore.CvMat rotation_vector, ref CxCore.CvMat translation_vector);
		#endregion	
		#region cvRodrigues2
		/// <summary>
		/// Converts rotation matrix to rotation vector or vice versa.
		/// </summary>
		/// <param name="src">Input rotation vector (3x1 or 1x3 1d array) or rotation matrix (3x3).</param>
		/// <param name="dst">Output rotation matrix (3x3) or rotation vector (3x1 or 1x3 1d array), respectively. </param>
		/// <param name="jacobian">Optional output Jacobian matrix, 3x9 or 9x3, partial 
		///  derivatives of the output array components with respect to the input 
		///  array components.</param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY)] private static extern int cvRodrigues2(ref CxCore.CvMat src, ref CxCore.CvMat dst, IntPtr jacobian);
		/// <summary>
		/// The vector (0, 0, Math.PI / 2) is a 90 degree turn about z.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern int cvRodrigues2(ref CxCore.CvMat src, ref CxCore.CvMat dst, ref CxCore.CvMat jacobian);
		#endregion

		#region cvUndistort2
		/// <summary>
		/// Transforms image to compensate radial and tangential lens distortion.
		/// </summary>
		/// <param name="src">The input (distorted) image.</param>
		/// <param name="dst">The output (corrected) image.</param>
		/// <param name="intrinsic_matrix">The camera matrix A[fx 0 cx; 0 fy cy; 0 0 1]. </param>
		/// <param name="distortion_coeffs">The vector of distortion coefficients [@}k@1@ k@2@ p@1@ p@2@[ k]
		/// [@3@]]. </param>
		[DllImport(CV_LIBRARY)] private static extern void cvUndistort2(ref CxCore.IplImage src, ref CxCore.IplImage dst, ref CxCore.CvMat intrinsic_matrix, ref CxCore.CvMat distortion_coeffs);
		/// <summary>
		/// distortion_coeffs holds 4 or 5 entries.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvUndistort2(ref CxCore.CvMat src, ref CxCore.CvMat dst, ref CxCore.CvMat intrinsic_matrix, ref CxCore.CvMat distortion_coeffs);
		[DllImport(CV_LIBRARY)] private static extern void cvUndistort2(ref CxCore.CvSeq src, ref CxCore.CvSeq dst, ref CxCore.CvMat intrinsic_matrix, ref CxCore.CvMat distortion_coeffs);
		#endregion	
	
		#region cvInitUndistortMap
		/// <summary>
		/// Initializes maps for cvRemap() to correct lens distortion and optionally rectify the image.
		/// The function precalculates mapx and mapy that can be used further in cvRemap() 
		/// function in order to compensate distortion of lens or image sensor. The function also 
		/// computes the joint undistortion+rectification transformation and represents it as 
		/// two 2d maps that can be passed to cvRemap
		/// </summary>
		/// <param name="intrinsic_matrix">The camera matrix A[fx 0 cx; 0 fy cy; 0 0 1]. </param>
		/// <param name="distortion_coeffs">The vector of distortion coefficients 
		/// [k1, k2, p1, p2] or [k1, k2, p1, p2, k3]. </param>
		/// <param name="mapx">The output array of x-coordinates of the map. </param>
		/// <param name="mapy">The output array of y-coordinates of the map. </param>
		[DllImport(CV_LIBRARY)] private static extern void cvInitUndistortMap(ref CxCore.CvMat intrinsic_matrix,ref CxCore.CvMat distortion_coeffs, ref CxCore.IplImage mapx, ref CxCore.IplImage mapy);
		/// <summary>
		/// mapx and mapy are 32-bit float and the image size, ready for cvRemap.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern void cvInitUndistortMap(ref CxCore.CvMat intrinsic_matrix,ref CxCore.CvMat distortion_coeffs, ref CxCore.CvMat mapx, ref CxCore.CvMat mapy);
		[DllImport(CV_LIBRARY)] private static extern void cvInitUndistortMap(ref CxCore.CvMat intrinsic_matrix,ref CxCore.CvMat distortion_coeffs, ref CxCore.CvSeq mapx, ref CxCore.CvSeq mapy);
		#endregion	

		#region cvFindChessboardCorners
		/// <summary>
		/// Finds positions of internal corners of the chessboard.
		/// The function attempts to determine whether the input image is a view 
		/// of the chessboard pattern and locate internal chessboard corners there.  
		/// The function returns non-zero value if all of the corners have been 
		/// found and they have been placed in certain order (row by row, left 
		/// to right in every row, white area to the right edge), otherwise zero value is returned. 
		/// </summary>
		/// <param name="image">Source chessboard view; it must be 8-bit single-channel image.</param>
		/// <param name="pattern_size">Number of inner corners per chessboard row and column</param>
		/// <param name="corners">Pointer to the output array of corners  positions.</param>
		/// <param name="corner_count">Pointer to the output corner counter.</param>
		/// <param name="flags">Various operation flags:
		/// CV_CALIB_CB_ADAPTIVE_THRESH Use adaptive threshold to convert 
		/// the image to black and white, rather than a fixed threshold level 
		/// (computed from the average image brightness).
		/// 
		/// CV_CALIB_CB_NORMALIZE_IMAGE Normalize the image gamma with 
		/// cvEqualizeHist() before applying fixed or adaptive 
		/// thresholding.
		/// 
		///	CV_CALIB_CB_FILTER_QUADS Use additional criteria (like contour area, 
		/// perimeter, square4-corner shape) to filter out false 
		/// quads that are extracted at the contour retrieval stage.
		/// </param>
		[DllImport(CV_LIBRARY)] private static extern int cvFindChessboardCorners(ref CxCore.IplImage image, CxCore.CvSize pattern_size, IntPtr corners, ref int corner_count, int flags);
		#endregion

		#region cvDrawChessboardCorners
		/// <summary>
		/// Renders the detected chessboard corners.
		/// The function draws individual chessboard corners detected either 
		/// as red circles if the board was not found, or as colored corners 
		/// connected with lines if the board was found.  
		/// </summary>
		/// <param name="image">Destination image. It must be 8-bit color image</param>
		/// <param name="pattern_size">Number of inner corners per chessboard row and column</param>
		/// <param name="corners">Array of detected corners.</param>
		/// <param name="count">Number of corners.</param>
		/// <param name="pattern_was_found">Parameter indicating whether the complete board was found or not. 
		/// One may just pass the return value cvFindChessboardCorners() here.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvDrawChessboardCorners(ref CxCore.IplImage image, CxCore.CvSize pattern_size, IntPtr corners, int count, int pattern_was_found);
		#endregion
		#region POS	
		#region cvCreatePOSITObject
		/// <summary>
		/// Initializes structure containing object information - 3D coordinates of the points.
		/// The function allocates memory for the object structure and computes the object inverse  
		/// matrix. The 3D coordinates of the points should be specified in the object coordinate system, 
		/// that is, the coordinate system fixed with respect to the model. 
		/// </summary>
		/// <param name="points">Pointer to the array of points of type CvPoint3D32f</param>
		/// <param name="point_count">Number of points in array</param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY)] private static extern IntPtr cvCreatePOSITObject(ref CxCore.CvPoint3D32f points, int point_count);
		#endregion

		#region cvPOSIT
		/// <summary>
		/// Implements POSIT algorithm
		/// POSIT is the algorithm of determining the object position from a single 2d image. 
		/// </summary>
		/// <param name="posit_object">Pointer to the structure CvPOSITObject containing model information.</param>
		/// <param name="image_points">Pointer to the array of detected feature points.</param>
		/// <param name="focal_length">Focal length of the camera used.</param>
		/// <param name="criteria">Termination criteria.</param>
		/// <param name="rotation_matrix">Buffer for rotation matrix, floating-point 3x3</param>
		/// <param name="translation_vector">Vector of translations, floating-point 1x3</param>
		[DllImport(CV_LIBRARY)] private static extern void cvPOSIT(ref CvPOSITObject posit_object, ref CxCore.CvPoint2D32f image_points,	double focal_length, CxCore.CvTermCriteria criteria, float[] rotation_matrix, float[] translation_vector);
		#endregion
	
		#region cvReleasePOSITObject
		/// <summary>
		/// Deallocates POSIT object structure
		/// </summary>
		/// <param name="posit_object">Double pointer to POSIT object</param>
		[DllImport(CV_LIBRARY)] private static extern void cvReleasePOSITObject(ref IntPtr posit_object);
		#endregion	
		#endregion	

		#region cvCalcImageHomography
		/// <summary>
		/// Calculate homography matrix for tilted image plane.
		/// The function calculates 3X3 homography matrix for the plane in 3d given by normal and distance from 
		/// the origin that is mapping points on a certain tilted plane in 3d 
		/// into the points in the image by perspective transformation. 
		/// The camera intrinsic parameters are supposed to be known. 
		/// The computed homography matrix can be used further in cvWarpPerspective() 
		/// function in order to compute so called inverse perspective mapping 
		/// (virtual top view of the scene).
		/// </summary>
		/// <param name="line">The normal to the plane and the distance from the camera 
		/// center to the plane. The normal is considered as 1x3 floating-point 
		/// vector, the distance is a single floating-point number. This is 
		/// 4-dimensional vector.</param>
		/// <param name="center">The 3-dimensional point on the plane </param>
		/// <param name="intrinsic">Camera intrinsic parameters </param>
		/// <param name="homography">Output 3x3 homography matrix </param>
		[DllImport(CV_LIBRARY)] private static extern void cvCalcImageHomography(float[] line, ref CxCore.CvPoint3D32f center, float[] intrinsic, float[] homography);
		#endregion	
		#region cvFindFundamentalMat
		/// <summary>
		/// Calculates the fundamental matrix from the corresponding points in two images.
		/// The function calculates fundamental matrix using one of four methods listed above and returns 
		/// the number of fundamental matrices found (1 or 3) and 0, if no matrix is found.
		/// Every row of points1 and points2 are coordinates of the {i}-th point 
		/// (those are treated as 1xN or Nx1 2-channel matrices, CV_32FC2 or CV_64FC2 type) 
		/// in the first and in the second images correspondingly. 
		/// The fundamental matrix satisfies to the following condition: 
		/// (points2[i])t * F * points1[i] = 0
		/// </summary>
		/// <param name="points1">Array of N points from the first image. 
		/// The point coordinates should be floating-point (single or double precision)</param>
		/// <param name="points2">Array of the second image points of the same size and format as points1</param>
		/// <param name="fundamental_matrix">The output fundamental matrix or matrices. 
		/// The size should be 3x3 or 9x3 (7-point method may find multiple matrices, 
		/// each 3x3, stored as a single 9x3 matrix) 
		/// 32f or 64f (double) format. </param>
		/// <param name="method">Method for computing the fundamental matrix.</param>
		/// <param name="param1">Parameter used for RANSAC. 
		/// It is the maximum distance from point to epipolar line in pixels, 
		/// beyond which the point is considered an outlier and is not used for computing the final fundamental matrix.</param>
		/// <param name="param2">Parameter used for RANSAC. 
		/// It indicates the confidence that the point location is a feature 
		/// (i.e. not an outlier; when LMedS algorithm is used, the parameter is unused)</param>
		/// <param name="status">Optional output array of n elements; every element of the array 
		/// is set to 0 if the particular feature is rejected (i.e. is an outlier) and is set to 1 otherwise; 
		/// 8-bit char format.</param>
		/// <returns></returns>
		[DllImport(CV_LIBRARY,CharSet = CharSet.Ansi)] private static extern int cvFindFundamentalMat(ref CxCore.CvMat points1,  ref CxCore.CvMat points2, ref CxCore.CvMat fundamental_matrix,int method, double param1, double param2, IntPtr status);
		/// <summary>
		/// status by reference marks each pair 1 for an inlier and 0 for an outlier. A return of 3
		/// comes from the 7-point method with a 9 x 3 fundamental_matrix.
		/// </summary>
		[DllImport(CV_LIBRARY)] private static extern int cvFindFundamentalMat(ref CxCore.CvMat points1,  ref CxCore.CvMat points2, ref CxCore.CvMat fundamental_matrix,int method, double param1, double param2, ref CxCore.CvMat status);
		#endregion

		#region cvComputeCorrespondEpilines
		/// <summary>
		/// Computes the cooresponding epilines.
		/// The function cvComputeCorrespondEpilines for each input point 
		/// computes coefficients of the corresponding epiline ax + by + c = 0, 
		/// and puts it into 3 channel array of floats.
		/// </summary>
		/// <param name="points">The input 2xN või Nx2, or 3xN or Nx3 array, where N is the 
		/// number of points in the view. The point coordinates should be floating-point (single or double precision)</param>
		/// <param name="which_image">points belongs to the first (1) or to the second (2) image</param>
		/// <param name="fundamental_matrix">The fundamental or essential matrix</param>
		/// <param name="correspondent_lines">The output 3xN or Nx3 array of epilines, one per
		/// input point (element {i} of this array contains line for {i}th point). 
		/// Each epiline is parameterized by triplets (a<sub>i</sub>, b<sub>i</sub>, c<sub>i</sub>) as 
		/// a<sub>i</sub> x + b<sub>i</sub> y + c<sub>i</sub> = 0.</param>
		[DllImport(CV_LIBRARY)] private static extern void cvComputeCorrespondEpilines(ref CxCore.CvMat points,int which_image, ref CxCore.CvMat fundamental_matrix,	ref CxCore.CvMat correspondent_lines);
		#endregion
		#endregion
		#endregion
	}
}
