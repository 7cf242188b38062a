using System;
using System.IO;

namespace ArchiveLinkAPI
{
    /// <summary>
    /// The content server that repositories live on: its URI, whether requests to it are signed,
    /// and where received components are written.
    /// </summary>
    public class AlClient
    {
        public AlClient(string url)
        {
            URI = new Uri(url);
            TempDir = Path.GetTempPath();
        }

        public Uri URI { get; private set; }

        /// <summary>
        /// When true, every ArchiveLink URL is signed with the client certificate.
        /// </summary>
        public bool UseSecurity { get; set; }

        public string TempDir { get; set; }

        /// <summary>
        /// A repository of this client that is not in the configuration yet, with protocol
        /// version "0047".
        /// </summary>
        public AlRepository GetRepository(string RepositoryName)
        {
            return new AlRepository(this, RepositoryName) { ProtocolVersion = "0047" };
        }

        /// <summary>
        /// Maps a MIME type, parameters aside, to a file extension; an unknown type gives "bin".
        /// </summary>
        public string MimeToExtension(string ContentType)
        {
            string mime = (ContentType ?? "").Split(';')[0].Trim().ToLowerInvariant();
            switch (mime)
            {
                case "application/pdf":
                    return "pdf";
                case "image/tiff":
                    return "tif";
                case "image/jpeg":
                    return "jpg";
                case "text/plain":
                    return "txt";
                default:
                    return "bin";
            }
        }
    }
}
