// Stands in for the windows of Microsoft Excel and Microsoft Word: what they would show when made
// visible is written to a UTF-8 text file instead, in the folder named by the environment
// variable MIVADEX_OFFICE_OUT, or else in "office-out" under the current directory.
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace Microsoft.Office.Interop
{
    internal static class ShownFiles
    {
        private static int count;

        /// <summary>Writes text as kind-yyyyMMdd-HHmmss-n.extension, n counting the files of this
        /// process, and returns the path.</summary>
        internal static string Write(string kind, string extension, string text)
        {
            string dir = Environment.GetEnvironmentVariable("MIVADEX_OFFICE_OUT");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(Environment.CurrentDirectory, "office-out");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, kind + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-"
                + Interlocked.Increment(ref count) + extension);
            File.WriteAllText(path, text, new UTF8Encoding(false));
            return path;
        }
    }
}
