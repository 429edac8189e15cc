/*
 * Bundles a source image, its defect points and a remark, and produces two outputs from them.
 * SaveBitmap writes a .bmp copy that has the defects circled by DefectMarker.
 * CreateDefectCoordinateString joins the remark with every point's coordinates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace SelriLio
{
    class DefectInfo
    {
        public Bitmap bitmap;
        public List<DefectPoint> defectList;
        public string remark;
        public DefectInfo(Bitmap Bitmap, List<DefectPoint> DefectList, string Remark)
        {
            bitmap = Bitmap;
            defectList = DefectList;
            remark = Remark;
        }

        public void SaveBitmap(string SaveBitmapName)
        {
            try
            {

                // The marked copy is disposed after saving, and ".bmp" is added here, so
                // SaveBitmapName should be given without an extension.
                using (Bitmap marked = DefectMarker.GetMarkedColorBitmap(bitmap, defectList))
                    marked.Save(SaveBitmapName + ".bmp");
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
            }
        }

        public string CreateDefectCoordinateString()
        {
            try
            {
                // With no remark, this message is returned in place of the coordinate string; no
                // exception is thrown.
                if (String.IsNullOrEmpty(remark) == true)
                {
                    return "Remark is necessary";
                }

                string coordinateString = remark;

                foreach (var defectPoint in defectList)
                {
                    // For example, remark "A" with points (3,4) and (5,6) gives "A[3,4][5,6]".
                    coordinateString += "[" + defectPoint.x + "," + defectPoint.y + "]";
                }

                return coordinateString;
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
            }
        }
    }
}
