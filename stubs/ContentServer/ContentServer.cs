// Stand-in for an ArchiveLink HTTP content server, which cannot be had here: an HttpListener on
// 127.0.0.1 that stores documents as folders of component files and answers create, info,
// docGet, get, update, delete and putCert. Errors carry X-ErrorDescription.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.X509;

namespace ContentServer
{
    /// <summary>
    /// Serves ArchiveLink-style requests from a folder tree. Main builds the server and blocks
    /// forever. Start opens the listener and asks for the first request. OnRequest asks for the
    /// next request before handing the current one to Handle, so requests can overlap. Handle takes
    /// the command from the first query item, checks the names, and keeps each document as a folder
    /// under storage/contRep/docId, with each component beside a three-line .meta file holding the
    /// content type, creation time and modification time. An HttpException becomes its own status
    /// and any other exception becomes 500. A request carrying secKey is served only after putCert
    /// has stored that repository's certificate.
    /// </summary>
    public class ContentServer
    {
        private readonly HttpListener m_Listener = new HttpListener();
        private readonly string m_Storage;

        public ContentServer(int port, string storage)
        {
            m_Storage = storage;
            Directory.CreateDirectory(storage);
            m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: ContentServer PORT STORAGE-FOLDER");
                Environment.Exit(2);
            }
            ContentServer server = new ContentServer(int.Parse(args[0]), args[1]);
            server.Start();
            Console.WriteLine("ArchiveLink content server on http://127.0.0.1:" + args[0] + "/ storing in " + Path.GetFullPath(args[1]));
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        public void Start()
        {
            m_Listener.Start();
            m_Listener.BeginGetContext(OnRequest, null);
        }

        public void Stop()
        {
            m_Listener.Close();
        }

        private void OnRequest(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = m_Listener.EndGetContext(ar);
                m_Listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception)
            {
                return;
            }
            try
            {
                Handle(context.Request, context.Response);
            }
            catch (HttpException e)
            {
                Reply(context.Response, e.GetHttpCode(), e.Message);
            }
            catch (Exception e)
            {
                Reply(context.Response, 500, e.Message);
            }
        }

        private static void Reply(HttpListenerResponse response, int status, string error)
        {
            response.StatusCode = status;
            if (error != null)
                response.Headers["X-ErrorDescription"] = error;
            response.ContentLength64 = 0;
            response.Close();
        }

        private static void Reply(HttpListenerResponse response, int status, string contentType, byte[] body)
        {
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        private void Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            string query = request.Url.Query.TrimStart('?');
            string command = query.Split('&')[0];
            NameValueCollection parameters = HttpUtility.ParseQueryString(query);
            string contRep = Required(parameters, "contRep");
            string docId = parameters["docId"];
            string compId = parameters["compId"];
            if (Path.GetFileName(contRep) != contRep || (docId != null && Path.GetFileName(docId) != docId) || (compId != null && Path.GetFileName(compId) != compId))
                throw new HttpException(400, "Invalid contRep, docId or compId");

            if (command == "putCert")
            {
                Required(parameters, "authId");
                File.WriteAllBytes(CertificateFile(contRep), ReadBody(request));
                Reply(response, 200, null);
                return;
            }
            if (parameters["secKey"] != null)
                CheckSignature(parameters, contRep, docId, compId);

            string document = Path.Combine(m_Storage, contRep, Required(parameters, "docId"));
            switch (command)
            {
                case "create":
                    if (File.Exists(Path.Combine(document, compId ?? "data")))
                        throw new HttpException(403, "Document " + docId + " already exists");
                    Store(document, compId ?? "data", request);
                    Reply(response, 201, null);
                    break;
                case "update":
                    Store(document, Required(parameters, "compId"), request);
                    Reply(response, 200, null);
                    break;
                case "info":
                case "docGet":
                    string boundary = "ALBOUNDARY" + Guid.NewGuid().ToString("N");
                    Reply(response, 200, "multipart/form-data; boundary=" + boundary, Multipart(document, compId, boundary, command == "docGet"));
                    break;
                case "get":
                    string component = Component(document, Required(parameters, "compId"));
                    Reply(response, 200, File.ReadAllLines(component + ".meta")[0], File.ReadAllBytes(component));
                    break;
                case "delete":
                    if (compId == null)
                    {
                        Component(document, null);
                        Directory.Delete(document, true);
                    }
                    else
                    {
                        string deleted = Component(document, compId);
                        File.Delete(deleted);
                        File.Delete(deleted + ".meta");
                    }
                    Reply(response, 200, null);
                    break;
                default:
                    // Only these seven commands are served; any other command, such as append or
                    // search from the ArchiveLink interface, is answered with 400.
                    throw new HttpException(400, "Unknown command " + command);
            }
        }

