/*
 * Models one component of an archived document: a name, its metadata and, optionally, a local data
 * file holding its content. A component is made in one of two ways. It can be created by name
 * only, or built from one part of a multipart reply, whose headers fill the metadata and whose
 * content is copied to a temp file. Each ArchiveLink operation builds a URL from the owning
 * document's repository, the document ID and the component name, then passes it to AlCommand.
 * Create and update need DataFile to be set first.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ArchiveLinkAPI
{
    public sealed class AlComponent
    {

        public long ContentLength { get; private set; }

        public string Name { get; private set; }

        public string DataFile { get; set; }

        public string CreationDateUTC { get; private set; }

        public string ModificationDateUTC { get; private set; }

        public AlDocument Document { get; private set; }

        public string Status { get; private set; }

        public string ContentType { get; private set; }

        /// <summary>
        /// Creates a component known only by its name. Its metadata stays empty until something
        /// fills it.
        /// </summary>
        internal AlComponent(AlDocument AlDocument, string ComponentName)
        {
            Document = AlDocument;
            Name = ComponentName;
        }

        /// <summary>
        /// Builds the component from a parsed multipart part. The name, metadata and DataFile all
        /// come from FillHeader.
        /// </summary>
        internal AlComponent(AlDocument archiveLinkDocument, HttpMultipartParser.FilePart part)
        {
            Document = archiveLinkDocument;
            FillHeader(part);
        }

        public String ArchiveLink_updateURL()
        {
            return AlCommand.Url("update", Document.Repository, Document.ID, Name, "u");
        }

        public void Create()
        {
            Create(null);
        }

        /// <summary>
        /// Requires DataFile, else it throws IOException. The type code is trimmed and compared
        /// case-insensitively: "tif" and "fax" both give image/tiff, and "pdf" gives
        /// application/pdf. Any other code, or an empty one, leaves ContentType as it was.
        /// </summary>
        public void Create(string SapDocumentType)
        {
            // check
            if (DataFile == null)
                throw new IOException("property datafile not set for create operation");

            if (!string.IsNullOrEmpty(SapDocumentType))
            {
                if ("tif".Equals(SapDocumentType.ToLower().Trim()))
                    ContentType = "image/tiff";
                if ("fax".Equals(SapDocumentType.ToLower().Trim()))
                    ContentType = "image/tiff";
                if ("pdf".Equals(SapDocumentType.ToLower().Trim()))
                    ContentType = "application/pdf";
            }

            AlCommand.Create(this);
        }

        /// <summary>
        /// The whole data file is read into memory and sent in one PUT with the current
        /// ContentType.
        /// </summary>
        public AlCommandResult ArchiveLink_update()
        {
            // check
            if (DataFile == null)
                throw new IOException("property datafile not set for ArchiveLinkComponent.ArchiveLink_create operation");

            return AlCommand.Send("update", ArchiveLink_updateURL(), "PUT", File.ReadAllBytes(DataFile), ContentType);
        }

        public String ArchiveLink_infoURL()
        {
            return AlCommand.Url("info", Document.Repository, Document.ID, Name, "r");
        }

        public AlCommandResult ArchiveLink_info()
        {
            return ArchiveLink_info(ArchiveLink_infoURL());
        }

        public AlCommandResult ArchiveLink_info(String URL)
        {
            return AlCommand.Send("info", URL, "GET", null, null);
        }

        public String ArchiveLink_getURL()
        {
            return AlCommand.Url("get", Document.Repository, Document.ID, Name, "r");
        }

        public AlCommandResult ArchiveLink_get()
        {
            return ArchiveLink_get(ArchiveLink_getURL());
        }

        private AlCommandResult ArchiveLink_get(String URL)
        {
            return AlCommand.Send("get", URL, "GET", null, null);
        }

        public String ArchiveLink_deleteURL()
        {
            return AlCommand.Url("delete", Document.Repository, Document.ID, Name, "d");
        }
        public AlCommandResult ArchiveLink_delete()
        {
            return ArchiveLink_delete(ArchiveLink_deleteURL());
        }

        private AlCommandResult ArchiveLink_delete(String URL)
        {
            return AlCommand.Send("delete", URL, "DELETE", null, null);
        }


        /// <summary>
        /// Keeps the random name's stem and replaces its extension with one looked up from the MIME
        /// type. For example, "k3x9q2ab.z1c" keeps "k3x9q2ab" plus that extension, placed inside
        /// the client's TempDir.
        /// </summary>
        public string CreateTempFileName(string ContentType)
        {
            String tempDir = Document.Repository.Client.TempDir;
            string preRandomName = Path.GetRandomFileName();
            string ext = Document.Repository.Client.MimeToExtension(ContentType);

            string fileName = Path.GetFileNameWithoutExtension(preRandomName) + "." + ext;
            return Path.Combine(tempDir, fileName);
        }


        internal void FillHeader(HttpMultipartParser.FilePart part)
        {
            Dictionary<string, string> headers = part.Headers;
            
            if (headers == null)
                return;

            // The component name arrives URL-encoded and is decoded here.
            if (headers.ContainsKey("x-compid"))
                this.Name = System.Web.HttpUtility.UrlDecode(headers["x-compid"]);
            // long.Parse throws on a malformed value, unlike the TryParse used for content-length
            // below.
            if (headers.ContainsKey("x-content-length"))
                this.ContentLength = long.Parse(headers["x-content-length"]);
            // Date and time come as separate headers and are joined with a space. Both headers
            // must be present.
            if (headers.ContainsKey("x-compdatec") && headers.ContainsKey("x-comptimec"))
                this.CreationDateUTC = headers["x-compdatec"] + " " + headers["x-comptimec"];
            if (headers.ContainsKey("x-compdatem") && headers.ContainsKey("x-comptimem"))
                this.ModificationDateUTC = headers["x-compdatem"] + " " + headers["x-comptimem"];
            if (headers.ContainsKey("x-compstatus"))
                this.Status = headers["x-compstatus"];
            if (headers.ContainsKey("content-type"))
                this.ContentType = headers["content-type"];

            // Content-type is read above first because the temp file's extension is taken from it.
            // A missing, unparsable or zero length leaves DataFile unset and the part's stream
            // untouched.
            if (headers.ContainsKey("content-length"))
            {
                long l = 0;
                if (long.TryParse(headers["content-length"], out l))
                {
                    if (l > 0 && part.Data != null)
                    {
                        // copy it over
                        this.DataFile = CreateTempFileName(this.ContentType);
                        FileStream outStream = File.Create(this.DataFile);
                        part.Data.CopyTo(outStream);
                        outStream.Close();
                        // Both streams are closed once the content is copied, so the part's data
                        // can be read only this once.
                        part.Data.Close();
                    }
                }
            }
        }
    }
}
