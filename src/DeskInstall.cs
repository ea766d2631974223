/*
 * Unpacks a zip archive embedded in the assembly into a target folder, and builds a version label
 * from the assembly version. ApplyTo walks every entry and overwrites those whose path starts with
 * a source prefix. It keeps any other entry that already exists on disk, counting support files
 * written and kept.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace Taldeto.DeskSetup
{
    public class DeskInstall
    {
        public int WroteSupportFiles { get; private set; }
        public int KeptSupportFiles { get; private set; }

        // Add-on source is always replaced; a support file already there is kept.
        public static DeskInstall ApplyTo(string folder)
        {
            var install = new DeskInstall();
            using (var zip = new ZipArchive(typeof(DeskInstall).Assembly.GetManifestResourceStream(ProductInfo.ResourceName)))
            {
                foreach (var entry in zip.Entries)
                {
                    // Entries with an empty Name are directory entries, skipped because
                    // directories are created before each file is extracted.
                    if (entry.Name.Length == 0) continue;
                    // Prefixes are matched against the backslash form of the path.
                    string name = entry.FullName.Replace('/', '\\');
                    bool source = Array.Exists(ProductInfo.SourceCompilePrefixes, name.StartsWith);
                    string path = Path.Combine(folder, entry.FullName);
                    if (!source && File.Exists(path))
                    {
                        install.KeptSupportFiles++;
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                    if (!source) install.WroteSupportFiles++;
                }
            }
            return install;
        }

        public static string ReadVersionLabel()
        {
            return ProductInfo.VersionLabel + " " + typeof(DeskInstall).Assembly.GetName().Version.ToString(3);
        }
    }
}