        private static string Required(NameValueCollection parameters, string name)
        {
            string value = parameters[name];
            if (string.IsNullOrEmpty(value))
                throw new HttpException(400, "Parameter " + name + " missing");
            return value;
        }

        private string CertificateFile(string contRep)
        {
            return Path.Combine(m_Storage, contRep + ".cer");
        }

        private static byte[] ReadBody(HttpListenerRequest request)
        {
            MemoryStream body = new MemoryStream();
            request.InputStream.CopyTo(body);
            return body.ToArray();
        }

        /// <summary>
        /// The signature must be the detached PKCS#7 signature, by the certificate that putCert
        /// stored for this repository, of contRep, docId, compId, accessMode, authId and
        /// expiration joined, and the expiration (UTC) must lie ahead.
        /// </summary>
        private void CheckSignature(NameValueCollection parameters, string contRep, string docId, string compId)
        {
            if (!File.Exists(CertificateFile(contRep)))
                throw new HttpException(401, "No certificate for repository " + contRep);
            X509Certificate certificate = new X509CertificateParser().ReadCertificate(File.ReadAllBytes(CertificateFile(contRep)));
            string expiration = Required(parameters, "expiration");
            if (string.CompareOrdinal(expiration, DateTime.UtcNow.ToString("yyyyMMddHHmmss")) < 0)
                throw new HttpException(401, "Signature expired");

            byte[] message = Encoding.UTF8.GetBytes(contRep + docId + compId + parameters["accessMode"] + parameters["authId"] + expiration);
            bool valid;
            try
            {
                CmsSignedData signature = new CmsSignedData(new CmsProcessableByteArray(message), Convert.FromBase64String(parameters["secKey"]));
                valid = signature.GetSignerInfos().GetSigners().Cast<SignerInformation>().Any(signer => signer.Verify(certificate));
            }
            catch (Exception)
            {
                valid = false;
            }
            if (!valid)
                throw new HttpException(401, "Signature check failed");
        }

        /// <summary>
        /// Writes the body as the component and its .meta file: content type, creation and
        /// modification time (UTC), the creation time kept on update.
        /// </summary>
        private static void Store(string document, string compId, HttpListenerRequest request)
        {
            Directory.CreateDirectory(document);
            string component = Path.Combine(document, compId);
            string now = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
            string[] meta = File.Exists(component + ".meta") ? File.ReadAllLines(component + ".meta") : new[] { "application/octet-stream", now, now };
            if (!string.IsNullOrEmpty(request.ContentType))
                meta[0] = request.ContentType;
            meta[2] = now;
            File.WriteAllBytes(component, ReadBody(request));
            File.WriteAllLines(component + ".meta", meta);
        }

        /// <summary>
        /// The component's file, or with no compId the document's folder; 404 when missing.
        /// </summary>
        private static string Component(string document, string compId)
        {
            string path = compId == null ? document : Path.Combine(document, compId);
            if (!(compId == null ? Directory.Exists(path) : File.Exists(path)))
                throw new HttpException(404, compId == null ? "Document not found" : "Component " + compId + " not found");
            return path;
        }

        private static byte[] Multipart(string document, string compId, string boundary, bool withContent)
        {
            Component(document, compId);
            MemoryStream reply = new MemoryStream();
            foreach (string component in Directory.GetFiles(document).Where(f => !f.EndsWith(".meta")).OrderBy(f => f))
            {
                string name = Path.GetFileName(component);
                if (compId != null && compId != name)
                    continue;
                string[] meta = File.ReadAllLines(component + ".meta");
                byte[] content = File.ReadAllBytes(component);
                StringBuilder headers = new StringBuilder("--" + boundary + "\r\n");
                headers.Append("Content-Type: " + meta[0] + "\r\n");
                headers.Append("X-compId: " + Uri.EscapeDataString(name) + "\r\n");
                headers.Append("X-Content-Length: " + content.Length + "\r\n");
                headers.Append("X-compDateC: " + meta[1].Split(' ')[0] + "\r\nX-compTimeC: " + meta[1].Split(' ')[1] + "\r\n");
                headers.Append("X-compDateM: " + meta[2].Split(' ')[0] + "\r\nX-compTimeM: " + meta[2].Split(' ')[1] + "\r\n");
                headers.Append("X-compStatus: online\r\n");
                if (withContent)
                    headers.Append("Content-Length: " + content.Length + "\r\n");
                byte[] head = Encoding.UTF8.GetBytes(headers.Append("\r\n").ToString());
                reply.Write(head, 0, head.Length);
                if (withContent)
                    reply.Write(content, 0, content.Length);
                reply.Write(new byte[] { 13, 10 }, 0, 2);
            }
            byte[] end = Encoding.UTF8.GetBytes("--" + boundary + "--\r\n");
            reply.Write(end, 0, end.Length);
            return reply.ToArray();
        }
    }
}
