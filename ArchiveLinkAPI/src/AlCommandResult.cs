using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace ArchiveLinkAPI
{
    public class AlCommandResult
    {
        /// <summary>
        /// Filled from every response header by setValues; Add throws if the same key is set twice,
        /// so setValues is meant to run once per result.
        /// </summary>
        private Dictionary<string, string> ResponseHeaderCollection = new Dictionary<string, string>();

        //
        // Summary:
        //     Returns the executed command
        public string CommandName { get; set; }
        public int Status { get; set; }
        public string XErrorDescription { get; set; }
        public string ResponseEncoding { get; set; }
        public string ResponseContentType { get; set; }
        public long ResponseContentLength { get; set; }
        public string CharacterSet { get; set; }
        /// <summary>
        /// Set unless the reply declares a length of 0; then it stays null and getContentString
        /// returns an empty string without reading.
        /// </summary>
        public Stream ResponseStream { get; private set; }

        public string URL { get; internal set; }

        internal AlCommandResult(string Cmd, string url)
        {
            CommandName = Cmd;
            URL = url;
        }

        public override string ToString()
        {
            return "Command:\t\t" + CommandName + "\n"
            + "URL\t\t" + URL + "\n"
            + "HttpStatus:\t\t" + Status.ToString() + "\n"
            + "XErrorDescription:\t" + XErrorDescription + "\n"
            + "ResponseEncoding:\t" + ResponseEncoding + "\n"
            + "ResponseContentType:\t" + ResponseContentType + "\n"
            + "ResponseContentLength:\t" + ResponseContentLength.ToString() + "\n"
            + "Charset:\t" + CharacterSet + "\n";
        }

        /// <summary>
        /// A null response leaves every field at its default, so Status stays 0.
        /// </summary>
        internal void setValues(System.Net.HttpWebResponse wr)
        {
            if (wr == null)
                return;

            Status = (int)wr.StatusCode;
            XErrorDescription = wr.Headers["X-ErrorDescription"];
            ResponseEncoding = wr.ContentEncoding;
            ResponseContentType = wr.ContentType;
            ResponseContentLength = wr.ContentLength;
            CharacterSet = wr.CharacterSet;

            // A length of -1 means the server sent no Content-Length (a chunked reply); its stream
            // is kept too.
            if (ResponseContentLength != 0)
            {
                ResponseStream = wr.GetResponseStream();
            }

            // save the response headers
            if (wr.Headers != null)
            {
                foreach (string key in wr.Headers.AllKeys)
                {
                    ResponseHeaderCollection.Add(key, wr.Headers[key]);
                }
            }
        }

        /// <summary>
        /// An HTTP error reply is read like a normal response; without one, the WebExceptionStatus
        /// number is stored in Status instead of an HTTP code.
        /// </summary>
        internal void setError(Exception ex)
        {
            // handle the respective exceptions according to their status codes
            if (ex is WebException)
            {
                WebException thr = (WebException)ex;

                if (thr.Response != null && thr.Response is HttpWebResponse)
                {
                    setValues((HttpWebResponse)thr.Response);
                }
                else
                {
                    Status = (int)thr.Status;
                    XErrorDescription = thr.Message;
                }
            }
            else
            {
                // Any exception that is not a WebException is reported as 408 with its message.
                Status = (int)HttpStatusCode.RequestTimeout;
                XErrorDescription = ex.Message;
            }

        }

        public string getContentString()
        {
            if (ResponseContentLength == 0)
                return string.Empty;

            // Sizes the buffer from the declared length and loops because Read may return fewer
            // bytes than asked; if the stream ends early the rest of the buffer stays zero. A reply
            // without a declared length is read to its end.
            byte[] barray;
            if (ResponseContentLength < 0)
            {
                MemoryStream content = new MemoryStream();
                ResponseStream.CopyTo(content);
                barray = content.ToArray();
            }
            else
            {
                barray = new byte[ResponseContentLength];
                int offset = 0;
                int read;
                while (offset < barray.Length && (read = ResponseStream.Read(barray, offset, barray.Length - offset)) > 0)
                    offset += read;
            }
            // Closing gives the connection back; Mono keeps it busy until then.
            ResponseStream.Close();

            // Content is decoded in the charset that its content type declares, else as UTF-8.
            if (ResponseContentType != null && ResponseContentType.IndexOf("charset=", StringComparison.OrdinalIgnoreCase) >= 0)
                return Encoding.GetEncoding(CharacterSet).GetString(barray);

            return Encoding.UTF8.GetString(barray);
        }

    }
}
