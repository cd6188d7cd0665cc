/*
 * Asks a remote XML feed whether a release newer than the calling assembly's version exists.
 * CheckForUpdate gets the feed address from the UI customization provider, downloads it,
 * deserializes it into History, and compares the version of the first Update against the caller's
 * version. It returns that Update only when it is strictly newer, otherwise null. Any failure is
 * caught and also yields null, including network, XML or version-parsing errors. History and
 * Update mirror the feed's elements and attributes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Xml.Serialization;
using System.IO;
using System.Text;

namespace TELREVIO.Core.Utils
{
    public class UpdateChecker
    {
        public static Update CheckForUpdate()
        {
            Update result = null;
            try
            {
                // GetCallingAssembly gives the assembly of the code that called CheckForUpdate, so
                // the comparison is against the caller's version.
                Assembly assembly = Assembly.GetCallingAssembly();
                Version currentVersion = assembly.GetName().Version;
                string url = TELREVIO.Manager.UICustomizationProvider.Provider.GetCheckUpdateURL();
                WebClient webClient = new WebClient { Encoding = Encoding.UTF8 };
                byte[] data = webClient.DownloadData(url);
                XmlSerializer xs = new XmlSerializer(typeof(History));
                MemoryStream ms = new MemoryStream(data);
                History history = (History)xs.Deserialize(ms);
                if ((history != null) && (history.Updates != null) && (history.Updates.Count > 0))
                {
                    // Only the first entry is compared; later entries in the feed are never
                    // examined.
                    Update update = history.Updates[0];
                    // A malformed version string throws here, which the catch below turns into a
                    // null result.
                    Version version = new Version(update.Version);
                    if (version > currentVersion)
                    {
                        result = update;
                    }
                }
            }
            catch ( Exception )
            {
            }
            return result;
        }
    }

    [Serializable]
    public class History
    {
        public List<Update> Updates { get; set; }
    }

    [Serializable]
    public class Update
    {
        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlAttribute("date")]
        public string Date { get; set; }

        [XmlAttribute("url")]
        public string URL { get; set; }

        [XmlArrayItem("Change")]
        public List<string> Changes { get; set; }
    }
}
