/*
 * Reads a whole embedded text resource whose manifest name is the assembly's simple name, a dot,
 * then the given name; for example, "Data.txt" in assembly Foo is looked up as "Foo.Data.txt". A
 * missing resource throws IOException naming the full name.
 */
using System.Reflection;
using System.Threading.Tasks;

namespace ViewModels.Utils
{
    public static class ResourcesUtils
    {
        public static async Task<string> ReadTextResourceAsync(Assembly assembly, string name)
        {
            var assemblyName = assembly.GetName().Name;
            var fileName = $"{assemblyName}.{name}";
            var stream = assembly.GetManifestResourceStream(fileName);
            if (stream == null)
            {
                throw new System.IO.IOException($"Resource '{fileName}' not found.");
            }

            // The reader is disposed once the read has finished.
            using var reader = new System.IO.StreamReader(stream);
            // StreamReader decodes the text as UTF-8 unless a byte-order mark indicates another
            // encoding.
            return await reader.ReadToEndAsync();
        }
    }
}
