/*
 * Adds an extraction to ZipArchive that can overwrite existing files. It walks the entries: a
 * folder entry becomes a directory, and a file entry first gets its parent directory created, then
 * is written.
 */
using System.IO;
using System.IO.Compression;

namespace ValneRa
{
    static class ZipArchiveExtensions
    {
        // Unpacks every entry under the folder, overwriting existing files when asked
        public static void ExtractToDirectory(this ZipArchive zipArchive, string destinationDirectoryName, bool overwriteFiles)
        {
            foreach (ZipArchiveEntry entry in zipArchive.Entries)
            {
                string cFullPath = Path.Combine(destinationDirectoryName, entry.FullName);
                // An empty Name means the entry path ends in a separator, so there is no file data
                // to write.
                if (entry.Name == "")
                {
                    Directory.CreateDirectory(cFullPath);
                    continue;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(cFullPath));
                entry.ExtractToFile(cFullPath, overwriteFiles);
            }
        }
    }
}
