// Stand-in for the HttpMultipartParser package, which is not served here: only the members that
// ArchiveLinkAPI calls. The parsing itself is handed on to Microsoft.AspNetCore.WebUtilities.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.WebUtilities;

namespace HttpMultipartParser
{
    /// <summary>
    /// Reads a multipart body whose boundary is taken from its first line; every part becomes a
    /// FilePart, with header names in lower case.
    /// </summary>
    public class MultipartFormDataParser
    {
        public List<FilePart> Files { get; } = new List<FilePart>();

        public MultipartFormDataParser(Stream stream)
        {
            MemoryStream data = new MemoryStream();
            stream.CopyTo(data);
            data.Position = 0;
            string firstLine = new StreamReader(data).ReadLine();
            data.Position = 0;
            // A body that is only the closing boundary ("--boundary--") has no parts.
            if (firstLine == null || !firstLine.StartsWith("--") || firstLine.Trim().EndsWith("--"))
                return;

            MultipartReader reader = new MultipartReader(firstLine.Substring(2).Trim(), data);
            MultipartSection section;
            while ((section = reader.ReadNextSectionAsync().GetAwaiter().GetResult()) != null)
            {
                MemoryStream body = new MemoryStream();
                section.Body.CopyTo(body);
                body.Position = 0;
                Files.Add(new FilePart(section.Headers.ToDictionary(h => h.Key.ToLowerInvariant(), h => h.Value.ToString()), body));
            }
        }
    }

    public class FilePart
    {
        public Dictionary<string, string> Headers { get; }

        public Stream Data { get; }

        public FilePart(Dictionary<string, string> headers, Stream data)
        {
            Headers = headers;
            Data = data;
        }
    }
}
