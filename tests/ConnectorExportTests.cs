/*
 * End-to-end tests of the SAP export connector as the capture host drives it. Each test first runs
 * the setup dialog through host.Setup with a callback that fills and confirms the form;
 * host.Export then runs a batch and returns the host's log. Results are checked in the log, in the
 * content server's A1 store, in the SAP data file text (host.Sap) and in the messages shown
 * (Ui.Messages). A final test calls the connector's entry points directly, with a batch numbered
 * from 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GALRANIA.Common;
using Kofax.Eclipse.Base;
using VELTELIX._3;
using Xunit;
using static Tests.HostFixture;

namespace Tests
{
    /// <summary>
    /// Batches exported as the capture host exports them, with settings made in the setup dialog.
    /// </summary>
    public class ConnectorExportTests : IDisposable
    {
        /// <summary>
        /// A new fixture for each test instance gives each test its own server, SAP file and
        /// settings.
        /// </summary>
        readonly HostFixture host = new HostFixture();

        public void Dispose() => host.Dispose();

        /// <summary>
        /// Index("OPEN1") yields "Barcode=OPEN1\nCompany=ACME\nType=INV\n". The workflow test
        /// passes an empty barcode.
        /// </summary>
        static string Index(string barcode, string type = "INV") => $"Barcode={barcode}\nCompany=ACME\nType={type}\n";

        /// <summary>
        /// Returns an empty array when A1 was never created, so Assert.Empty holds when nothing was
        /// uploaded.
        /// </summary>
        string[] StoredDocuments => Directory.Exists(host.Store("A1")) ? Directory.GetDirectories(host.Store("A1")) : new string[0];

        [Fact]
        public void LateBarcodeBatchIsStampedUploadedAndLinked()
        {
            host.Setup(form => { FillAll(form); Get<ComboBoxEdit>(form, "lstFileType").SelectedIndex = 1; Ui.Click(form, "btnOK"); });
            File.AppendAllText(host.SapFile, "OPEN3\n");

            string log = host.Export(host.NewBatch(new[] { Index("OPEN1"), Index("OPEN2"), Index("OPEN3") }, 1));

            Assert.Equal("Document 1: exported\nDocument 2: exported\nDocument 3: exported\n", log.Replace("\r", ""));
            Assert.Equal(3, StoredDocuments.Length);
            foreach (string barcode in new[] { "OPEN1", "OPEN2", "OPEN3" })
            {
                // A barcode-links line reads barcode|contRep|docId|documentClass, so field 2 is
                // the archived document's ID.
                string docId = host.Sap.Split('\n').Single(l => l.StartsWith(barcode + "|A1|")).Split('|')[2];
                using (Image tiff = Image.FromFile(host.Store("A1/" + docId + "/data")))
                {
                    // OPEN2's document is expected to have two frames and the others one. The scan
                    // looks for a strongly red pixel in the top-left 100 by 60 region of the first
                    // frame.
                    Assert.Equal(barcode == "OPEN2" ? 2 : 1, tiff.GetFrameCount(FrameDimension.Page));
                    Bitmap page = new Bitmap(tiff);
                    Assert.Contains(Enumerable.Range(0, 100).SelectMany(x => Enumerable.Range(0, 60).Select(y => page.GetPixel(x, y))), c => c.R > 200 && c.G < 80 && c.B < 80);
                }
            }
            // Linking removes OPEN1 from the open-barcodes lines; it still appears in the link
            // line as "OPEN1|".
            Assert.DoesNotContain("OPEN1\n", host.Sap);
        }

        [Fact]
        public void EarlyBarcodeBatchIsCheckedExternallyAndLinked()
        {
            host.Setup(form =>
            {
                FillAll(form);
                Get<CheckEdit>(form, "radioEarlyBarcode").Checked = true;
                Get<ComboBoxEdit>(form, "lstEarlyBarcode").SelectedItem = "Barcode";
                Ui.Click(form, "btnOK");
            });

            string log = host.Export(host.NewBatch(new[] { Index("NEW1"), Index("NEW2") }));

            Assert.Equal("Document 1: exported\nDocument 2: exported\n", log.Replace("\r", ""));
            // Each new barcode is linked to a 32-hex document ID with document class PDF.
            Assert.Matches("NEW1\\|A1\\|[0-9A-F]{32}\\|PDF", host.Sap);
            Assert.Matches("NEW2\\|A1\\|[0-9A-F]{32}\\|PDF", host.Sap);

            log = host.Export(host.NewBatch(new[] { Index("NEW3"), Index("NEW1") }));
            // NEW1 is already linked, so the whole second batch is refused and NEW3 is never
            // linked.
            Assert.Contains("Barcode already exist in SAP for documents: 2.", log);
            Assert.StartsWith("Existing barcode: Barcode already exist in SAP for documents: 2.", Ui.Messages.Single());
            Assert.DoesNotContain("NEW3", host.Sap);
        }

        [Fact]
        public void EarlyWorkflowBatchGetsAWorkItemOfItsDocumentType()
        {
            host.Setup(form =>
            {
                FillAll(form);
                Get<CheckEdit>(form, "radioEarlyWorkflow").Checked = true;
                // [Type] is filled from each document's Type index value, giving ZINV and ZORD.
                Get<TextEdit>(form, "txtDocumentType").Text = "Z[Type]";
                Ui.Click(form, "btnOK");
            });

            string log = host.Export(host.NewBatch(new[] { Index("", "INV"), Index("", "ORD") }));

            Assert.Equal("Document 1: exported\nDocument 2: exported\n", log.Replace("\r", ""));
            // Work item IDs are the largest existing ID plus one, padded to 12 digits; with none
            // yet, the first is 000000000001.
            Assert.Matches("000000000001\\|ZINV\\|A1\\|[0-9A-F]{32}\\|PDF", host.Sap);
            Assert.Matches("000000000002\\|ZORD\\|A1\\|[0-9A-F]{32}\\|PDF", host.Sap);
        }

        [Fact]
        public void DemonstrationModeRefusesLargeBatches()
        {
            host.Setup(form => { FillAll(form); Get<CheckEdit>(form, "checkInternalBarcode").Checked = false; Ui.Click(form, "btnOK"); });

            // Eleven documents is one more than the ten the message allows.
            string log = host.Export(host.NewBatch(Enumerable.Range(1, 11).Select(i => Index("OPEN1")).ToArray()));
            Assert.Contains("not exported: You are currently running in demonstration mode, only batches containing up to 10 documents or a total of 100 images can be exported.", log);

            // Two documents are within the document limit, yet this batch is refused too.
            log = host.Export(host.NewBatch(new[] { Index("OPEN1"), Index("OPEN2") }, 99));
            Assert.Contains("demonstration mode", log);
            Assert.Empty(StoredDocuments);
        }

        [Fact]
        public void UnmatchedBarcodeStopsTheBatch()
        {
            host.Setup(form => { FillAll(form); Ui.Click(form, "btnOK"); });

            string log = host.Export(host.NewBatch(new[] { Index("OPEN1"), Index("MISSING") }));

            // One unmatched barcode stops the whole batch, and the message lists the document
            // numbers.
            Assert.Equal("Unmatched barcode: No matching barcode exists in SAP for documents: 2.\r\nDelete these documents or associate a business object to the barcode values in SAP. Then export again.", Ui.Messages.Single());
            Assert.Contains("not exported: No matching barcode exists in SAP for documents: 2.", log);
            Assert.Empty(StoredDocuments);

            host.Export(host.NewBatch(new[] { Index("MISSING"), Index("") }));
            // When no document matches, a different message is shown instead of the list.
            Assert.StartsWith("Unmatched barcode: No matching barcode in SAP for any document.", Ui.Messages.Single());

            // A host that numbers the batch's documents from 0.
            ExportConnector connector = new ExportConnector();
            // The connector reads the settings file that the setup dialogs saved.
            using (Stream settings = File.OpenRead(host.Settings))
                connector.DeserializeSettings(settings);
            CaptureHost.Batch batch = new CaptureHost.Batch(host.NewBatch(new[] { Index("OPEN1"), Index("MISSING") }));
            connector.StartRelease(CaptureHost.Program.Exporters, batch.IndexFields, new Dictionary<string, string>(), CaptureHost.Program.Application);
            Exception failure = Record.Exception(() => Ui.Answer(() => connector.StartBatch(new NumberedFromZero(batch))));
            connector.EndRelease(null, ReleaseResult.Failed);
            // With the batch numbered from 0, the unmatched second document is reported as 1.
            Assert.StartsWith(" No matching barcode exists in SAP for documents: 1.", failure.Message);
        }

        [Fact]
        public void LogCommunicationWritesALogFile()
        {
            host.Setup(form =>
            {
                FillAll(form);
                Get<CheckEdit>(form, "chkLog").Checked = true;
                Ui.Click(form, "btnOK");
                // Answering No to the logging prompt leaves the dialog open. Cancel then closes
                // it, and the settings file stays without SCAN.
                Assert.Equal(DialogResult.None, form.DialogResult);
                Ui.Click(form, "btnCancel");
            }, reply: DialogResult.No);
            Assert.DoesNotContain("SCAN", File.ReadAllText(host.Settings));

            host.Setup(form => { FillAll(form); Get<CheckEdit>(form, "chkLog").Checked = true; Ui.Click(form, "btnOK"); }, reply: DialogResult.Yes);
            string logDirectory = Utilities.GetSpecialName(Utilities.SpecialName.ExportLogDirectory, "ERP Documents");
            Assert.StartsWith("Export Documents to SAP R/3 - 1.0.0.0 - Setup - Demonstration mode: Logging is enabled.\r\n\r\nThe communication information will be saved in:\r\n" + logDirectory, Ui.Messages.Single());

            host.Export(host.NewBatch(new[] { Index("OPEN1") }));

            // Every .txt file in the log directory is read, whatever its name.
            string log = string.Concat(Directory.GetFiles(logDirectory, "*.txt").Select(File.ReadAllText));
            Assert.Contains("(INFO): ConnectionOpen: 0", log);
            Assert.Contains("(INFO): DocumentBarcodeSend: barcode OPEN1, document ", log);
        }
    }

    /// <summary>
    /// A batch whose documents are numbered from 0.
    /// </summary>
    class NumberedFromZero : IBatch
    {
        readonly IBatch m_Batch;

        public NumberedFromZero(IBatch batch) => m_Batch = batch;

        public string Name => m_Batch.Name;
        public int DocumentCount => m_Batch.DocumentCount;
        public int FirstDocumentNumber => 0;
        /// <summary>
        /// The incoming number is shifted by the wrapped batch's first number: with a first number
        /// of 1, GetDocument(0) returns the wrapped document 1.
        /// </summary>
        public IDocument GetDocument(int number) => m_Batch.GetDocument(number + m_Batch.FirstDocumentNumber);
    }
}
