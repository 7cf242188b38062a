/*
 * Tests of the ArchiveLink client API against a content server started on a loopback port, with a
 * fresh server, store folder and configuration file for each test. They cover the repository
 * configuration round trip, creating, reading, updating and deleting documents and components,
 * sending the certificate, signed requests, and reading a document ID from a query. The
 * configuration path lives in a process-wide environment variable, so test parallelization is
 * disabled for the assembly.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ArchiveLinkAPI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A content server stand-in on a free port and a configuration file with repository A1 on it,
    /// new for each test.
    /// </summary>
    public class ContentServerFixture : IDisposable
    {
        /// <summary>
        /// A new GUID per fixture keeps each test's store and configuration apart from every other
        /// test's.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "al-tests-" + Guid.NewGuid().ToString("N"));
        public readonly string Url;
        readonly ContentServer.ContentServer m_Server;

        public ContentServerFixture()
        {
            // Binding port 0 makes the system pick a free port. The probe reads that port and
            // releases it so the server can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The server keeps its files under Folder/store. Store() resolves paths there, such as
            // "A1/<docId>/data".
            m_Server = new ContentServer.ContentServer(port, Path.Combine(Folder, "store"));
            m_Server.Start();
            Url = "http://127.0.0.1:" + port + "/ContentServer";
            // Set before the first configuration call so that repository A1 is written to this
            // fixture's own file.
            Environment.SetEnvironmentVariable("ARCHIVELINK_CONFIG", Path.Combine(Folder, "al.config"));
            // Registers A1, which every test then looks up with getConfiguredRepository("A1").
            new AlClient(Url).GetRepository("A1").AddToConfiguration();
        }

        public string Store(string path) => Path.Combine(Folder, "store", path);

        public string NewFile(string name, string text)
        {
            string file = Path.Combine(Folder, name);
            File.WriteAllText(file, text);
            return file;
        }

        /// <summary>
        /// Creates a document of one component "data" in A1, as the example's create does.
        /// </summary>
        public AlDocument Create(string text, string type = "pdf")
        {
            // GetDocument() with no argument gives a document with a new ID of 32 upper-case hex
            // digits, as the query test asserts.
            AlDocument document = AlRepository.getConfiguredRepository("A1").GetDocument();
            AlComponent component = document.GetComponent();
            // The local file is named <docId>.<type>. The type is also passed to Create, and the
            // server records the matching content type in data.meta.
            component.DataFile = NewFile(document.ID + "." + type, text);
            component.Create(type);
            return document;
        }

        public void Dispose()
        {
            m_Server.Stop();
        }
    }

    /// <summary>
    /// xUnit creates a new instance of this class for each test, so the field initializer starts a
    /// new server and Dispose stops it.
    /// </summary>
    public class ArchiveLinkApiTests : IDisposable
    {
        readonly ContentServerFixture cs = new ContentServerFixture();

        public void Dispose() => cs.Dispose();

        [Fact]
        public void RepositoryConfigurationIsListedUpdatedAndDeleted()
        {
            new AlClient(cs.Url).GetRepository("B2").AddToConfiguration();
            // Repositories are listed in the order they were added.
            Assert.Equal(new[] { "A1", "B2" }, AlRepository.getConfiguredRepositories().Select(r => r.Name));

            // The lookup uses lower-case "b2" and still finds B2, so name matching ignores case.
            AlRepository b2 = AlRepository.getConfiguredRepository("b2");
            Assert.Equal("0047", b2.ProtocolVersion);
            Assert.False(b2.Client.UseSecurity);
            b2.Client.UseSecurity = true;
            b2.BarcodeProfile = "BC";
            // Changes are kept only through UpdateConfiguration; reloading B2 shows that they were
            // persisted.
            b2.UpdateConfiguration();
            b2 = AlRepository.getConfiguredRepository("B2");
            Assert.True(b2.Client.UseSecurity);
            Assert.Equal("BC", b2.BarcodeProfile);

            b2.DeleteFromConfiguration();
            Assert.Null(AlRepository.getConfiguredRepository("B2"));
            // A1 is still configured, so adding it a second time throws instead of overwriting it.
            Assert.Throws<System.Configuration.ConfigurationErrorsException>(() => new AlClient(cs.Url).GetRepository("A1").AddToConfiguration());
        }

        [Fact]
        public void CreateStoresTheFileWithItsType()
        {
            AlDocument document = cs.Create("%PDF-1.4 one");
            Assert.Equal("%PDF-1.4 one", File.ReadAllText(cs.Store("A1/" + document.ID + "/data")));
            Assert.StartsWith("application/pdf", File.ReadAllLines(cs.Store("A1/" + document.ID + "/data.meta"))[0]);

            AlComponent twice = AlRepository.getConfiguredRepository("A1").GetDocument(document.ID).GetComponent();
            twice.DataFile = cs.NewFile("again", "x");
            // Create on a document whose "data" component already exists fails with the server's
            // error text in a WebException.
            Assert.Contains("already exists", Assert.Throws<WebException>(() => twice.Create()).Message);
        }

        [Fact]
        public void CreateWithoutDataFileIsRefused()
        {
            AlComponent component = AlRepository.getConfiguredRepository("A1").GetDocument().GetComponent();
            Assert.Equal("property datafile not set for create operation", Assert.Throws<IOException>(() => component.Create("pdf")).Message);
        }

        [Fact]
        public void InfoReadsTheComponentHeaders()
        {
            // "II*\0 tiff" is nine characters, with \0 as one character; that is where the
            // expected ContentLength of 9 comes from.
            AlDocument document = AlRepository.getConfiguredRepository("A1").GetDocument(cs.Create("II*\0 tiff", "tif").ID);
            // More reads than the two connections a process keeps to one server.
            for (int read = 0; read < 3; ++read)
                document.Info();
            AlComponent data = Assert.Single(document.Components);
            Assert.Equal("data", data.Name);
            Assert.Equal("image/tiff", data.ContentType);
            Assert.Equal(9, data.ContentLength);
            Assert.Equal("online", data.Status);
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$", data.CreationDateUTC);
            Assert.NotNull(data.ModificationDateUTC);
            // Info reads headers only and downloads nothing, so DataFile stays null.
            Assert.Null(data.DataFile);
        }

        [Fact]
        public void DocGetWritesEachComponentToATempFile()
        {
            AlDocument document = AlRepository.getConfiguredRepository("A1").GetDocument(cs.Create("%PDF-1.4 two").ID);
            document.DocGet();
            AlComponent data = Assert.Single(document.Components);
            // DocGet names each temp file by its content type; the PDF component gets ".pdf".
            Assert.EndsWith(".pdf", data.DataFile);
            Assert.Equal("%PDF-1.4 two", File.ReadAllText(data.DataFile));
        }

        [Fact]
        public void DeletedDocumentIsGone()
        {
            AlDocument document = cs.Create("gone");
            document.Delete();
            Assert.False(Directory.Exists(cs.Store("A1/" + document.ID)));
            // After deletion the document's folder is gone, and Info raises a WebException that
            // carries the server's "Document not found" text.
            Assert.Contains("Document not found", Assert.Throws<WebException>(() => document.Info()).Message);
        }

        [Fact]
        public void ComponentCommandsReturnTheirResults()
        {
            AlDocument document = cs.Create("first");
            AlComponent data = AlRepository.getConfiguredRepository("A1").GetDocument(document.ID).GetComponent("data");

            data.DataFile = cs.NewFile("v2.txt", "second");
            // update replaces the stored content with the new DataFile, which the following get
            // reads back as "second".
            Assert.Equal(200, data.ArchiveLink_update().Status);
            AlCommandResult get = data.ArchiveLink_get();
            Assert.Equal("second", get.getContentString());
            Assert.Contains("&compId=data", get.URL);
            Assert.Contains("X-compId: data", data.ArchiveLink_info().getContentString());

            Assert.Equal(200, data.ArchiveLink_delete().Status);
            // Unlike Info, a component command does not throw on failure: it returns the 404
            // status and the X-ErrorDescription text in its result.
            AlCommandResult missing = data.ArchiveLink_get();
            Assert.Equal(404, missing.Status);
            Assert.Equal("Component data not found", missing.XErrorDescription);
        }

        [Fact]
        public void PutCertSendsTheCertificate()
        {
            AlRepository a1 = AlRepository.getConfiguredRepository("A1");
            a1.PutCert();
            a1.UpdateConfiguration();
            // The status "Sent" survives a reload only because UpdateConfiguration ran after
            // PutCert.
            Assert.Equal("Sent", AlRepository.getConfiguredRepository("A1").CertificateStatus);
            Assert.True(new FileInfo(cs.Store("A1.cer")).Length > 100);

            // Both the URL and the repository name are wrong. The failed PutCert throws and leaves
            // the status at "Not Sent".
            AlRepository unknown = new AlClient(cs.Url + "x").GetRepository("../A1");
            Assert.Throws<WebException>(() => unknown.PutCert());
            Assert.Equal("Not Sent", unknown.CertificateStatus);
        }

        [Fact]
        public void SignedRequestsAreCheckedAgainstTheSentCertificate()
        {
            AlRepository a1 = AlRepository.getConfiguredRepository("A1");
            a1.Client.UseSecurity = true;
            a1.UpdateConfiguration();
            // With security on and no certificate on the server yet, a signed create is refused.
            Assert.Contains("No certificate", Assert.Throws<WebException>(() => cs.Create("signed")).Message);

            a1.PutCert();
            AlDocument document = cs.Create("signed");
            // Signed URLs carry a secKey parameter.
            Assert.Contains("&secKey=", document.GetComponent("data").ArchiveLink_getURL());
            // A freshly loaded A1 still signs, because UseSecurity was persisted.
            Assert.Equal("signed", AlRepository.getConfiguredRepository("A1").GetDocument(document.ID).GetComponent("data").ArchiveLink_get().getContentString());

            // Another certificate than the one the client signs with.
            File.WriteAllBytes(cs.Store("A1.cer"), Convert.FromBase64String(OtherCertificate));
            // The server checks signatures against the certificate file it holds, so any request
            // signed by the client now fails.
            Assert.Contains("Signature check failed", Assert.Throws<WebException>(() => document.Info()).Message);
        }

        [Fact]
        public void GetDocumentReadsTheDocIdOfAQuery()
        {
            AlRepository a1 = AlRepository.getConfiguredRepository("A1");
            // A string starting with "?" is read as a query, and its docId value becomes the ID.
            Assert.Equal("D1", a1.GetDocument("?get&contRep=A1&docId=D1&compId=data").ID);
            // An empty docId yields null, whatever the order of the parameters.
            Assert.Null(a1.GetDocument("?get&docId=&contRep=A1"));
            Assert.Matches("^[0-9A-F]{32}$", a1.GetDocument().ID);
        }

        /// <summary>
        /// Decoded with Convert.FromBase64String and written over A1.cer; the test needs only that
        /// it differs from the client's certificate.
        /// </summary>
        const string OtherCertificate = "MIIB/DCCAWWgAwIBAgIULcL2uk6/1kADgWDAdnlPgAXGqrYwDQYJKoZIhvcNAQELBQAwEDEOMAwGA1UEAwwFb3RoZXIwHhcNMjYxMjEzMTUyMTQ0WhcNMjcwMTEyMTUyMTQ0WjAQMQ4wDAYDVQQDDAVvdGhlcjCBnzANBgkqhkiG9w0BAQEFAAOBjQAwgYkCgYEAwevplLBX52s7QhYUSjRRht8y/Een1HPDvya7wI/xJ+m42+OtSD5uh9bYiOjsNqh+WaNWe7eHgLJwJzpEcgMtlztrfJxXcdyyK8fhsA1xrtGYeDh/WNhpsA4gp4YAX0UqDaPpDbOW+mjdWmmiQ64HzfATuQeP1As8PJn9WgeJSh8CAwEAAaNTMFEwHQYDVR0OBBYEFCEpzmFRlpeLci/IGSTULDdORm+WMB8GA1UdIwQYMBaAFCEpzmFRlpeLci/IGSTULDdORm+WMA8GA1UdEwEB/wQFMAMBAf8wDQYJKoZIhvcNAQELBQADgYEAAHo1EpbGFAI34RBbIpC1aw6+pRgFOtip2Rfolninss6vFCpI9WVgceHeWgJkeNhnUPRHVtnpWEebEQmFOuaRmAbLKAqEBv0xgVulj5k3kDIZmIX9HWltWOulyKTc6FQMi9xowUaJye66El2vKhCXflEANfVV7XVnBeU9ivG750o=";
    }
}
