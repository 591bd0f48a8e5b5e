using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace WebDesktopApp
{
  /// <summary>
  /// Writes an animated GIF (GIF89a) to a stream, one frame at a time (MapClusterIconGenerator.MakeGIF).
  /// Each frame is encoded by System.Drawing as a single GIF and copied in with its own colour table
  /// and a delay. repeat below 0 writes no loop block; 0 loops for ever. The stream holds a whole GIF
  /// after each frame: the trailer is written after it and overwritten by the next frame.
  /// </summary>
  public class GifWriter : IDisposable
  {
    private readonly Stream _output;
    private readonly int _defaultFrameDelay;
    private readonly int _repeat;
    private bool _headerWritten;

    public GifWriter(Stream output, int defaultFrameDelay, int repeat)
    {
      _output = output;
      _defaultFrameDelay = defaultFrameDelay;
      _repeat = repeat;
    }

    /// <summary>delay in milliseconds; 0 takes the writer's default.</summary>
    public void WriteFrame(Image image, int delay = 0)
    {
      byte[] gif;
      using (MemoryStream ms = new MemoryStream())
      {
        image.Save(ms, ImageFormat.Gif);
        gif = ms.ToArray();
      }
      if (!_headerWritten)
      {
        WriteHeader(image.Width, image.Height);
        _headerWritten = true;
      }
      else
      {
        _output.Position -= 1;
      }

      int pos = 13;
      byte[] colorTable = null;
      if ((gif[10] & 0x80) != 0)
      {
        colorTable = new byte[3 * (1 << ((gif[10] & 7) + 1))];
        Array.Copy(gif, pos, colorTable, 0, colorTable.Length);
        pos += colorTable.Length;
      }
      while (pos < gif.Length && gif[pos] == 0x21)
        pos = SkipSubBlocks(gif, pos + 2);
      if (pos >= gif.Length || gif[pos] != 0x2C)
        throw new InvalidDataException("No image in the encoded frame.");

      int centiseconds = (delay > 0 ? delay : _defaultFrameDelay) / 10;
      _output.Write(new byte[] { 0x21, 0xF9, 0x04, 0x00, (byte)(centiseconds & 0xFF), (byte)(centiseconds >> 8), 0x00, 0x00 }, 0, 8);

      byte packed = gif[pos + 9];
      int start = pos + 10;
      if ((packed & 0x80) != 0)
      {
        colorTable = new byte[3 * (1 << ((packed & 7) + 1))];
        Array.Copy(gif, start, colorTable, 0, colorTable.Length);
        start += colorTable.Length;
      }
      _output.Write(gif, pos, 9);
      if (colorTable != null)
      {
        int bits = 0;
        while ((3 << (bits + 1)) < colorTable.Length) bits++;
        _output.WriteByte((byte)(0x80 | (packed & 0x40) | bits));
        _output.Write(colorTable, 0, colorTable.Length);
      }
      else
      {
        _output.WriteByte((byte)(packed & 0x40));
      }
      int end = SkipSubBlocks(gif, start + 1);
      _output.Write(gif, start, end - start);
      _output.WriteByte(0x3B);
    }

    public void Dispose()
    {
      _output.Flush();
    }

    private void WriteHeader(int width, int height)
    {
      byte[] header = Encoding.ASCII.GetBytes("GIF89a");
      _output.Write(header, 0, header.Length);
      _output.Write(new byte[] { (byte)(width & 0xFF), (byte)(width >> 8), (byte)(height & 0xFF), (byte)(height >> 8), 0x00, 0x00, 0x00 }, 0, 7);
      if (_repeat >= 0)
      {
        byte[] loop = Encoding.ASCII.GetBytes("NETSCAPE2.0");
        _output.Write(new byte[] { 0x21, 0xFF, 0x0B }, 0, 3);
        _output.Write(loop, 0, loop.Length);
        _output.Write(new byte[] { 0x03, 0x01, (byte)(_repeat & 0xFF), (byte)(_repeat >> 8), 0x00 }, 0, 5);
      }
    }

    /// <summary>Returns the position after the data sub-blocks that start at pos (after their 0 terminator).</summary>
    private static int SkipSubBlocks(byte[] gif, int pos)
    {
      while (pos < gif.Length && gif[pos] != 0)
        pos += gif[pos] + 1;
      return pos + 1;
    }
  }
}
