/*
 * Exercises SAPOle, the ArchiveLink client, against the content server fixture and a SAP system
 * file. SapFixture writes that file with logon data and two open barcodes and publishes its path
 * through SAPSYSTEM_FILE. SAPOle checks logons against the file and appends links and work items
 * to it, which tests read back through Sap. Each test first connects, then checks return codes and
 * GetLastErrorMsg, stored document data, lines added to the file, and logging to a file or over
 * UDP as the global options choose.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using ArchiveLinkAPI;
using VELTELIX._3.ArchiveLink;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The content server of ContentServerFixture, and a SAP system file with logon data and the
    /// open barcodes OPEN1 and OPEN2.
    /// </summary>
    public class SapFixture : ContentServerFixture
    {
        public readonly string SapFile;

        public SapFixture()
        {
            // The [logon] section holds host, system number, client, user and password;
            // [open-barcodes] lists the barcodes waiting for a document.
            SapFile = NewFile("sap.txt", "[logon]\nhost=sap.test\nsysnr=00\nclient=800\nuser=SCAN\npassword=secret\n[open-barcodes]\nOPEN1\nOPEN2\n");
            Environment.SetEnvironmentVariable("SAPSYSTEM_FILE", SapFile);
        }

        /// <summary>
        /// Read fresh on each use, so assertions see the lines SAPOle has appended since.
        /// </summary>
        public string Sap => File.ReadAllText(SapFile);

        /// <summary>
        /// A SAPOle set up and connected as SapConnector does it.
        /// </summary>
        public SAPOle Connect(string options = "|LK=YOUR_LICENSE_KEY", string password = "secret")
        {
            SAPOle sap = new SAPOle();
            // Options are "|"-separated key=value pairs; asserting 0 on both calls stops the test
            // right here if setup fails.
            Assert.Equal(0, sap.SetGlobalOptions(options));
            Assert.Equal(0, sap.ConnectionOpen("800", "SCAN", password, "sap.test", 0, "", "", "EN"));
            return sap;
        }
    }

    public class SapOleTests : IDisposable
    {
        readonly SapFixture sap = new SapFixture();

        public void Dispose() => sap.Dispose();

        [Fact]
        public void LogonChecksTheSapLogonData()
        {
            SAPOle ole = new SAPOle();
            ole.SetGlobalOptions("|LK=YOUR_LICENSE_KEY");
            // Each of the three failed logons changes one value (password, client, system number)
            // and gets its own message; system number 1 gives partner sap.test:3301.
            Assert.Equal(-1, ole.ConnectionOpen("800", "SCAN", "wrong", "sap.test", 0, "", "", "EN"));
            Assert.Equal("Name or password is incorrect (repeat logon)", ole.GetLastErrorMsg());
            Assert.Equal(-1, ole.ConnectionOpen("801", "SCAN", "secret", "sap.test", 0, "", "", "EN"));
            Assert.Equal("Client 801 is not available in this system", ole.GetLastErrorMsg());
            Assert.Equal(-1, ole.ConnectionOpen("800", "SCAN", "secret", "sap.test", 1, "", "", "EN"));
            Assert.Equal("partner 'sap.test:3301' not reached", ole.GetLastErrorMsg());

            Assert.Equal(new[] { "A1" }, sap.Connect().GetRepositories());
        }

        [Fact]
        public void SendCertificateKeepsTheStatusSent()
        {
            SAPOle ole = sap.Connect();
            Assert.Equal(0, ole.SendCertificate("A1"));
            Assert.True(File.Exists(sap.Store("A1.cer")));
            Assert.Equal("Sent", AlRepository.getConfiguredRepository("A1").CertificateStatus);

            Assert.Equal(-1, ole.SendCertificate("ZZ"));
            Assert.Equal("Repository ZZ is not configured", ole.GetLastErrorMsg());
        }

        [Fact]
        public void BarcodeSendUploadsAndLinksTheBarcode()
        {
            SAPOle ole = sap.Connect();
            // For the open barcode OPEN1, mode 1 answers 0 and mode 2 answers 1 before a document
            // is sent; both answers swap after the send.
            Assert.Equal(0, ole.DoesBarcodeExists("OPEN1", 1));
            Assert.Equal(1, ole.DoesBarcodeExists("OPEN1", 2));

            // The upload returns the document id, the data is stored under A1/<docId>/data, and
            // the line "barcode|repository|docId|type" is appended to the SAP file.
            string docId = ole.DocumentBarcodeSend(sap.NewFile("scan.pdf", "%PDF-1.4 scan"), "A1", "OPEN1", "PDF");
            Assert.Equal("%PDF-1.4 scan", File.ReadAllText(sap.Store("A1/" + docId + "/data")));
            Assert.Contains("OPEN1|A1|" + docId + "|PDF", sap.Sap);
            Assert.Equal(1, ole.DoesBarcodeExists("OPEN1", 1));
            Assert.Equal(0, ole.DoesBarcodeExists("OPEN1", 2));

            // This call returns "-1" as text, not an id, when the barcode is already linked; mode
            // 3 gets -1.
            Assert.Equal("-1", ole.DocumentBarcodeSend(sap.NewFile("again.pdf", "x"), "A1", "OPEN1", "PDF"));
            Assert.Equal("Barcode OPEN1 already exists", ole.GetLastErrorMsg());
            Assert.Equal(-1, ole.DoesBarcodeExists("OPEN2", 3));
        }

        [Fact]
        public void WorkItemCreateStartsAWorkItem()
        {
            SAPOle ole = sap.Connect();
            // Work items are numbered from 1 as twelve-digit zero-padded counters, so the second
            // call gets 000000000002.
            string first = ole.DocumentWorkItemCreate(sap.NewFile("a.pdf", "a"), "A1", "INVOICE", "PDF");
            string second = ole.DocumentWorkItemCreate(sap.NewFile("b.pdf", "b"), "A1", "ORDER", "PDF");
            Assert.Contains("000000000001|INVOICE|A1|" + first + "|PDF", sap.Sap);
            Assert.Contains("000000000002|ORDER|A1|" + second + "|PDF", sap.Sap);

            ole.ConnectionClose();
            // Once the connection is closed, calls fail with "-1" instead of uploading.
            Assert.Equal("-1", ole.DocumentWorkItemCreate(sap.NewFile("c.pdf", "c"), "A1", "ORDER", "PDF"));
            Assert.Equal("No connection to SAP is open", ole.GetLastErrorMsg());
        }

        [Fact]
        public void LogOptionsWriteEachCallToTheLogFile()
        {
            string log = Path.Combine(sap.Folder, "al.log");
            // Log-Mode=1 with Log-File writes each call to that file; DebugLevel 7 includes INFO,
            // DEBUG and ERROR lines, and the password is left out.
            SAPOle ole = sap.Connect("|LK=YOUR_LICENSE_KEY|Log-Mode=1|DebugLevel=7|Log-File=" + log);
            ole.DoesBarcodeExists("OPEN2", 1);
            ole.SendCertificate("ZZ");
            string text = File.ReadAllText(log);
            Assert.Contains("(INFO): ConnectionOpen: 0", text);
            Assert.Contains("(DEBUG): ConnectionOpen: client 800, user SCAN, server sap.test", text);
            Assert.Contains("(INFO): DoesBarcodeExists(OPEN2, 1): 0", text);
            Assert.Contains("(ERROR): SendCertificate failed: Repository ZZ is not configured", text);
            Assert.DoesNotContain("secret", text);

            // Log-Mode without a value, or with a value that is not a number, makes
            // SetGlobalOptions return -1.
            Assert.Equal(-1, new SAPOle().SetGlobalOptions("|LK=KEY|Log-Mode"));
            Assert.Equal(-1, new SAPOle().SetGlobalOptions("|LK=KEY|Log-Mode=x"));
        }

        [Fact]
        public void DebugLevelChoosesWhatIsLogged()
        {
            string log = Path.Combine(sap.Folder, "errors.log");
            SAPOle ole = sap.Connect("|Log-Mode=1|DebugLevel=1|Log-File=" + log);
            ole.SendCertificate("ZZ");
            // With DebugLevel 1 only the ERROR line is written; each line is split after "(ERROR):
            // " to drop what comes before it.
            Assert.Equal(new[] { "SendCertificate failed: Repository ZZ is not configured." }, File.ReadAllLines(log).Select(l => l.Split(new[] { "(ERROR): " }, 2, StringSplitOptions.None)[1].Trim()));
        }

        [Fact]
        public void WithoutLogOptionsEachCallGoesOverUdp()
        {
            // With no Log-File, calls go as UDP text to port 7071 on loopback. Datagrams are
            // joined until the GetRepositories line arrives, and the 5000 ms ReceiveTimeout makes
            // Receive throw if nothing comes.
            using (UdpClient viewer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 7071)))
            {
                viewer.Client.ReceiveTimeout = 5000;
                sap.Connect().GetRepositories();
                IPEndPoint from = null;
                string received = "";
                while (!received.Contains("GetRepositories: A1"))
                    received += Encoding.UTF8.GetString(viewer.Receive(ref from));
            }
        }

        [Fact]
        public void WithoutSapAccessOnlyTheUploadIsMade()
        {
            // Under Log-Mode=8 the logon with a wrong password still returns 0, as Connect
            // asserts.
            SAPOle ole = sap.Connect("|LK=YOUR_LICENSE_KEY|Log-Mode=8|DebugLevel=1", "wrong");
            string docId = ole.DocumentBarcodeSend(sap.NewFile("scan.pdf", "scan"), "A1", "NEW1", "PDF");
            Assert.True(File.Exists(sap.Store("A1/" + docId + "/data")));
            // The document is uploaded, but no link line reaches the SAP file, though
            // DoesBarcodeExists answers as it does for a sent barcode.
            Assert.DoesNotContain("NEW1", sap.Sap);
            Assert.Equal(0, ole.DoesBarcodeExists("NEW1", 1));
            Assert.Equal(1, ole.DoesBarcodeExists("NEW1", 2));
        }

        [Fact]
        public void MissingRfcSettingsAreShownBeforeLogon()
        {
            SAPOle ole = sap.Connect();
            // The empty client is reported in a message box with an empty caption before logon
            // fails; the error text then names the empty client, leaving two spaces.
            var messages = Ui.Answer(() => Assert.Equal(-1, ole.ConnectionOpen("", "SCAN", "secret", "sap.test", 0, "", "", "EN")));
            Assert.Equal(new[] { ": SAP Client should not be empty!" }, messages);
            Assert.Equal("Client  is not available in this system", ole.GetLastErrorMsg());
        }
    }
}
