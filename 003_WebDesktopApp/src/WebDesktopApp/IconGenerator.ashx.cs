/*
 * Recolours a layer icon on request and writes it as image/png. The image named by imagepath is
 * loaded from Img/layers, pure black pixels are painted with ecolor and pure white pixels with
 * icolor. Both colours are hex strings given without the leading #. Any failure, including a
 * missing or non-numeric al parameter, is logged and no image is written.
 */
using System;
using System.Linq;
using System.Web;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace WebDesktopApp
{
    public class IconGenerator : OmniaBaseHandler
    {
        HttpContext _context;
        public override void ProcessRequest(HttpContext context)
        {
            _context = context;
            try
            {
                String strPath = _context.Server.MapPath("Img/layers/" + context.Request["imagepath"]);
                Color ecolor = ColorTranslator.FromHtml("#" + context.Request["ecolor"]), icolor = ColorTranslator.FromHtml("#" + context.Request["icolor"]);
                Image img = Image.FromFile(strPath);
                Graphics graphics = Graphics.FromImage(img);
                // Black is replaced first, so if ecolor is white those pixels are repainted with
                // icolor in the second pass. The zero alpha of the white target has no effect,
                // because ReplaceColor compares only red, green and blue.
                Bitmap newBitmap = ReplaceColor(ReplaceColor(new Bitmap(img), Color.FromArgb(0, 0, 0), ecolor), Color.FromArgb(0, 255, 255, 255), icolor);

                int add = (int.Parse(context.Request["al"]) == 1) ? 24 : 0;

                MemoryStream ms = new MemoryStream();
                newBitmap.Save(ms, ImageFormat.Png);
                byte[] b = ms.ToArray();
                context.Response.ContentType = "image/png";
                context.Response.BinaryWrite(b);
                context.Response.Flush();
                newBitmap.Dispose();
                img.Dispose();
            }
            catch (Exception e)
            {
                Logger.Error(e);

            }
        }

        /// <summary>
        /// Work on site takes precedence over alarms. The yellow warning is chosen only when every
        /// active alarm is acknowledged, and an empty string comes back when there is neither work
        /// nor an active alarm; big adds the -big suffix.
        /// </summary>
        String getIconForErrorMode(int activeWorkOnSite, int activeAlarms, int activeAcknowledgedAlarms, Boolean big)
        {
            String buffer = "";
            String extension = big ? "-big" : "";
            if (activeWorkOnSite > 0)
            {
                buffer = "Img/traffic-cone" + extension + ".png";
            }
            else if (activeAlarms > 0)
            {
                if (activeAcknowledgedAlarms > 0 && activeAcknowledgedAlarms == activeAlarms)
                {
                    buffer = "Img/warning-yellow" + extension + ".png";
                }
                else
                {
                    buffer = "Img/warning" + extension + ".png";
                }
            }
            return buffer;
        }

        /// <summary>
        /// Copies the bitmap pixel by pixel into a new one of the same size. Pixels whose RGB
        /// exactly matches get the replacement's RGB but keep their own alpha, so transparency is
        /// preserved. Near-black or near-white pixels stay unchanged.
        /// </summary>
        private static Bitmap ReplaceColor(Bitmap source,
        Color toReplace, Color replacement)
        {
            Bitmap target = new Bitmap(source.Width, source.Height);

            for (int x = 0; x < source.Width; x++)
            {
                for (int y = 0; y < source.Height; y++)
                {
                    Color currentColor = source.GetPixel(x, y);
                    if (currentColor.R == toReplace.R && currentColor.G == toReplace.G && currentColor.B == toReplace.B)
                    {
                        Color c = Color.FromArgb(currentColor.A, replacement.R, replacement.G, replacement.B);
                        target.SetPixel(x, y, c);
                    }
                    else
                    {
                        target.SetPixel(x, y, currentColor);
                    }
                }
            }
            return target;
        }

        public bool IsReusable
        {
            get { return false; }
        }
    }
}
