using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace HART264
{
    /// <summary>
    /// Texts of the HART response codes, read from ResponseCodes.xml in the directory of the
    /// DTM's help file (the installation root). A command-specific text wins over the common one.
    /// File format:
    ///   &lt;ResponseCodes&gt;
    ///     &lt;Common&gt;&lt;Code value="2"&gt;Invalid selection&lt;/Code&gt;...&lt;/Common&gt;
    ///     &lt;Command number="35"&gt;&lt;Code value="9"&gt;Lower range value too high&lt;/Code&gt;...&lt;/Command&gt;
    ///   &lt;/ResponseCodes&gt;
    /// </summary>
    public class ResponseCodesReader
    {
        internal const string FILE_NAME = "ResponseCodes.xml";
        private const string UNKNOWN = "Unknown response code";

        private readonly Dictionary<int, string> objCommon = new Dictionary<int, string>();
        private readonly Dictionary<long, string> objSpecific = new Dictionary<long, string>();

        public ResponseCodesReader(string helpFilePath)
        {
            string file = FindFile(helpFilePath);
            if (file == null)
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            foreach (XmlNode group in doc.DocumentElement.ChildNodes)
            {
                if (group.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                bool isCommon = group.Name == "Common";
                int command = isCommon ? 0 : int.Parse(group.Attributes["number"].Value, CultureInfo.InvariantCulture);
                foreach (XmlNode code in group.SelectNodes("Code"))
                {
                    int value = int.Parse(code.Attributes["value"].Value, CultureInfo.InvariantCulture);
                    if (isCommon)
                    {
                        objCommon[value] = code.InnerText.Trim();
                    }
                    else
                    {
                        objSpecific[Key(command, value)] = code.InnerText.Trim();
                    }
                }
            }
        }

        /// <summary>Text of responseCode as answered to command.</summary>
        public string GetDescription(int command, int responseCode)
        {
            string text;
            if (objSpecific.TryGetValue(Key(command, responseCode), out text) || objCommon.TryGetValue(responseCode, out text))
            {
                return text;
            }
            return UNKNOWN;
        }

        private static long Key(int command, int code)
        {
            return ((long)command << 16) | (uint)code;
        }

        // The file sits beside the help file; if the help path names no such directory, beside
        // this assembly (where the DTM's data is installed).
        private static string FindFile(string helpFilePath)
        {
            if (!string.IsNullOrEmpty(helpFilePath))
            {
                string dir = Path.GetDirectoryName(helpFilePath.Replace('\\', Path.DirectorySeparatorChar));
                string file = Path.Combine(dir ?? string.Empty, FILE_NAME);
                if (File.Exists(file))
                {
                    return file;
                }
            }
            string own = Path.Combine(Path.GetDirectoryName(typeof(ResponseCodesReader).Assembly.Location), FILE_NAME);
            return File.Exists(own) ? own : null;
        }
    }
}
