// Image labels for the REST stand-ins: a real PNG (8-bit grayscale, white with a black
// frame and bars drawn from the tracking number's digits), for carriers asked for a PNG label.
using System.IO.Compression;
using System.Text;

namespace StandIns
{
    /// <summary>
    /// Builds a PNG as bytes: an 8-bit grayscale white image with a 4-pixel black frame and one
    /// black bar per text character (width 2 plus the char code mod 5, rows 40 to 159), stored
    /// unfiltered, zlib-compressed, and written as IHDR, IDAT and IEND chunks with CRC-32.
    /// </summary>
    public static class RestImages
    {
        public static byte[] Png(int width, int height, string text)
        {
            var pixels = new byte[height, width];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    pixels[y, x] = (byte)(x < 4 || y < 4 || x >= width - 4 || y >= height - 4 ? 0 : 255);
            // one bar per character of the text, its width from the character
            int left = 20;
            foreach (char c in text ?? "")
            {
                int w = 2 + c % 5;
                for (int x = left; x < Math.Min(width - 20, left + w); x++)
                    for (int y = 40; y < 160; y++)
                        pixels[y, x] = 0;
                left += w + 3;
            }

            var raw = new MemoryStream();
            for (int y = 0; y < height; y++)
            {
                raw.WriteByte(0); // filter: none
                for (int x = 0; x < width; x++) raw.WriteByte(pixels[y, x]);
            }
            var compressed = new MemoryStream();
            using (var z = new ZLibStream(compressed, CompressionLevel.Optimal, true))
                raw.WriteTo(z);

            var png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            var header = new MemoryStream();
            WriteInt(header, width);
            WriteInt(header, height);
            header.Write(new byte[] { 8, 0, 0, 0, 0 }); // 8-bit grayscale
            Chunk(png, "IHDR", header.ToArray());
            Chunk(png, "IDAT", compressed.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void WriteInt(Stream s, int v)
        {
            s.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            WriteInt(s, data.Length);
            byte[] typeBytes = Encoding.ASCII.GetBytes(type);
            s.Write(typeBytes);
            s.Write(data);
            uint crc = Crc(typeBytes.Concat(data).ToArray());
            WriteInt(s, (int)crc);
        }

        static uint Crc(byte[] bytes)
        {
            uint c = 0xFFFFFFFF;
            foreach (byte b in bytes)
            {
                c ^= b;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            }
            return c ^ 0xFFFFFFFF;
        }
    }
}
