/*
 * Finds defective pixels in image data that has one byte per pixel, by comparing each pixel with a
 * level taken from a small window around it. GetMergedImageData loads every file listed in a
 * DataTable through CalcImageData, which also records the last image's size in the shared static
 * fields, and averages the files byte by byte into one buffer. The defect methods walk such a
 * buffer: for each tested pixel they gather a window that includes the pixel, partly sort it with
 * SelectionSort, and average its middle values. A pixel is reported when its difference from that
 * level (Black mode) or its ratio to it (White mode) falls outside the bounds from CalcLowValue
 * and CalcHighValue. The mono checks use adjacent neighbours, while the Bayer checks step by two
 * so that every neighbour shares the tested pixel's position in a 2x2 colour mosaic.
 */
using SelriLio;
using System;
using System.Collections.Generic;
using System.Linq;

using MySql.Data.MySqlClient;
using System.IO;
using System.Windows.Interop;
using System.Windows;
using System.Windows.Threading;

using System.Windows.Ink;
using System.Windows.Media.Imaging;
using System.Data;

namespace ImageProcess
{
    /// <summary>
    /// The three static fields below are the only shared state; the defect methods take width,
    /// height and stride as parameters and do not read these fields.
    /// </summary>
    class ImageProcess
    {
        /// <summary>
        /// Width, height and stride in bytes of the image most recently decoded by CalcImageData.
        /// They are static, so every caller shares them and they are not tied to any one buffer.
        /// </summary>
        public static int m_Width;
        public static int m_Height;
        public static int m_Stride;

        public void FindDefectFromImage(string filename)
        {

        }
        public void CalcAverage(string filename)
        {

        }
        /// <summary>
        /// Returns the bytes of the BitmapImage's StreamSource, which is the source data as it was
        /// loaded, not decoded pixels like those from CalcImageData. Returns null when StreamSource
        /// is null or empty, as it is for an image created from a Uri the way CalcImageData creates
        /// one.
        /// </summary>
        public static byte[] ImageToByte(BitmapImage imageSource)
        {
            Stream stream = imageSource.StreamSource;
            Byte[] buffer = null;
            if (stream != null && stream.Length > 0)
            {
                // Disposing the BinaryReader also closes StreamSource, so the stream cannot be
                // read again after this call. Bytes are read from the stream's current position,
                // so a stream that was already partly read yields fewer than Length bytes.
                using (BinaryReader br = new BinaryReader(stream))
                {
                    buffer = br.ReadBytes((Int32)stream.Length);
                }
            }

            return buffer;
        }

        /// <summary>
        /// Tests only pixel (0,0) against the 2x2 block in the top-left corner, which includes the
        /// pixel itself, so the result holds at most one point. CalcMonoCornerAndSideDefects calls
        /// it only when SkipTop and SkipLeft are both 0. One byte per pixel is assumed, because x
        /// is used directly as a byte offset within the row.
        /// </summary>
        public static List<DefectPoint> CalcLeftTopDefect(byte[] MergedData, DEFECT_OPTION option, int stride, BlackOrWhite BlackorWhite)
        {
            try
            {
                List<DefectPoint> defectPoint = new List<DefectPoint>();

                int _x = 0;
                int _y = 0;

                List<byte> pixelValue = new List<byte>();

                // Collects (0,0), (0,1), (1,0) and (1,1). Their order does not matter because they
                // are sorted next.
                for (int x = 0; x < 2; x++)
                {
                    for (int y = 0; y < 2; y++)
                    {
                        pixelValue.Add(MergedData[x + (y * stride)]);
                    }
                }

                // SelectionSort sorts in place, but it works on the copy made by ToArray, so
                // MergedData is untouched. For four values it orders positions 1 to 3, which
                // leaves the minimum at 0, so the whole array ends up sorted.
                byte[] SortedValue = SelectionSort(pixelValue.ToArray());

                // With four values the level is the mean of the two middle ones, so one extreme
                // value, including the tested pixel, cannot pull it. Example: 10, 200, 12, 14 sort
                // to 10, 12, 14, 200 and give (12 + 14) / 2 = 13.
                double avg = (Convert.ToDouble(SortedValue[1]) + Convert.ToDouble(SortedValue[2])) / 2;
                double currentValue = MergedData[_x + (_y * stride)];

                double thresholdValue = 0;
                // Black mode measures the signed difference in grey levels and White mode the
                // ratio. With the example above and a tested value of 200, Black gives 187 and
                // White about 15.4. Any other mode value leaves 0, and the bounds of 0 that
                // CalcLowValue and CalcHighValue return for such a value never flag it.
                if (BlackorWhite == BlackOrWhite.Black)
                {
                    thresholdValue = currentValue - avg;
                }
                else if (BlackorWhite == BlackOrWhite.White)
                {
                    // If the level is 0, the double division gives Infinity for a non-zero pixel,
                    // which is above any finite high bound and gets flagged. For a zero pixel it
                    // gives NaN, which fails both comparisons and is not flagged.
                    thresholdValue = currentValue / avg;
                }

                double minBrightTolerance = 0;
                double maxBrightTolerance = 0;


                // The bounds depend only on the mode and the option, so they are the same for
                // every pixel tested in a call.
                minBrightTolerance = CalcLowValue(BlackorWhite, option);
                maxBrightTolerance = CalcHighValue(BlackorWhite, option);
                // Both bounds are exclusive, so a value exactly equal to a bound passes. Example:
                // in Black mode with offsetLow -20 and offsetHigh 20, a value of 187 is flagged
                // and a value of 20 is not.
                if (thresholdValue < minBrightTolerance || thresholdValue > maxBrightTolerance)
                {
                    DefectPoint dpoint = new DefectPoint(_x, _y);
                    defectPoint.Add(dpoint);
                }

                return defectPoint;
            }
            catch (Exception ex)
            {

                // Rethrows the exception unchanged and keeps its stack trace; every method here
                // that has a try block ends with the same catch.
                throw;
            }
        }

        /// <summary>
        /// Mirror of the top-left check for pixel (width - 1, 0), using columns width - 2 and width
        /// - 1 of the first two rows. It is called only when SkipTop and SkipRight are both 0, and
        /// the result holds at most one point.
        /// </summary>
        public static List<DefectPoint> CalcRightTopDefect(byte[] MergedData, DEFECT_OPTION option, int width, int stride, BlackOrWhite BlackorWhite)
        {
            try
            {
                List<DefectPoint> defectPoint = new List<DefectPoint>();

                int _x = width - 1;
                int _y = 0;

                List<byte> pixelValue = new List<byte>();

                // The window is the 2x2 block at the right end of rows 0 and 1, so width must be
                // at least 2.
                for (int x = width - 2; x < width; x++)
                {
                    for (int y = 0; y < 2; y++)
                    {
                        pixelValue.Add(MergedData[x + (y * stride)]);
                    }
                }

                byte[] SortedValue = SelectionSort(pixelValue.ToArray());

                double avg = (Convert.ToDouble(SortedValue[1]) + Convert.ToDouble(SortedValue[2])) / 2;
                double currentValue = MergedData[_x + (_y * stride)];

                double thresholdValue = 0;
                if (BlackorWhite == BlackOrWhite.Black)
                {
                    thresholdValue = currentValue - avg;
                }
                else if (BlackorWhite == BlackOrWhite.White)
                {
                    thresholdValue = currentValue / avg;
                }

                double minBrightTolerance = 0;
                double maxBrightTolerance = 0;
                minBrightTolerance = CalcLowValue(BlackorWhite, option);
                maxBrightTolerance = CalcHighValue(BlackorWhite, option);
                if (thresholdValue < minBrightTolerance || thresholdValue > maxBrightTolerance)
                {
                    DefectPoint dpoint = new DefectPoint(_x, _y);
                    defectPoint.Add(dpoint);
                }

                return defectPoint;
            }
            catch (Exception ex)
            {

                throw;
            }
        }


