using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace SelriLio
{
    class DefectMarker
    {
        /// <summary>
        /// Convert bitmap to 32bppPargb and draw circles on if defect exists.
        /// </summary>
        /// <param name="bitmap"></param>
        /// <param name="DefectList"></param>
        /// <returns default type="Bitmap">a bitmap with drawn circles if defects exists.</returns>
        public static Bitmap GetMarkedColorBitmap(Bitmap bitmap, List<DefectPoint> DefectList)
        {

            // Drawing onto a new 32bppPArgb copy leaves the caller's bitmap unchanged. It also
            // avoids indexed formats, which Graphics.FromImage rejects.
            Bitmap img = new Bitmap(bitmap.Width, bitmap.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);


            using (Graphics gr = Graphics.FromImage(img))
            {
                // The source is scaled into the full target rectangle, so the copy keeps its pixel
                // size.
                gr.DrawImage(bitmap, new Rectangle(0, 0, img.Width, img.Height));
            }

            DrawCircleOnBitmap(img, DefectList);

            return img;
        }

        /// <summary>
        /// Draws a circle with a diameter of 4 at the location of a defect in an image.
        /// </summary>
        /// <param name="bitmap"></param>
        /// <param name="DefectList"></param>
        /// <param name="diameter"></param>
        private static void DrawCircleOnBitmap(Bitmap bitmap, List<DefectPoint> DefectList, float diameter = 4.0f)
        {
            using (Pen pen = new Pen(Color.Red))
            foreach (var item in DefectList)
            {
                using (Graphics pg = Graphics.FromImage(bitmap))
                {
                    // The circle is centred on the point. With diameter 4, point (10,20) gets
                    // bounding box (8,18)-(12,22).
                    pg.DrawEllipse(pen, item.x - diameter / 2, item.y - diameter / 2, diameter, diameter);
                }
            }

        }
    }
}
