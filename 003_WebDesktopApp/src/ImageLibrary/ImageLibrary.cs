using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;

namespace ImageLibrary
{
    /// <summary>
    /// Turns full-colour images into 8-bit palette PNGs, which make map tiles much smaller. The
    /// palette holds the most frequent colours of the image (counted with 5 bits per channel);
    /// every pixel takes the nearest palette colour. With transparency on, pixels whose alpha is
    /// below the threshold share one fully transparent palette entry.
    /// </summary>
    public class ImageLibrary
    {
        private readonly int paletteSize;
        private readonly bool transparency;
        private readonly int alphaThreshold;

        /// <param name="colorBits">Bits per pixel less one: 7 gives 8 bits, a 256-colour palette.</param>
        /// <param name="tileSize">Size of the tiles the image is cut into afterwards; the conversion keeps the image size.</param>
        public ImageLibrary(int colorBits, CommonLibrary.ImageTileSize tileSize, bool transparency, int alphaThreshold)
        {
            paletteSize = Math.Min(256, 1 << (colorBits + 1));
            this.transparency = transparency;
            this.alphaThreshold = alphaThreshold;
        }

        public void Save8bitImage(Bitmap source, string fileName)
        {
            int width = source.Width, height = source.Height;
            int[] argb = new int[width * height];
            using (Bitmap copy = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(copy))
                {
                    g.DrawImage(source, 0, 0, width, height);
                }
                BitmapData data = copy.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), argb, y * width, width);
                }
                copy.UnlockBits(data);
            }

            // Count the opaque colours by 15-bit key and keep the most frequent ones.
            var counts = new Dictionary<int, int>();
            foreach (int c in argb)
            {
                if (transparency && (c >> 24 & 0xFF) < alphaThreshold) continue;
                int key = Key(c);
                int n;
                counts.TryGetValue(key, out n);
                counts[key] = n + 1;
            }
            int colours = transparency ? paletteSize - 1 : paletteSize;
            List<Color> palette = counts.OrderByDescending(kv => kv.Value).Take(colours)
                .Select(kv => Color.FromArgb(255, (kv.Key >> 10 & 31) << 3 | 4, (kv.Key >> 5 & 31) << 3 | 4, (kv.Key & 31) << 3 | 4)).ToList();
            int transparentIndex = palette.Count;
            if (transparency || palette.Count == 0) palette.Add(Color.FromArgb(0, 0, 0, 0));

            byte[] indexes = new byte[width * height];
            var nearest = new Dictionary<int, byte>();
            for (int i = 0; i < argb.Length; i++)
            {
                int c = argb[i];
                if (transparency && (c >> 24 & 0xFF) < alphaThreshold)
                {
                    indexes[i] = (byte)transparentIndex;
                    continue;
                }
                int key = Key(c);
                byte index;
                if (!nearest.TryGetValue(key, out index))
                {
                    index = Nearest(palette, transparentIndex, c);
                    nearest[key] = index;
                }
                indexes[i] = index;
            }

            using (Bitmap target = new Bitmap(width, height, PixelFormat.Format8bppIndexed))
            {
                ColorPalette targetPalette = target.Palette;
                for (int i = 0; i < targetPalette.Entries.Length; i++)
                {
                    targetPalette.Entries[i] = i < palette.Count ? palette[i] : Color.Black;
                }
                target.Palette = targetPalette;
                BitmapData data = target.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(indexes, y * width, IntPtr.Add(data.Scan0, y * data.Stride), width);
                }
                target.UnlockBits(data);
                target.Save(fileName, ImageFormat.Png);
            }
        }

        private static int Key(int argb)
        {
            return (argb >> 19 & 31) << 10 | (argb >> 11 & 31) << 5 | (argb >> 3 & 31);
        }

        private byte Nearest(List<Color> palette, int transparentIndex, int argb)
        {
            int r = argb >> 16 & 0xFF, g = argb >> 8 & 0xFF, b = argb & 0xFF;
            int best = 0, bestDistance = int.MaxValue;
            for (int i = 0; i < palette.Count; i++)
            {
                if (transparency && i == transparentIndex) continue;
                int dr = palette[i].R - r, dg = palette[i].G - g, db = palette[i].B - b;
                int distance = dr * dr + dg * dg + db * db;
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = i;
                }
            }
            return (byte)best;
        }
    }
}
