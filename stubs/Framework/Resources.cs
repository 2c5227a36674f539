// Stand-in for the DTM framework's resource server (ResourceServer); the real framework cannot be
// had here. Written from the callers.
//
// Strings come from the string table "<installation root>/<file name>.txt" (by default
// "DRAVEVIO DTM 264-HART Resources.txt"): UTF-8 lines "ID=text", '#' starts a comment line, "\n"
// in a text is a line break. An unknown id comes back as itself. The English texts serve every
// culture. Icons and images are blank placeholders made in memory (the product's pictures cannot
// be had here).

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace DRAVEVIO.DTM500.Library
{
    public class ResourceServer : IResourceServer
    {
        private const string DefaultTable = "DRAVEVIO DTM 264-HART Resources";

        private static readonly Dictionary<string, Dictionary<string, string>> tables = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public ResourceServer()
        {
            Culture = CultureInfo.InvariantCulture;
        }

        /// <summary>The culture last set; the texts are the same for all.</summary>
        public CultureInfo Culture { get; private set; }

        public void SetCulture(string cultureName)
        {
            Culture = new CultureInfo(cultureName);
        }

        public void SetCulture(int lcid)
        {
            Culture = new CultureInfo(lcid);
        }

        public string GetString(string resourceName)
        {
            return GetStringFromFile(resourceName, DefaultTable);
        }

        public string GetStringFromFile(string resourceName, string fileName)
        {
            string text;
            return resourceName != null && Table(fileName).TryGetValue(resourceName.Trim(), out text) ? text : resourceName;
        }

        /// <summary>A blank 16x16 icon.</summary>
        public object GetIconFromFile(string resourceId, string fileName)
        {
            return new Icon(new MemoryStream(BlankIcon()));
        }

        /// <summary>A blank 16x16 image.</summary>
        public object GetImageFromFile(string resourceId, string fileName)
        {
            return new Bitmap(16, 16);
        }

        private static Dictionary<string, string> Table(string fileName)
        {
            Dictionary<string, string> table;
            if (tables.TryGetValue(fileName, out table))
            {
                return table;
            }
            table = new Dictionary<string, string>(StringComparer.Ordinal);
            string path = Path.Combine(Dlg.GetInstance.GetInstallationRoot, fileName + ".txt");
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                {
                    int split = line.IndexOf('=');
                    if (line.StartsWith("#", StringComparison.Ordinal) || split <= 0)
                    {
                        continue;
                    }
                    table[line.Substring(0, split).Trim()] = line.Substring(split + 1).Replace("\\n", "\n");
                }
            }
            tables[fileName] = table;
            return table;
        }

        /// <summary>An .ico file of one 16x16 32-bit image, all pixels transparent.</summary>
        private static byte[] BlankIcon()
        {
            const int size = 16;
            const int pixels = size * size * 4;
            const int mask = size * 4;
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write((short)0);
            writer.Write((short)1);
            writer.Write((short)1);
            writer.Write((byte)size);
            writer.Write((byte)size);
            writer.Write((byte)0);
            writer.Write((byte)0);
            writer.Write((short)1);
            writer.Write((short)32);
            writer.Write(40 + pixels + mask);
            writer.Write(6 + 16);
            writer.Write(40);
            writer.Write(size);
            writer.Write(size * 2);
            writer.Write((short)1);
            writer.Write((short)32);
            writer.Write(0);
            writer.Write(pixels + mask);
            writer.Write(0);
            writer.Write(0);
            writer.Write(0);
            writer.Write(0);
            writer.Write(new byte[pixels + mask]);
            writer.Flush();
            return stream.ToArray();
        }
    }
}
