using System;

using System.Drawing ;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;

namespace Braroro.Omnia.Common.ImageMaker
{
    /// <summary>
    /// Basic twodimensional image drawing
    /// </summary>
    public class BitmapRenderer
    {
        /// <summary>
        /// Local bitmap to be rendered
        /// </summary>
        private Bitmap   bitmap  ;
        
        /// <summary>
        /// Drawing context for the bitmap
        /// </summary>
        private Graphics graphics;

        /// <summary>
        /// Initialize the renderer
        /// </summary>
        /// <param name="w">Image width in pixels</param>
        /// <param name="h">Image height in pixels</param>
        public BitmapRenderer(int w,int h)
        {
            // 24bpp RGB has no alpha channel, so the saved image is always opaque whatever colors
            // or images are drawn onto it.
            bitmap = new Bitmap( w, h, PixelFormat.Format24bppRgb);
            graphics = Graphics.FromImage(bitmap);
            graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            // Half offset puts pixel centers on half coordinates, so nearest-neighbor scaled
            // images and unsmoothed rectangles line up with whole-pixel edges.
            graphics.PixelOffsetMode   = PixelOffsetMode.Half;
            graphics.SmoothingMode     = SmoothingMode.None;
            // Text is drawn as one bit per pixel and snapped to the grid, which matches the
            // unsmoothed shapes above.
            graphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
        }

        /// <summary>
        /// Implicit renderer destructor
        /// </summary>
        ~BitmapRenderer()
        {
            bitmap  .Dispose();
            graphics.Dispose();
        }

        /// <summary>
        /// Perform a solid rectangle filling
        /// </summary>
        /// <param name="color">Rectangle filling color</param>
        /// <param name="rect">Textual area to be overwritten</param>
        public void FillRectangle( Color color, Rectangle rect )
        {
            graphics.FillRectangle( new SolidBrush(color), rect);
        }

        /// <summary>
        /// Draw a simple rectangle
        /// </summary>
        /// <param name="color">Rectangle border color</param>
        /// <param name="rect">Textual area to be overwritten</param>
        public void DrawRectangle( Color color, Rectangle rect )
        {
            graphics.DrawRectangle( new Pen(color), rect);
        }

        /// <summary>
        /// Draws an image in the current context
        /// </summary>
        /// <param name="imgpath">Path where image file is located on the local disk</param>
        /// <param name="rect">Drawing area</param>
        public void DrawImage( string imgpath, Rectangle rect )
        {
            // A missing file leaves the area unchanged instead of throwing. A file that exists but
            // is not a readable image still throws from FromFile.
            if ( File.Exists(imgpath) ){
                // Disposing the image releases the lock FromFile keeps on the file.
                using ( Image img = Image.FromFile(imgpath) )
                {
                    if ( img!=null)
                        graphics.DrawImage( img, rect);
                }
            }
        }

        /// <summary>
        /// Store the resulting drawing to the local bitmap
        /// </summary>
        /// <param name="filename">Local filename</param>
        /// <param name="format">Target bitmap format</param>
        public void SaveBitmap( string filename, ImageFormat format )
        {
            FileInfo file = new FileInfo(filename);
            // Nothing is written and no error is raised when the target directory does not exist.
            if ( file.Directory.Exists )
                 bitmap.Save(filename,format);
        }
    }
}