        /// <summary>
        /// Mirror of the top-left check for pixel (0, height - 1), using the first two columns of
        /// the last two rows. It is called only when SkipBottom and SkipLeft are both 0.
        /// </summary>
        public static List<DefectPoint> CalcLeftBottomDefect(byte[] MergedData, DEFECT_OPTION option, int height, int stride, BlackOrWhite BlackorWhite)
        {
            try
            {
                List<DefectPoint> defectPoint = new List<DefectPoint>();

                int _x = 0;
                int _y = height - 1;

                List<byte> pixelValue = new List<byte>();

                for (int x = 0; x < 2; x++)
                {
                    // Rows height - 2 and height - 1; with height 5 these are rows 3 and 4.
                    for (int y = height - 2; y < height; y++)
                    {
                        pixelValue.Add(MergedData[x + (y * stride)]);
                    }
                }

                byte[] SortedValue = SelectionSort(pixelValue.ToArray());

                double avg = (Convert.ToDouble(SortedValue[1]) + Convert.ToDouble(SortedValue[2])) / 2;
                double currentValue = MergedData[_x + (_y * stride)];

                double thresholdValue = 0;
                if (BlackorWhite == BlackOrWhite.Black)
                {
                    thresholdValue = currentValue - avg;
                }
                else if (BlackorWhite == BlackOrWhite.White)
                {
                    thresholdValue = currentValue / avg;
                }

                double minBrightTolerance = 0;
                double maxBrightTolerance = 0;
                minBrightTolerance = CalcLowValue(BlackorWhite, option);
                maxBrightTolerance = CalcHighValue(BlackorWhite, option);
                if (thresholdValue < minBrightTolerance || thresholdValue > maxBrightTolerance)
                {
                    DefectPoint dpoint = new DefectPoint(_x, _y);
                    defectPoint.Add(dpoint);
                }

                return defectPoint;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Checks pixel (width - 1, height - 1) against the 2x2 block in the bottom-right corner,
        /// which includes the pixel. It is called only when SkipBottom and SkipRight are both 0.
        /// </summary>
        public static List<DefectPoint> CalcRightBottomDefect(byte[] MergedData, DEFECT_OPTION option, int width, int height, int stride, BlackOrWhite BlackorWhite)
        {
            try
            {
                List<DefectPoint> defectPoint = new List<DefectPoint>();

                int _x = width - 1;
                int _y = height - 1;

                List<byte> pixelValue = new List<byte>();

                // Covers the last two columns of the last two rows; the level is again the mean of
                // positions 1 and 2 of the four sorted values.
                for (int x = width - 2; x < width; x++)
                {
                    for (int y = height - 2; y < height; y++)
                    {
                        pixelValue.Add(MergedData[x + (y * stride)]);
                    }
                }

                byte[] SortedValue = SelectionSort(pixelValue.ToArray());

                double avg = (Convert.ToDouble(SortedValue[1]) + Convert.ToDouble(SortedValue[2])) / 2;
                double currentValue = MergedData[_x + (_y * stride)];

                double thresholdValue = 0;
                if (BlackorWhite == BlackOrWhite.Black)
                {
                    thresholdValue = currentValue - avg;
                }
                else if (BlackorWhite == BlackOrWhite.White)
                {
                    thresholdValue = currentValue / avg;
                }

                double minBrightTolerance = 0;
                double maxBrightTolerance = 0;
                minBrightTolerance = CalcLowValue(BlackorWhite, option);
                maxBrightTolerance = CalcHighValue(BlackorWhite, option);
                if (thresholdValue < minBrightTolerance || thresholdValue > maxBrightTolerance)
                {
                    DefectPoint dpoint = new DefectPoint(_x, _y);
                    defectPoint.Add(dpoint);
                }

                return defectPoint;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Tests the first row one pixel at a time and leaves both corner pixels to the corner
        /// checks. Each tested pixel is compared with a 3x2 block: the pixel, its left and right
        /// neighbours, and the three pixels below them. The mono pass calls it only when SkipTop is
        /// 0, but SkipLeft and SkipRight still narrow the columns here.
        /// </summary>
        public static List<DefectPoint> CalcTopSideDefect(byte[] MergedData, DEFECT_OPTION option, int width, int stride, BlackOrWhite BlackorWhite)
        {
            try
            {
                // The window starts one column before the tested pixel, so the first unskipped
                // column SkipLeft is tested too; with no skip, column 0 is the corner's.
                int SkipLeft = Math.Max(option.SkipLeft - 1, 0);
                // SkipRight is raised to at least 1 so that the window's right column i + 2 stays
                // inside the row: the largest i is width - 2 - SkipRight, which puts i + 2 at
                // width - SkipRight. With SkipRight 3 and width 8, columns 5 to 7 are left out.
                int SkipRight;
                if (option.SkipRight <= 1)
                {
                    SkipRight = 1;
                }
                else
                {
                    SkipRight = option.SkipRight;
                }
                List<DefectPoint> defectPoint = new List<DefectPoint>();

                // The pixel tested is i+1, the middle column of the window. For example, with
                // width 8, SkipLeft 0 and SkipRight 1, i runs 0..5 and the tested x runs 1..6,
                // leaving the corner columns to the corner checks; with SkipLeft 2 it runs 2..6.
                for (int i = SkipLeft; i < width - 1 - (SkipRight); i++)
                {
                    int _x = i + 1;
                    int _y = 0;

                    List<byte> pixelValue = new List<byte>();

                    // Six values: columns i to i + 2 in rows 0 and 1.
                    for (int x = i; x < i + 3; x++)
                    {
                        for (int y = 0; y < 2; y++)
                        {
                            pixelValue.Add(MergedData[x + (y * stride)]);
                        }
                    }

                    byte[] SortedValue = SelectionSort(pixelValue.ToArray());

                    // With six values SelectionSort orders positions 2 to 5, and the level is the
                    // mean of the two middle values at positions 2 and 3. Example: 8, 9, 10, 12,
                    // 90, 11 put 10 and 11 at those positions, which gives 10.5.
                    double avg = (Convert.ToDouble(SortedValue[2]) + Convert.ToDouble(SortedValue[3])) / 2;
                    double currentValue = MergedData[_x + (_y * stride)];

                    double thresholdValue = 0;
                    if (BlackorWhite == BlackOrWhite.Black)
                    {
                        thresholdValue = currentValue - avg;
                    }
                    else if (BlackorWhite == BlackOrWhite.White)
                    {
                        thresholdValue = currentValue / avg;
                    }

                    double minBrightTolerance = 0;
                    double maxBrightTolerance = 0;
                    minBrightTolerance = CalcLowValue(BlackorWhite, option);
                    maxBrightTolerance = CalcHighValue(BlackorWhite, option);
                    if (thresholdValue < minBrightTolerance || thresholdValue > maxBrightTolerance)
                    {
                        DefectPoint dpoint = new DefectPoint(_x, _y);
                        defectPoint.Add(dpoint);
                    }
                }

                return defectPoint;


            }
            catch (Exception ex)
            {

                throw;
            }


        }
        /// <summary>
        /// Same walk as CalcTopSideDefect, but on the last row, with each window taking rows height
        /// - 2 and height - 1. The mono pass calls it only when SkipBottom is 0.
        /// </summary>
        public static List<DefectPoint> CalcBottomSideDefect(byte[] MergedData, DEFECT_OPTION option, int width, int height, int stride, BlackOrWhite BlackorWhite)
        {
            try
            {
                // As on the top side, the first unskipped column SkipLeft is tested too.
                int SkipLeft = Math.Max(option.SkipLeft - 1, 0);
                // Raised to at least 1 for the same reason as on the top side: the window's right
                // column must stay at or before width - 1.
                int SkipRight;

                if (option.SkipRight <= 1)
                {
                    SkipRight = 1;
                }
                else
                {
                    SkipRight = option.SkipRight;
                }

                List<DefectPoint> defectPoint = new List<DefectPoint>();

                // Example: width 8 with SkipLeft 3 and SkipRight 0 starts i at 2 and stops before
                // 6, so the tested x runs from 3 to 6.
                for (int i = SkipLeft; i < width - 1 - (SkipRight); i++)
                {
                    int _x = i + 1;
                    int _y = height - 1;

                    List<byte> pixelValue = new List<byte>();

                    for (int x = i; x < i + 3; x++)
                    {
                        // Rows height - 2 and height - 1, so height must be at least 2.
                        for (int y = height - 2; y < height; y++)
                        {
                            pixelValue.Add(MergedData[x + (y * stride)]);
                        }
                    }

                    byte[] SortedValue = SelectionSort(pixelValue.ToArray());

                    double avg = (Convert.ToDouble(SortedValue[2]) + Convert.ToDouble(SortedValue[3])) / 2;
                    double currentValue = MergedData[_x + (_y * stride)];

                    double thresholdValue = 0;
                    if (BlackorWhite == BlackOrWhite.Black)
                    {
                        thresholdValue = currentValue - avg;
                    }
                    else if (BlackorWhite == BlackOrWhite.White)
                    {
                        thresholdValue = currentValue / avg;
                    }

                    double minBrightTolerance = 0;
                    double maxBrightTolerance = 0;
                    minBrightTolerance = CalcLowValue(BlackorWhite, option);
                    maxBrightTolerance = CalcHighValue(BlackorWhite, option);
                    if (thresholdValue < minBrightTolerance || thresholdValue > maxBrightTolerance)
                    {
                        DefectPoint dpoint = new DefectPoint(_x, _y);
                        defectPoint.Add(dpoint);
                    }
                }

                return defectPoint;

            }
            catch (Exception ex)
            {

                throw;
            }

        }
        /// <summary>
        /// Tests column 0, without the two corner rows, against a 2x3 block: the pixel, the pixels
        /// directly above and below it, and the right neighbours of all three. The mono pass calls
        /// it only when SkipLeft is 0, and SkipTop and SkipBottom still narrow the rows.
        /// </summary>
        public static List<DefectPoint> CalcLeftSideDefect(byte[] MergedData, DEFECT_OPTION option, int width, int height, int stride, BlackOrWhite BlackorWhite)
        {
            try
            {
                // The window starts one row before the tested pixel, so the first unskipped row
                // SkipTop is tested too; with no skip, row 0 is the corner's.
                int SkipTop = Math.Max(option.SkipTop - 1, 0);
                int SkipBottom;
                // SkipBottom is raised to at least 1 so row i+2 stays inside the image.
                if (option.SkipBottom <= 1)
                {
                    SkipBottom = 1;
                }
                else
                {
                    SkipBottom = option.SkipBottom;
                }

                List<DefectPoint> defectPoint = new List<DefectPoint>();

                // The tested row is i + 1 and the window covers rows i to i + 2. Example: height 6
                // with no skips gives i from 0 to 3, so rows 1 to 4 are tested; SkipTop 2 starts i
                // at 1 and the tested rows at 2.
                for (int i = SkipTop; i < height - 1 - (SkipBottom); i++)
                {
                    int _x = 0;
                    int _y = i + 1;

                    List<byte> pixelValue = new List<byte>();

                    for (int x = 0; x < 2; x++)
                    {
                        // Values are taken column by column, three rows each. The level is the
                        // mean of positions 2 and 3 of the six sorted values, as on the top side.
                        for (int y = i; y < i + 3; y++)
                        {
                            pixelValue.Add(MergedData[x + (y * stride)]);
                        }
                    }

                    byte[] SortedValue = SelectionSort(pixelValue.ToArray());

                    double avg = (Convert.ToDouble(SortedValue[2]) + Convert.ToDouble(SortedValue[3])) / 2;
                    double currentValue = MergedData[_x + (_y * stride)];

                    double thresholdValue = 0;
                    if (BlackorWhite == BlackOrWhite.Black)
                    {
                        thresholdValue = currentValue - avg;
                    }
                    else if (BlackorWhite == BlackOrWhite.White)
                    {
                        thresholdValue = currentValue / avg;
                    }

                    double minBrightTolerance = 0;
                    double maxBrightTolerance = 0;
                    minBrightTolerance = CalcLowValue(BlackorWhite, option);
                    maxBrightTolerance = CalcHighValue(BlackorWhite, option);
                    if (thresholdValue < minBrightTolerance || thresholdValue > maxBrightTolerance)
                    {
                        DefectPoint dpoint = new DefectPoint(_x, _y);
                        defectPoint.Add(dpoint);
                    }
                }

                return defectPoint;
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        /// <summary>
        /// Tests the last column, without the corner rows, against a 2x3 block: the pixel, its
        /// upper and lower neighbours, and the left neighbours of all three. Unlike
        /// CalcLeftSideDefect, the loop variable here is the tested row itself, but the same skip
        /// values reach the same rows.
        /// </summary>
        public static List<DefectPoint> CalcRightSideDefect(byte[] MergedData, DEFECT_OPTION option, int width, int height, int stride, BlackOrWhite BlackorWhite)
        {
            try
            {
                // Raising both skips to at least 1 keeps rows i - 1 and i + 1 inside the image and
                // leaves rows 0 and height - 1 to the corner checks.
                int SkipTop;
                if (option.SkipTop <= 1)
                {
                    SkipTop = 1;
                }
                else
                {
                    SkipTop = option.SkipTop;
                }

                int SkipBottom;
                if (option.SkipBottom <= 1)
                {
                    SkipBottom = 1;
                }
                else
                {
                    SkipBottom = option.SkipBottom;
                }

                List<DefectPoint> defectPoint = new List<DefectPoint>();

                // Example: height 6 with no skips tests rows 1 to 4; with SkipBottom 2 the last
                // row tested is 3.
                for (int i = SkipTop; i < height - SkipBottom; i++)
                {
                    int _x = width - 1;
                    int _y = i;

                    List<byte> pixelValue = new List<byte>();

                    // Columns width - 2 and width - 1, rows i - 1 to i + 1.
                    for (int x = _x - 1; x < _x + 1; x++)
                    {
                        for (int y = i - 1; y < i + 2; y++)
                        {
                            pixelValue.Add(MergedData[x + (y * stride)]);
                        }
                    }

                    byte[] SortedValue = SelectionSort(pixelValue.ToArray());

                    // Mean of the two middle values of six, as on the other sides.
                    double avg = (Convert.ToDouble(SortedValue[2]) + Convert.ToDouble(SortedValue[3])) / 2;
                    double currentValue = MergedData[_x + (_y * stride)];

                    double thresholdValue = 0;
                    if (BlackorWhite == BlackOrWhite.Black)
                    {
                        thresholdValue = currentValue - avg;
                    }
                    else if (BlackorWhite == BlackOrWhite.White)
                    {
                        thresholdValue = currentValue / avg;
                    }

                    double minBrightTolerance = 0;
                    double maxBrightTolerance = 0;
                    minBrightTolerance = CalcLowValue(BlackorWhite, option);
                    maxBrightTolerance = CalcHighValue(BlackorWhite, option);
                    if (thresholdValue < minBrightTolerance || thresholdValue > maxBrightTolerance)
                    {
                        DefectPoint dpoint = new DefectPoint(_x, _y);
                        defectPoint.Add(dpoint);
                    }
                }
                return defectPoint;
            }
            catch (Exception ex)
            {

                throw;
            }
        }


        /// <summary>
        /// Treats the data as a 2x2 colour mosaic, such as a Bayer pattern. Each pixel of the
        /// top-left 2x2 block is compared only with pixels two steps away, which share its mosaic
        /// position. SkipLeft and SkipTop remove the first column or row of that block, and at 2 or
        /// more the loop is empty. The image must be at least 4 pixels wide and tall.
        /// </summary>
        public static List<DefectPoint> CalcBayerLeftTopDefect(byte[] MergedData, DEFECT_OPTION option, int stride, BlackOrWhite BlackorWhite)
        {
            try
            {
                List<DefectPoint> defectPoint = new List<DefectPoint>();

                // The tested pixels are (SkipLeft to 1, SkipTop to 1). With both skips 0 these are
                // (0,0), (0,1), (1,0) and (1,1).
                for (int _x = option.SkipLeft; _x < 2; _x++)
                {
                    for (int _y = option.SkipTop; _y < 2; _y++)
                    {
                        List<byte> pixelValue = new List<byte>();

                        // Steps of 2 pick x at _x and _x + 2 and y at _y and _y + 2, which gives
                        // four same-colour pixels including the tested one. For (1,0) they are
                        // (1,0), (1,2), (3,0) and (3,2).
                        for (int x = _x; x < 3 + _x; x = x + 2)
                        {
                            for (int y = _y; y < 3 + _y; y = y + 2)
                            {
                                pixelValue.Add(MergedData[x + (y * stride)]);
                            }
                        }

                        byte[] SortedValue = SelectionSort(pixelValue.ToArray());

                        // SelectionSort fully orders four values, so positions 1 and 2 hold the
                        // middle two.
                        double avg = (Convert.ToDouble(SortedValue[1]) + Convert.ToDouble(SortedValue[2])) / 2;
                        double currentValue = MergedData[_x + (_y * stride)];

                        double thresholdValue = 0;
                        if (BlackorWhite == BlackOrWhite.Black)
                        {
                            thresholdValue = currentValue - avg;
                        }
                        else if (BlackorWhite == BlackOrWhite.White)
                        {
                            thresholdValue = currentValue / avg;
                        }

                        double minBrightTolerance = 0;
                        double maxBrightTolerance = 0;
                        minBrightTolerance = CalcLowValue(BlackorWhite, option);
                        maxBrightTolerance = CalcHighValue(BlackorWhite, option);
                        if (thresholdValue < minBrightTolerance || thresholdValue > maxBrightTolerance)
                        {
                            DefectPoint dpoint = new DefectPoint(_x, _y);
                            defectPoint.Add(dpoint);
                        }
                    }
                }
                return defectPoint;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Bottom-left counterpart of the Bayer top-left check. It tests the first two columns of
        /// the last two rows, each against same-colour pixels two rows up and two columns to the
        /// right; SkipBottom 1 drops row height - 1.
        /// </summary>
        public static List<DefectPoint> CalcBayerLeftBottomDefect(byte[] MergedData, DEFECT_OPTION option, int height, int stride, BlackOrWhite BlackorWhite)
        {
            try
            {
                List<DefectPoint> defectPoint = new List<DefectPoint>();
                for (int _x = option.SkipLeft; _x < 2; _x++)
                {
                    // _y runs from height - 2 up to height - 1 - SkipBottom; with height 8 and no
                    // skip it takes rows 6 and 7.
                    for (int _y = height - 2; _y < height - option.SkipBottom; _y++)
                    {
                        List<byte> pixelValue = new List<byte>();

                        for (int x = _x; x < _x + 3; x = x + 2)
                        {
                            // y steps upward through the image, first _y and then _y - 2, so the
                            // window stays inside the last row. For (0,7) the window is (0,7),
                            // (0,5), (2,7) and (2,5).
                            for (int y = _y; y > _y - 3; y = y - 2)
                            {
                                pixelValue.Add(MergedData[x + (y * stride)]);
                            }
                        }

                        byte[] SortedValue = SelectionSort(pixelValue.ToArray());

                        double avg = (Convert.ToDouble(SortedValue[1]) + Convert.ToDouble(SortedValue[2])) / 2;
                        double currentValue = MergedData[_x + (_y * stride)];

                        double thresholdValue = 0;
                        if (BlackorWhite == BlackOrWhite.Black)
                        {
                            thresholdValue = currentValue - avg;
                        }
                        else if (BlackorWhite == BlackOrWhite.White)
                        {
                            thresholdValue = currentValue / avg;
                        }

                        double minBrightTolerance = 0;
                        double maxBrightTolerance = 0;
                        minBrightTolerance = CalcLowValue(BlackorWhite, option);
                        maxBrightTolerance = CalcHighValue(BlackorWhite, option);
                        if (thresholdValue < minBrightTolerance || thresholdValue > maxBrightTolerance)
                        {
                            DefectPoint dpoint = new DefectPoint(_x, _y);
                            defectPoint.Add(dpoint);
                        }
                    }
                }
                return defectPoint;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Top-right counterpart: tests the last two columns of the first two rows, with neighbours
        /// two columns to the left and two rows down.
        /// </summary>
        public static List<DefectPoint> CalcBayerRightTopDefect(byte[] MergedData, DEFECT_OPTION option, int width, int stride, BlackOrWhite BlackorWhite)
        {
            try
            {
                List<DefectPoint> defectPoint = new List<DefectPoint>();

                // With width 8 and SkipRight 0 the tested columns are 6 and 7; SkipRight 1 leaves
                // only column 6.
                for (int _x = width - 2; _x < width - option.SkipRight; _x++)
                {
                    for (int _y = option.SkipTop; _y < 2; _y++)
                    {
                        List<byte> pixelValue = new List<byte>();

                        // x steps leftward, first _x and then _x - 2, so the window stays inside
                        // the last column.
                        for (int x = _x; x > _x - 3; x = x - 2)
                        {
                            for (int y = _y; y < _y + 3; y = y + 2)
                            {
                                pixelValue.Add(MergedData[x + (y * stride)]);
                            }
                        }

                        byte[] SortedValue = SelectionSort(pixelValue.ToArray());

                        double avg = (Convert.ToDouble(SortedValue[1]) + Convert.ToDouble(SortedValue[2])) / 2;
                        double currentValue = MergedData[_x + (_y * stride)];

                        double thresholdValue = 0;
                        if (BlackorWhite == BlackOrWhite.Black)
                        {
                            thresholdValue = currentValue - avg;
                        }
                        else if (BlackorWhite == BlackOrWhite.White)
                        {
                            thresholdValue = currentValue / avg;
                        }

                        double minBrightTolerance = 0;
                        double maxBrightTolerance = 0;
                        minBrightTolerance = CalcLowValue(BlackorWhite, option);
                        maxBrightTolerance = CalcHighValue(BlackorWhite, option);
                        if (thresholdValue < minBrightTolerance || thresholdValue > maxBrightTolerance)
                        {
                            DefectPoint dpoint = new DefectPoint(_x, _y);
                            defectPoint.Add(dpoint);
                        }
                    }
                }
                return defectPoint;
            }
            catch (Exception ex)
            {

                throw;
            }

        }

        /// <summary>
        /// Bottom-right counterpart: tests the last two columns of the last two rows, with
        /// neighbours two columns to the left and two rows up.
        /// </summary>
        public static List<DefectPoint> CalcBayerRightBottomDefect(byte[] MergedData, DEFECT_OPTION option, int width, int height, int stride, BlackOrWhite BlackorWhite)
        {
            try
            {
                List<DefectPoint> defectPoint = new List<DefectPoint>();

                // Both loops start two short of the edge and stop before the skipped columns or
                // rows, so a skip of 2 or more leaves nothing to test.
                for (int _x = width - 2; _x < width - option.SkipRight; _x++)
                {
                    for (int _y = height - 2; _y < height - option.SkipBottom; _y++)
                    {
                        List<byte> pixelValue = new List<byte>();

                        // For (7,7) in an 8x8 image the window is (7,7), (7,5), (5,7) and (5,5).
                        for (int x = _x; x > _x - 3; x = x - 2)
                        {
                            for (int y = _y; y > _y - 3; y = y - 2)
                            {
                                pixelValue.Add(MergedData[x + (y * stride)]);
                            }
                        }

                        byte[] SortedValue = SelectionSort(pixelValue.ToArray());

                        double avg = (Convert.ToDouble(SortedValue[1]) + Convert.ToDouble(SortedValue[2])) / 2;
                        double currentValue = MergedData[_x + (_y * stride)];

                        double thresholdValue = 0;
                        if (BlackorWhite == BlackOrWhite.Black)
                        {
                            thresholdValue = currentValue - avg;
                        }
                        else if (BlackorWhite == BlackOrWhite.White)
                        {
                            thresholdValue = currentValue / avg;
                        }

                        double minBrightTolerance = 0;
                        double maxBrightTolerance = 0;
                        minBrightTolerance = CalcLowValue(BlackorWhite, option);
                        maxBrightTolerance = CalcHighValue(BlackorWhite, option);
                        if (thresholdValue < minBrightTolerance || thresholdValue > maxBrightTolerance)
                        {
                            DefectPoint dpoint = new DefectPoint(_x, _y);
                            defectPoint.Add(dpoint);
                        }
                    }
                }
                return defectPoint;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Tests the first two rows between the corner blocks. Each pixel is compared with
        /// same-colour pixels two columns to the left and right and two rows down, six values in
        /// all. CalcBayerCornerAndSideDefects calls it unconditionally, so SkipTop 1 narrows it to
        /// row 1 and SkipTop 2 or more empties it.
        /// </summary>
        public static List<DefectPoint> CalcBayerTopSideDefect(byte[] MergedData, DEFECT_OPTION option, int width, int stride, BlackOrWhite BlackorWhite)
        {
            try
            {
                // The left and right skips are raised to at least 2 so that window columns _x - 2
                // and _x + 2 stay inside the row. Columns 0 and 1 and the last two columns belong
                // to the Bayer corner checks.
                int SkipLeft;
                if (option.SkipLeft <= 2)
                {
                    SkipLeft = 2;
                }
                else
                {
                    SkipLeft = option.SkipLeft;
                }

                int SkipRight;
                if (option.SkipRight <= 2)
                {
                    SkipRight = 2;
                }
                else
                {
                    SkipRight = option.SkipRight;
                }

                // Used as given, because the window rows _y and _y + 2 lie at or below the tested
                // row and need no limit at the top.
                int SkipTop = option.SkipTop;

                List<DefectPoint> defectPoint = new List<DefectPoint>();

                // Example: width 10 with no skips tests columns 2 to 7; for _x 7 the window
                // columns are 5, 7 and 9.
                for (int _x = SkipLeft; _x < width - SkipRight; _x++)
                {
                    for (int _y = SkipTop; _y < 2; _y++)
                    {
                        List<byte> pixelValue = new List<byte>();

                        // x takes _x - 2, _x and _x + 2, and y takes _y and _y + 2, both in steps
                        // of 2.
                        for (int x = _x - 2; x < _x + 3; x = x + 2)
                        {
                            for (int y = _y; y < _y + 3; y = y + 2)
                            {
                                pixelValue.Add(MergedData[x + (y * stride)]);
                            }
                        }

                        byte[] SortedValue = SelectionSort(pixelValue.ToArray());

                        // The level is the mean of positions 2 and 3 of the six sorted values.
                        double avg = (Convert.ToDouble(SortedValue[2]) + Convert.ToDouble(SortedValue[3])) / 2;
                        double currentValue = MergedData[_x + (_y * stride)];

                        double thresholdValue = 0;
                        if (BlackorWhite == BlackOrWhite.Black)
                        {
                            thresholdValue = currentValue - avg;
                        }
                        else if (BlackorWhite == BlackOrWhite.White)
                        {
                            thresholdValue = currentValue / avg;
                        }

                        double minBrightTolerance = 0;
                        double maxBrightTolerance = 0;
                        minBrightTolerance = CalcLowValue(BlackorWhite, option);
                        maxBrightTolerance = CalcHighValue(BlackorWhite, option);
                        if (thresholdValue < minBrightTolerance || thresholdValue > maxBrightTolerance)
                        {
                            DefectPoint dpoint = new DefectPoint(_x, _y);
                            defectPoint.Add(dpoint);
                        }
                    }
                }

                return defectPoint;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Bottom counterpart of CalcBayerTopSideDefect: tests rows height - 2 and height - 1
        /// between the corner blocks, with neighbours two rows up.
        /// </summary>
        public static List<DefectPoint> CalcBayerBottomSideDefect(byte[] MergedData, DEFECT_OPTION option, int width, int height, int stride, BlackOrWhite BlackorWhite)
        {
            try
            {
                // Raised to at least 2 for the same reason as on the top side.
                int SkipLeft;
                if (option.SkipLeft <= 2)
                {
                    SkipLeft = 2;
                }
                else
                {
                    SkipLeft = option.SkipLeft;
                }

                int SkipRight;
                if (option.SkipRight <= 2)
                {
                    SkipRight = 2;
                }
                else
                {
                    SkipRight = option.SkipRight;
                }

                int SkipBottom = option.SkipBottom;

                List<DefectPoint> defectPoint = new List<DefectPoint>();

                for (int _x = SkipLeft; _x < width - SkipRight; _x++)
                {
                    // SkipBottom is used as given: 1 drops the last row, and 2 or more empties the
                    // pass.
                    for (int _y = height - 2; _y < height - SkipBottom; _y++)
                    {
                        List<byte> pixelValue = new List<byte>();

                        for (int x = _x - 2; x < _x + 3; x = x + 2)
                        {
                            // y takes _y and then _y - 2.
                            for (int y = _y; y > _y - 3; y = y - 2)
                            {
                                pixelValue.Add(MergedData[x + (y * stride)]);
                            }
                        }

                        byte[] SortedValue = SelectionSort(pixelValue.ToArray());

                        double avg = (Convert.ToDouble(SortedValue[2]) + Convert.ToDouble(SortedValue[3])) / 2;
                        double currentValue = MergedData[_x + (_y * stride)];

                        double thresholdValue = 0;
                        if (BlackorWhite == BlackOrWhite.Black)
                        {
                            thresholdValue = currentValue - avg;
                        }
                        else if (BlackorWhite == BlackOrWhite.White)
                        {
                            thresholdValue = currentValue / avg;
                        }

                        double minBrightTolerance = 0;
                        double maxBrightTolerance = 0;
                        minBrightTolerance = CalcLowValue(BlackorWhite, option);
                        maxBrightTolerance = CalcHighValue(BlackorWhite, option);
                        if (thresholdValue < minBrightTolerance || thresholdValue > maxBrightTolerance)
                        {
                            DefectPoint dpoint = new DefectPoint(_x, _y);
                            defectPoint.Add(dpoint);
                        }
                    }
                }

                return defectPoint;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Tests the first two columns between the corner blocks. Each pixel is compared with
        /// same-colour pixels two rows up and down and two columns to the right.
        /// </summary>
        public static List<DefectPoint> CalcBayerLeftSideDefect(byte[] MergedData, DEFECT_OPTION option, int width, int height, int stride, BlackOrWhite BlackorWhite)
        {
            try
            {
                // The top and bottom skips are raised to at least 2 so that rows _y - 2 and _y + 2
                // stay inside the image.
                int SkipTop;
                if (option.SkipTop <= 2)
                {
                    SkipTop = 2;
                }
                else
                {
                    SkipTop = option.SkipTop;
                }

                int SkipBottom;
                if (option.SkipBottom <= 2)
                {
                    SkipBottom = 2;
                }
                else
                {
                    SkipBottom = option.SkipBottom;
                }

                int SkipLeft = option.SkipLeft;

                List<DefectPoint> defectPoint = new List<DefectPoint>();

                // Example: height 8 with no skips tests rows 2 to 5; SkipLeft 1 leaves only column
                // 1, and SkipLeft 2 or more empties the pass.
                for (int _y = SkipTop; _y < height - SkipBottom; _y++)
                {
                    for (int _x = SkipLeft; _x < 2; _x++)
                    {
                        List<byte> pixelValue = new List<byte>();

                        for (int x = _x; x < _x + 3; x = x + 2)
                        {
                            // y takes _y - 2, _y and _y + 2, and x takes _x and _x + 2.
                            for (int y = _y - 2; y < _y + 3; y = y + 2)
                            {
                                pixelValue.Add(MergedData[x + (y * stride)]);
                            }
                        }

                        byte[] SortedValue = SelectionSort(pixelValue.ToArray());

                        double avg = (Convert.ToDouble(SortedValue[2]) + Convert.ToDouble(SortedValue[3])) / 2;
                        double currentValue = MergedData[_x + (_y * stride)];

                        double thresholdValue = 0;
                        if (BlackorWhite == BlackOrWhite.Black)
                        {
                            thresholdValue = currentValue - avg;
                        }
                        else if (BlackorWhite == BlackOrWhite.White)
                        {
                            thresholdValue = currentValue / avg;
                        }

                        double minBrightTolerance = 0;
                        double maxBrightTolerance = 0;
                        minBrightTolerance = CalcLowValue(BlackorWhite, option);
                        maxBrightTolerance = CalcHighValue(BlackorWhite, option);
                        if (thresholdValue < minBrightTolerance || thresholdValue > maxBrightTolerance)
                        {
                            DefectPoint dpoint = new DefectPoint(_x, _y);
                            defectPoint.Add(dpoint);
                        }
                    }
                }

                return defectPoint;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Tests the last two columns between the corner blocks. Each pixel is compared with
        /// same-colour pixels two rows up and down and two columns to the left.
        /// </summary>
        public static List<DefectPoint> CalcBayerRightSideDefect(byte[] MergedData, DEFECT_OPTION option, int width, int height, int stride, BlackOrWhite BlackorWhite)
        {
            try
            {
                int SkipTop;
                if (option.SkipTop <= 2)
                {
                    SkipTop = 2;
                }
                else
                {
                    SkipTop = option.SkipTop;
                }

                int SkipBottom;
                if (option.SkipBottom <= 2)
                {
                    SkipBottom = 2;
                }
                else
                {
                    SkipBottom = option.SkipBottom;
                }

                // Used as given: SkipRight 1 drops the last column, and 2 or more empties the
                // pass.
                int SkipRight = option.SkipRight;

                List<DefectPoint> defectPoint = new List<DefectPoint>();

                // Example: width 10 and height 8 with no skips test columns 8 and 9 in rows 2 to
                // 5.
                for (int _x = width - 2; _x < width - SkipRight; _x++)
                {
                    for (int _y = SkipTop; _y < height - SkipBottom; _y++)
                    {
                        List<byte> pixelValue = new List<byte>();

                        // x stops before _x + 1, so it takes only _x - 2 and _x. Together with y
                        // at _y - 2, _y and _y + 2 this gives six values.
                        for (int x = _x - 2; x < _x + 1; x = x + 2)
                        {
                            for (int y = _y - 2; y < _y + 3; y = y + 2)
                            {
                                pixelValue.Add(MergedData[x + (y * stride)]);
                            }
                        }

                        byte[] SortedValue = SelectionSort(pixelValue.ToArray());

                        double avg = (Convert.ToDouble(SortedValue[2]) + Convert.ToDouble(SortedValue[3])) / 2;
                        double currentValue = MergedData[_x + (_y * stride)];

                        double thresholdValue = 0;
                        if (BlackorWhite == BlackOrWhite.Black)
                        {
                            thresholdValue = currentValue - avg;
                        }
                        else if (BlackorWhite == BlackOrWhite.White)
                        {
                            thresholdValue = currentValue / avg;
                        }

                        double minBrightTolerance = 0;
                        double maxBrightTolerance = 0;
                        minBrightTolerance = CalcLowValue(BlackorWhite, option);
                        maxBrightTolerance = CalcHighValue(BlackorWhite, option);
                        if (thresholdValue < minBrightTolerance || thresholdValue > maxBrightTolerance)
                        {
                            DefectPoint dpoint = new DefectPoint(_x, _y);
                            defectPoint.Add(dpoint);
                        }
                    }
                }

                return defectPoint;
            }
            catch (Exception ex)
            {

                throw;
            }
        }


        /// <summary>
        /// Tests every interior pixel against its full 3x3 neighbourhood, which includes the pixel.
        /// Each skip is raised to at least 1 so the window never leaves the image, and the outer
        /// ring is left to CalcMonoCornerAndSideDefects. Nothing is tested unless the image is at
        /// least 3 pixels wide and tall.
        /// </summary>
        public static List<DefectPoint> CalcMonoCenterDefects(byte[] data, DEFECT_OPTION option, int width, int height, int stride, BlackOrWhite BlackorWhite)
        {
            try
            {
                List<DefectPoint> defectPoint = new List<DefectPoint>();

                int SkipLeft = option.SkipLeft;
                if (SkipLeft <= 1)
                {
                    SkipLeft = 1;
                }

                int SkipRight = option.SkipRight;
                if (SkipRight <= 1)
                {
                    SkipRight = 1;
                }
                int SkipTop = option.SkipTop;
                if (option.SkipTop <= 1)
                {
                    SkipTop = 1;
                }
                int SkipBottom = option.SkipBottom;
                if (option.SkipBottom <= 1)
                {
                    SkipBottom = 1;
                }

                // Example: width 6 and height 5 with no skips test columns 1 to 4 and rows 1 to 3;
                // SkipLeft 2 starts at column 2.
                for (int _x = SkipLeft; _x < width - SkipRight; _x++)
                {
                    for (int _y = SkipTop; _y < height - SkipBottom; _y++)
                    {
                        List<byte> pixelValue = new List<byte>();

                        // Nine values, with x from _x - 1 to _x + 1 and y from _y - 1 to _y + 1.
                        for (int x = _x - 1; x < _x + 2; x++)
                        {
                            for (int y = _y - 1; y < _y + 2; y++)
                            {
                                pixelValue.Add(data[x + (y * stride)]);
                            }
                        }

                        byte[] SortedValue = SelectionSort(pixelValue.ToArray());

                        // With nine values SelectionSort orders positions 3 to 8. The level is the
                        // mean of positions 3, 4 and 5, which are the median and one value on each
                        // side. Example: 10, 10, 11, 12, 12, 13, 14, 15, 250 give (12 + 12 + 13) /
                        // 3 = 12.33, so a centre value of 250 in Black mode yields about 237.7.
                        double avg = (Convert.ToDouble(SortedValue[3]) + Convert.ToDouble(SortedValue[4]) + Convert.ToDouble(SortedValue[5])) / 3;
                        double currentValue = data[_x + (_y * stride)];

                        double thresholdValue = 0;
                        if (BlackorWhite == BlackOrWhite.Black)
                        {
                            thresholdValue = currentValue - avg;
                        }
                        else if (BlackorWhite == BlackOrWhite.White)
                        {
                            thresholdValue = currentValue / avg;
                        }

                        double minBrightTolerance = 0;
                        double maxBrightTolerance = 0;
                        // The mode and the option do not change inside the loops, so these bounds
                        // are the same for every pixel.
                        minBrightTolerance = CalcLowValue(BlackorWhite, option);
                        maxBrightTolerance = CalcHighValue(BlackorWhite, option);
                        if (thresholdValue < minBrightTolerance || thresholdValue > maxBrightTolerance)
                        {
                            DefectPoint dpoint = new DefectPoint(_x, _y);
                            defectPoint.Add(dpoint);
                        }
                    }
                }

                return defectPoint;

            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Runs each mono corner and side check only when every edge it touches has a skip of 0,
        /// then joins the results in a fixed order: four corners, then the top, bottom, left and
        /// right sides. With all skips 0, these checks and CalcMonoCenterDefects together reach
        /// every pixel once. A non-zero skip drops that edge's corner and side checks, and
        /// CalcMonoCenterDefects then keeps that many edge columns or rows out.
        /// </summary>
        public static List<DefectPoint> CalcMonoCornerAndSideDefects(byte[] MergedData, DEFECT_OPTION option, int width, int height, int stride, BlackOrWhite BlackorWhite)
        {
            // 좌상단
            List<DefectPoint> defectPoint = new List<DefectPoint>();

            // A corner pixel is tested only when both of its edges are unskipped.
            if (option.SkipTop == 0 && option.SkipLeft == 0)
            {
                defectPoint.AddRange(CalcLeftTopDefect(MergedData, option, stride, BlackorWhite));
            }

            if (option.SkipTop == 0 && option.SkipRight == 0)
            {
                defectPoint.AddRange(CalcRightTopDefect(MergedData, option, width, stride, BlackorWhite));
            }

            if (option.SkipBottom == 0 && option.SkipLeft == 0)
            {
                defectPoint.AddRange(CalcLeftBottomDefect(MergedData, option, height, stride, BlackorWhite));
            }

            if (option.SkipBottom == 0 && option.SkipRight == 0)
            {
                defectPoint.AddRange(CalcRightBottomDefect(MergedData, option, width, height, stride, BlackorWhite));
            }

            // A side check needs only its own edge unskipped; the perpendicular skips are applied
            // inside it.
            if (option.SkipTop == 0)
            {
                defectPoint.AddRange(CalcTopSideDefect(MergedData, option, width, stride, BlackorWhite));
            }

            if (option.SkipBottom == 0)
            {
                defectPoint.AddRange(CalcBottomSideDefect(MergedData, option, width, height, stride, BlackorWhite));
            }

            if (option.SkipLeft == 0)
            {
                defectPoint.AddRange(CalcLeftSideDefect(MergedData, option, width, height, stride, BlackorWhite));
            }

            if (option.SkipRight == 0)
            {
                defectPoint.AddRange(CalcRightSideDefect(MergedData, option, width, height, stride, BlackorWhite));
            }

            // Points come in pass order, not sorted by position.
            return defectPoint;
        }

        /// <summary>
        /// Runs all eight Bayer edge checks unconditionally and joins their results; each check
        /// applies the skip options through its loop bounds. Together they cover the two outermost
        /// rows and columns, which is the band where a same-colour pixel two steps away is missing
        /// on at least one side.
        /// </summary>
        public static List<DefectPoint> CalcBayerCornerAndSideDefects(byte[] MergedData, DEFECT_OPTION option, int width, int height, int stride, BlackOrWhite BlackorWhite)
        {
            List<DefectPoint> defectPoint = new List<DefectPoint>();

            // Corners first, each over its 2x2 block.
            defectPoint.AddRange(CalcBayerLeftTopDefect(MergedData, option, stride, BlackorWhite));
            defectPoint.AddRange(CalcBayerRightTopDefect(MergedData, option, width, stride, BlackorWhite));
            defectPoint.AddRange(CalcBayerLeftBottomDefect(MergedData, option, height, stride, BlackorWhite));
            defectPoint.AddRange(CalcBayerRightBottomDefect(MergedData, option, width, height, stride, BlackorWhite));

            // Then the sides, each stopping short of the corner blocks.
            defectPoint.AddRange(CalcBayerTopSideDefect(MergedData, option, width, stride, BlackorWhite));
            defectPoint.AddRange(CalcBayerBottomSideDefect(MergedData, option, width, height, stride, BlackorWhite));
            defectPoint.AddRange(CalcBayerLeftSideDefect(MergedData, option, width, height, stride, BlackorWhite));
            defectPoint.AddRange(CalcBayerRightSideDefect(MergedData, option, width, height, stride, BlackorWhite));

            return defectPoint;
        }
        /// <summary>
        /// Builds one image from every file named in the table's FilePath column by averaging the
        /// files byte by byte. The length comes from the first image, so the other images must be
        /// at least as long. With no rows, reading the first image throws
        /// ArgumentOutOfRangeException. After the call, the static size fields describe the last
        /// file loaded.
        /// </summary>
        public static byte[] GetMergedImageData(DataTable FilePathdt)
        {
            try
            {
                List<byte[]> AryImageData = new List<byte[]>();
                List<byte> AryMergedData = new List<byte>();

                DataTable dt = FilePathdt;

                // Every file is decoded before any averaging starts, so all the images are held in
                // memory at the same time.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string strFilePath = dt.Rows[i]["FilePath"].ToString();
                    AryImageData.Add(CalcImageData(strFilePath));
                }


                // DataCnt is the byte count of the first image, which is its stride times its
                // height.
                int DataCnt = AryImageData[0].ToArray().Length;

                // A first image with no bytes ends the call with an exception instead of returning
                // an empty buffer.
                if (DataCnt == 0)
                {
                    throw new Exception("데이터가 없습니다");
                }

                for (int i = 0; i < DataCnt; i++)
                {
                    int avg = 0;

                    // Sums the byte at index i across all images. At most 255 per image, an int
                    // holds the sum for up to about 8.4 million images.
                    for (int x = 0; x < AryImageData.Count; x++)
                    {
                        avg = avg + Convert.ToInt32(AryImageData[x].GetValue(i));
                    }

                    // Integer division truncates: 100, 100 and 101 give 301 / 3 = 100. The mean
                    // never exceeds 255, so Convert.ToByte does not overflow.
                    int mean = avg / AryImageData.Count;
                    AryMergedData.Add(Convert.ToByte(mean));
                }
                // The result has the first image's length, with one averaged byte per position,
                // laid out with that image's stride.
                return AryMergedData.ToArray();
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Decodes the file at strFilePath into a tightly packed pixel array, row after row with no
        /// padding, and records its width, height and stride in the static fields.
        /// </summary>
        public static byte[] CalcImageData(string strFilePath)
        {
            try
            {
                // new Uri(string) needs an absolute path or URI; a relative path throws
                // UriFormatException.
                BitmapImage src = new BitmapImage(new Uri(strFilePath));

                int width = src.PixelWidth;
                int height = src.PixelHeight;

                // Bytes per pixel are the bit depth rounded up to whole bytes. Example: Gray8 at
                // width 640 gives 1 x 640 = 640, and Bgr24 gives 3 x 640 = 1920.
                int stride = ((src.Format.BitsPerPixel + 7) / 8) * width;

                byte[] data = new byte[stride * height];
                // Copies the whole image at that stride into data, which holds stride * height
                // bytes.
                src.CopyPixels(data, stride, 0);

                // These fields are overwritten on every call, so after several loads they describe
                // only the last image.
                m_Width = width;
                m_Height = height;
                m_Stride = stride;

                return data;
            }
            catch (Exception ex)
            {

                throw;
            }
        }


        /// <summary>
        /// Partial in-place selection sort. Each pass moves the largest remaining value to the end
        /// of the unsorted part, and the sort stops once positions Length / 2 - 1 through Length -
        /// 1 are in ascending order. That is enough for the callers, which read only middle
        /// positions. The array is changed in place and also returned.
        /// </summary>
        public static byte[] SelectionSort(byte[] Source)
        {
            try
            {

                int Length = Source.Length;
                // Example: Length 4 gives lower 1, so the passes fill positions 3, 2 and 1. Length
                // 6 fills positions 5 down to 2, and Length 9 gives lower 3 and fills 8 down to 3.
                int lower = Length / 2 - 1;

                // Each pass searches Source[0 .. i - 1] and places its maximum at i - 1.
                for (int i = Length; i > lower; --i)
                {
                    int j, k;
                    byte temp;
                    // The strict comparison keeps the first index among equal maxima; ties do not
                    // change the values placed.
                    for (k = 0, j = 1; j < i; ++j)
                        if (Source[k] < Source[j])
                            k = j;

                    // Swap; when k already equals i - 1, the value stays where it is.
                    temp = Source[k];
                    Source[k] = Source[i - 1];
                    Source[i - 1] = temp;
                }

                // Positions below lower are left in arbitrary order, but every value there is no
                // larger than any value above.
                return Source;


            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Lower bound for the defect test. It returns offsetLow in Black mode, where the test
        /// value is a grey-level difference, and gainLow in White mode, where it is a ratio. Any
        /// other mode returns 0.
        /// </summary>
        public static double CalcLowValue(BlackOrWhite BlackorWhite, DEFECT_OPTION option)
        {
            double value = 0;
            if (BlackorWhite == BlackOrWhite.Black)
            {
                value = option.offsetLow;
            }
            else if (BlackorWhite == BlackOrWhite.White)
            {
                value = option.gainLow;
            }

            return value;

        }

        /// <summary>
        /// Upper-bound counterpart of CalcLowValue: offsetHigh for Black, gainHigh for White, and 0
        /// for any other mode.
        /// </summary>
        public static double CalcHighValue(BlackOrWhite BlackorWhite, DEFECT_OPTION option)
        {
            double value = 0;
            if (BlackorWhite == BlackOrWhite.Black)
            {
                value = option.offsetHigh;
            }
            else if (BlackorWhite == BlackOrWhite.White)
            {
                value = option.gainHigh;
            }

            return value;
        }
    }
}
