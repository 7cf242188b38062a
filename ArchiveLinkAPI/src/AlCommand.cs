using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;

namespace ArchiveLinkAPI
{
    /// <summary>
    /// Builds the ArchiveLink URLs of a repository, document and component, sends them to the
    /// content server and reads the replies into AlCommandResult.
    /// </summary>
    internal static class AlCommand
    {
        // The client certificate, shipped beside this assembly; PutCert sends it, and with
        // UseSecurity every URL is signed with its key.
        private static string CertificateFile => Path.Combine(Path.GetDirectoryName(typeof(AlCommand).Assembly.Location), "al-cert.p12");
        private static readonly char[] CertificatePassword = "al-cert".ToCharArray();

        /// <summary>
        /// e.g. "http://host/cs?info&amp;pVersion=0047&amp;contRep=A1&amp;docId=D&amp;compId=data",
        /// with accessMode, authId, expiration and secKey added when the client signs.
        /// </summary>
        internal static string Url(string command, AlRepository repository, string docId, string compId, string accessMode)
        {
            Uri uri = repository.Client.URI;
            StringBuilder url = new StringBuilder(uri.ToString());
            url.Append(string.IsNullOrEmpty(uri.Query) ? '?' : '&').Append(command);
            url.Append("&pVersion=").Append(Uri.EscapeDataString(repository.ProtocolVersion ?? "0047"));
            url.Append("&contRep=").Append(Uri.EscapeDataString(repository.Name));
            if (docId != null)
                url.Append("&docId=").Append(Uri.EscapeDataString(docId));
            if (compId != null)
                url.Append("&compId=").Append(Uri.EscapeDataString(compId));
            if (repository.Client.UseSecurity && accessMode != null)
                url.Append(Sign(repository.Name + docId + compId, accessMode));
            return url.ToString();
        }

        /// <summary>
        /// Signs contRep, docId, compId, accessMode, authId and expiration, joined, as a detached
        /// PKCS#7 signature (secKey, base64).
        /// </summary>
        private static string Sign(string parameters, string accessMode)
        {
            Pkcs12Store store = OpenCertificateStore(out string alias);
            X509Certificate certificate = store.GetCertificate(alias).Certificate;
            string authId = certificate.SubjectDN.ToString();
            string expiration = DateTime.UtcNow.AddMinutes(10).ToString("yyyyMMddHHmmss");

            CmsSignedDataGenerator generator = new CmsSignedDataGenerator();
            generator.AddSigner(store.GetKey(alias).Key, certificate, CmsSignedGenerator.DigestSha256);
            byte[] message = Encoding.UTF8.GetBytes(parameters + accessMode + authId + expiration);
            CmsSignedData signature = generator.Generate(new CmsProcessableByteArray(message), false);

            return "&accessMode=" + accessMode + "&authId=" + Uri.EscapeDataString(authId) + "&expiration=" + expiration
                + "&secKey=" + Uri.EscapeDataString(Convert.ToBase64String(signature.GetEncoded()));
        }

        private static Pkcs12Store OpenCertificateStore(out string alias)
        {
            using (FileStream input = File.OpenRead(CertificateFile))
            {
                Pkcs12Store store = new Pkcs12Store(input, CertificatePassword);
                alias = store.Aliases.Cast<string>().First(store.IsKeyEntry);
                return store;
            }
        }

        /// <summary>
        /// Sends one command, with a body when one is given. Never throws: a failure is read
        /// through setError.
        /// </summary>
        internal static AlCommandResult Send(string command, string url, string method, byte[] body, string contentType)
        {
            AlCommandResult result = new AlCommandResult(command, url);
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method;
                if (body != null)
                {
                    if (contentType != null)
                        request.ContentType = contentType;
                    request.ContentLength = body.Length;
                    using (Stream output = request.GetRequestStream())
                        output.Write(body, 0, body.Length);
                }
                response = (HttpWebResponse)request.GetResponse();
                result.setValues(response);
            }
            catch (Exception ex)
            {
                response = (ex as WebException)?.Response as HttpWebResponse;
                result.setError(ex);
            }
            // Without a kept stream nothing reads the reply, so its connection is given back now.
            if (result.ResponseStream == null)
                response?.Close();
            return result;
        }

        /// <summary>
        /// Throws with the server's X-ErrorDescription unless the reply is a 2xx.
        /// </summary>
        private static AlCommandResult Check(AlCommandResult result)
        {
            if (result.Status < 200 || result.Status > 299)
                throw new WebException(result.CommandName + " failed (" + result.Status + "): " + result.XErrorDescription);
            return result;
        }

        internal static void Create(AlComponent component)
        {
            AlDocument document = component.Document;
            string url = Url("create", document.Repository, document.ID, component.Name, "c");
            Check(Send("create", url, "PUT", File.ReadAllBytes(component.DataFile), component.ContentType));
        }

        /// <summary>
        /// The multipart reply stream, one part a component, with headers only.
        /// </summary>
        internal static Stream Info(AlDocument document)
        {
            return Check(Send("info", Url("info", document.Repository, document.ID, null, "r"), "GET", null, null)).ResponseStream ?? Stream.Null;
        }

        /// <summary>
        /// The multipart reply stream, one part a component, with its content.
        /// </summary>
        internal static Stream DocGet(AlDocument document)
        {
            return Check(Send("docGet", Url("docGet", document.Repository, document.ID, null, "r"), "GET", null, null)).ResponseStream ?? Stream.Null;
        }

        internal static void Delete(AlDocument document)
        {
            Check(Send("delete", Url("delete", document.Repository, document.ID, null, "d"), "DELETE", null, null));
        }

        /// <summary>
        /// Sends the client certificate (DER) for the repository; authId is its subject.
        /// </summary>
        internal static void PutCert(AlRepository repository)
        {
            X509Certificate certificate = OpenCertificateStore(out string alias).GetCertificate(alias).Certificate;
            string url = Url("putCert", repository, null, null, null) + "&authId=" + Uri.EscapeDataString(certificate.SubjectDN.ToString());
            Check(Send("putCert", url, "PUT", certificate.GetEncoded(), "application/x-x509-ca-cert"));
        }
    }
}
