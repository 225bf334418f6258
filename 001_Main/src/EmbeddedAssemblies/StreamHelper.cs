using System.IO;

namespace EmbeddedAssemblies
{
    internal static class StreamHelper
    {
        /// <summary>
        /// Reads the whole stream; the key is that of the embedded resources, which are stored as they are.
        /// </summary>
        public static byte[] ReadBytes(long key, Stream stream)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                // Copies from the stream's current position to its end; the caller keeps ownership
                // of the stream and must dispose it.
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}
