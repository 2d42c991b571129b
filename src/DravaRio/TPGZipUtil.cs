/*
 * Converts strings to UTF-8 bytes and gzips them, and reverses the process; two helpers detect
 * gzip data by its first two bytes. Compression writes through SharpZipLib's GZipOutputStream,
 * while decompression reads through the framework's GZipStream. Both use the standard gzip format,
 * so output from one can be read by the other.
 */
using System.IO;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.GZip;

namespace DravaRio
{
    /// <remarks>
    /// Example Usage:
    /// 
    ///     byte[] compressed = TPGZipUtil.Compress(dataString);
    ///     File.WriteAllBytes("File_I_Wish_To_Read_From_In_Game.dat", compressed);
    ///     
    ///     byte[] data = File.ReadAllBytes("File_I_Wish_To_Read_From_In_Game.dat");
    ///     string dataString = TPGZipUtil.DecompressAndDecode(data);
    /// </remarks>
    public class TPGZipUtil
    {
        public static byte[] EncodeString(string inputString)
        {
            return System.Text.Encoding.UTF8.GetBytes(inputString);
        }

        public static string DecodeToString(byte[] data)
        {
            // Decodes the whole array as UTF-8 and throws if data is null.
            return System.Text.Encoding.UTF8.GetString(data, 0, data.Length);
        }

        public static byte[] Compress(string source)
        {
            return Compress(EncodeString(source));
        }

        public static byte[] Compress(byte[] data)
        {
            using (MemoryStream mstrDest = new MemoryStream())
            {
                using (GZipOutputStream gzipOut = new GZipOutputStream(mstrDest))
                {
                    gzipOut.Write(data, 0, data.Length);
                    // Close finishes the gzip stream and writes its trailer before the bytes are
                    // read. ToArray still works after the memory stream is closed along with it.
                    gzipOut.Close();
                    return mstrDest.ToArray();
                }
            }
        }

        public static string DecompressAndDecode(byte[] data)
        {
            return DecodeToString(Decompress(data));
        }

        public static byte[] Decompress(byte[] data)
        {
            using (MemoryStream msData = new MemoryStream(data))
            {
                using (GZipStream gzip = new GZipStream(msData, CompressionMode.Decompress))
                {
                    using (MemoryStream msDest = new MemoryStream())
                    {
                        CopyTo(gzip, msDest);

                        // DO NOT USE msDest.GetBuffer() since it can contain 
                        // many more trailing zero bytes, which then breaks the 
                        // JSON dictionary builder (not a problem with non-IL2CPP
                        // since JsonFx probably just ignores 0 bytes)

                        return msDest.ToArray();
                    }
                }
            }
        }

        private static void CopyTo(Stream src, Stream dest)
        {
            // Copies in 4096-byte chunks until Read returns 0, which marks the end of the
            // decompressed stream.
            byte[] bytes = new byte[4096];

            int cnt;

            while((cnt = src.Read(bytes, 0, bytes.Length)) != 0)
            {
                dest.Write(bytes, 0, cnt);
            }
        }

        public static bool BufferIsGZipped(byte[] buffer)
        {
            // 31 and 139 (0x1F, 0x8B) are the gzip header's magic bytes. A buffer shorter than two
            // bytes throws IndexOutOfRangeException here.
            if(buffer[0] == 31 && buffer[1] == 139)
                return true;
            
            return false;
        }

        public static bool FileIsGZipped(string filePath)
        {
            using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                var buffer = new byte[2];
                // Read may return fewer than two bytes. For an empty or one-byte file, the
                // unfilled slots stay 0, so the check returns false.
                fs.Read(buffer, 0, buffer.Length);

                return BufferIsGZipped(buffer);
            }
        }
    }
}
