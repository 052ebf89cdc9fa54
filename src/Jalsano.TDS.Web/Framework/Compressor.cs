/*
 * Compress wraps bytes in a GZip stream and Decompress reverses it. The page tests use these calls
 * to read the page state that the site sends back compressed.
 */
using System.IO;
using System.IO.Compression;

namespace Jalsano.Framework
{
    /// <summary>
    /// GZip compression of the page state.
    /// </summary>
    public static class Compressor
    {
        public static byte[] Compress(byte[] data)
        {
            MemoryStream output = new MemoryStream();
            using (GZipStream gzip = new GZipStream(output, CompressionMode.Compress))
            {
                gzip.Write(data, 0, data.Length);
            }
            // The array is taken after the GZip stream is disposed, because disposing writes the
            // final block and footer. MemoryStream.ToArray still works once the stream is closed.
            return output.ToArray();
        }

        public static byte[] Decompress(byte[] data)
        {
            MemoryStream output = new MemoryStream();
            using (GZipStream gzip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            {
                gzip.CopyTo(output);
            }
            return output.ToArray();
        }
    }
}
