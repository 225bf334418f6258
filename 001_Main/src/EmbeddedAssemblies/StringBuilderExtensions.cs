/*
 * Empties a StringBuilder in place, so the same instance can be reused.
 */
using System.Text;

namespace EmbeddedAssemblies
{
    internal static class StringBuilderExtensions
    {
        public static void ClearContent(this StringBuilder builder)
        {
            builder.Length = 0;
        }
    }
}
