/*
 * Drives the connector's setup dialog and export through the capture host's entry points, acting
 * as a user would. Ui.Answer runs each host call while a timer hands every visible window to the
 * test's steps and records the text of each message box. HostFixture adds to the SAP fixture a
 * settings file and a connector data folder inside the fixture's folder, so each test instance
 * starts from its own state. Setup sends the window named SetupDialog to the steps and any other
 * window to onOtherWindow. The tests cover saving, validation per tab, connecting, certificates,
 * file types, workflow document type templates, activation and product infos.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArchiveLinkAPI;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using VELTELIX._3;
using Xunit;
using static Tests.HostFixture;

namespace Tests
{
    /// <summary>
    /// The capture host stand-in running the connector on the content server and SAP stand-ins,
    /// with a settings file and the connector's data folder in the fixture's folder.
    /// </summary>
    public class HostFixture : SapFixture
    {
        public readonly string Settings;

        public HostFixture()
        {
            // Converter options are saved next to this file under the same name with
            // ".releasedata" appended, as the file type test reads them there.
            Settings = Path.Combine(Folder, "settings.bin");
            // The variable is process-wide, so every connector created in this process after the
            // fixture finds its data folder under the fixture's folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Folder, "data"));
        }

        /// <summary>
        /// Ui.Find searches the whole control tree with Controls.Find and Single, so this throws
        /// unless exactly one control of that name exists under the form.
        /// </summary>
        public static T Get<T>(Form form, string name) where T : Control => Ui.Find<T>(form, name);

        /// <summary>
        /// Opens setup for a job with these index fields, handing the setup dialog to the steps.
        /// </summary>
        public void Setup(Action<Form> steps, string[] fields = null, Action<Form> onOtherWindow = null, DialogResult reply = DialogResult.OK)
        {
            // With no fields the job gets Barcode, Company and Type in that order; the order
            // matters because the document type template stores fields by position. If another
            // window opens and onOtherWindow is null, calling null throws, and Ui.Answer closes
            // that window and rethrows after the host call. The reply answers every message box.
            Ui.Answer(() => CaptureHost.Program.Setup(new ExportConnector(), Settings, fields ?? new[] { "Barcode", "Company", "Type" }),
                form => (form.Name == "SetupDialog" ? steps : onOtherWindow)(form), reply);
        }

        /// <summary>
        /// Client 800, user SCAN and server sap.test match the SAP fixture's logon section, so only
        /// the password decides whether logon succeeds.
        /// </summary>
        public static void FillConnection(Form form, string password = "secret")
        {
            Get<TextEdit>(form, "txtClientNumber").Text = "800";
            Get<TextEdit>(form, "txtUserName").Text = "SCAN";
            Get<TextEdit>(form, "txtPassword").Text = password;
            Get<TextEdit>(form, "txtSapServer").Text = "sap.test";
        }

        /// <summary>
        /// Fills everything OK checks in the default late-barcode mode; A1 is the only repository
        /// the fixture configures.
        /// </summary>
        public static void FillAll(Form form)
        {
            FillConnection(form);
            Get<ComboBoxEdit>(form, "lstRepository").Text = "A1";
            Get<ComboBoxEdit>(form, "lstLateBarcode").SelectedItem = "Barcode";
        }

        /// <summary>
        /// A batch folder, one document an index file text, each of one page; the second has
        /// extraPages more.
        /// </summary>
        public string NewBatch(string[] indexFiles, int extraPages = 0)
        {
            // A six-character suffix from a new Guid keeps several batches in one fixture folder
            // apart.
            string batch = Path.Combine(Folder, "batch" + Guid.NewGuid().ToString("N").Substring(0, 6));
            for (int i = 0; i < indexFiles.Length; ++i)
            {
                // Documents are named doc01, doc02 and so on, in the order of indexFiles.
                string document = Path.Combine(batch, "doc" + (i + 1).ToString("00"));
                Directory.CreateDirectory(document);
                File.WriteAllText(Path.Combine(document, "index.txt"), indexFiles[i]);
                // Only the second document (i == 1) loops past page 0: with extraPages = 2 it gets
                // p000, p001 and p002, while every other document gets p000 alone.
                for (int page = 0; page <= (i == 1 ? extraPages : 0); ++page)
                {
                    // Each page is a 400 by 300 white image with its page number drawn in, so
                    // pages of one document differ in content.
                    using (Bitmap image = new Bitmap(400, 300))
                    using (Graphics graphics = Graphics.FromImage(image))
                    {
                        graphics.Clear(Color.White);
                        graphics.DrawString("Page " + page, SystemFonts.DefaultFont, Brushes.Black, 150, 150);
                        image.Save(Path.Combine(document, "p" + page.ToString("000") + ".png"));
                    }
                }
            }
            return batch;
        }

        /// <summary>
        /// Runs the export as the host does; what the host wrote, message boxes in Ui.Messages.
        /// </summary>
        public string Export(string batch)
        {
            // The host writes its log into this writer; message boxes shown during export are
            // answered with OK and kept in Ui.Messages.
            StringWriter log = new StringWriter();
            Ui.Answer(() => CaptureHost.Program.Export(new ExportConnector(), Settings, batch, log));
            return log.ToString();
        }
    }

    /// <summary>
    /// The setup dialog as the capture host opens it.
    /// </summary>
    public class ConnectorSetupTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test gets its own fixture
        /// and disposes it through Dispose.
        /// </summary>
        readonly HostFixture host = new HostFixture();
        /// <summary>
        /// The dialog keeps this caption even after a refused activation.
        /// </summary>
        const string Caption = "Export Documents to SAP R/3 - 1.0.0.0 - Setup - Demonstration mode";

        public void Dispose() => host.Dispose();

        /// <summary>
        /// Tab 0 holds the connection and repository fields, tab 1 the barcode and file type
        /// fields, going by which tab the checks select.
        /// </summary>
        static int Tab(Form form) => Get<TabControl>(form, "tabWindow").SelectedIndex;

        [Fact]
        public void SettingsAreSavedAndShownAgain()
        {
            // A file that cannot be read as settings must still open the dialog with the defaults
            // asserted below.
            File.WriteAllText(host.Settings, "not settings");
            host.Setup(form =>
            {
                Assert.Equal("", Get<TextEdit>(form, "txtClientNumber").Text);
                Assert.Equal("EN", Get<ComboBoxEdit>(form, "lstLanguage").Text);
                Assert.Equal("PDF", Get<ComboBoxEdit>(form, "lstDocumentClass").Text);
                Assert.Equal("PDF", Get<ComboBoxEdit>(form, "lstFileType").Text);
                Assert.True(Get<CheckEdit>(form, "radioLateBarcode").Checked);
                FillAll(form);
                Get<TextEdit>(form, "txtSystemNumber").Text = "12";
                Get<CheckEdit>(form, "checkInternalBarcode").Checked = false;
                Ui.Click(form, "btnOK");
            });
            // The password is not written in the clear, yet the second setup shows it again.
            Assert.DoesNotContain("secret", File.ReadAllText(host.Settings));

            host.Setup(form =>
            {
                Assert.Equal("800", Get<TextEdit>(form, "txtClientNumber").Text);
                Assert.Equal("secret", Get<TextEdit>(form, "txtPassword").Text);
                // EditValue comes back as the number 12, not the text "12".
                Assert.Equal(12, Get<TextEdit>(form, "txtSystemNumber").EditValue);
                Assert.Equal("A1", Get<ComboBoxEdit>(form, "lstRepository").Text);
                Assert.Equal("Barcode", Get<ComboBoxEdit>(form, "lstLateBarcode").Text);
                Assert.False(Get<CheckEdit>(form, "checkInternalBarcode").Checked);
                Ui.Click(form, "btnCancel");
            });
        }

        [Fact]
        public void OkChecksEachMissingValueOnItsTab()
        {
            host.Setup(form =>
            {
                Assert.Equal(Caption, form.Text);
                // With nothing filled in, OK reports only the first missing value and moves to its
                // tab.
                Ui.Click(form, "btnOK");
                Assert.Equal("Missing information: Please enter a Client number.", Ui.Messages.Last());
                Assert.Equal(0, Tab(form));

                FillConnection(form);
                // Starting from tab 1 shows that a missing repository brings the dialog back to
                // tab 0.
                Get<TabControl>(form, "tabWindow").SelectedIndex = 1;
                Ui.Click(form, "btnOK");
                Assert.Equal("Missing information: Please enter an ArchiveLink Repository.", Ui.Messages.Last());
                Assert.Equal(0, Tab(form));

                Get<ComboBoxEdit>(form, "lstRepository").Text = "A1";
                Ui.Click(form, "btnOK");
                Assert.Equal("Missing information: Please enter select a index field for Barcode.", Ui.Messages.Last());
                Assert.Equal(1, Tab(form));
                // Besides switching tab, the check puts focus on the control that needs the value.
                Assert.Same(Get<ComboBoxEdit>(form, "lstLateBarcode"), form.ActiveControl);

                // The correction comes in a later turn of the dialog's message loop.
                Timer later = new Timer { Interval = 200 };
                // The steps return at once, and this tick then picks Company and clicks OK, which
                // closes the dialog and lets the Setup call return.
                later.Tick += (s, e) =>
                {
                    later.Stop();
                    Get<ComboBoxEdit>(form, "lstLateBarcode").SelectedItem = "Company";
                    Ui.Click(form, "btnOK");
                };
                later.Start();
            });
            // Three messages, one for each refused OK; the last OK raised none.
            Assert.Equal(3, Ui.Messages.Count);
            Assert.Contains("Company", File.ReadAllText(host.Settings));
        }

        [Fact]
        public void CancelLeavesTheFileAsItWas()
        {
            host.Setup(form => { FillAll(form); Ui.Click(form, "btnOK"); });
            byte[] saved = File.ReadAllBytes(host.Settings);
            host.Setup(form => { Get<TextEdit>(form, "txtClientNumber").Text = "999"; Ui.Click(form, "btnCancel"); });
            // A byte-for-byte comparison, so cancelling must not rewrite the file at all.
            Assert.Equal(saved, File.ReadAllBytes(host.Settings));
        }

        [Fact]
        public void ConnectListsTheRepositoriesOrShowsSapsMessage()
        {
            host.Setup(form =>
            {
                FillConnection(form, "wrong");
                Ui.Click(form, "btnConnect");
                // SAP's own error text is passed through behind the connector's prefix.
                Assert.Equal("Connection failed: Connection to SAP failed:\r\nName or password is incorrect (repeat logon)", Ui.Messages.Last());

                Get<TextEdit>(form, "txtPassword").Text = "secret";
                Ui.Click(form, "btnConnect");
                Assert.Equal("Connected: Connection successful.", Ui.Messages.Last());
                // The repository list is filled from what SAP reports only once a connection
                // succeeds.
                Assert.Equal(new object[] { "A1" }, Get<ComboBoxEdit>(form, "lstRepository").Items.Cast<object>());
                Ui.Click(form, "btnCancel");
            });
        }

        [Fact]
        public void SendCertificateReachesTheContentServer()
        {
            host.Setup(form =>
            {
                FillConnection(form);
                Ui.Click(form, "btnCertificate");
                // Sending a certificate needs a repository, just as OK does.
                Assert.Equal("Missing information: Please enter an ArchiveLink Repository.", Ui.Messages.Last());
                Get<ComboBoxEdit>(form, "lstRepository").Text = "A1";
                Ui.Click(form, "btnCertificate");
                Assert.Equal("Send Certificate: Certificate successfully sent.", Ui.Messages.Last());
                Ui.Click(form, "btnCancel");
            });
            // The certificate lands in the content server's store under the repository's name, and
            // the repository's status becomes Sent.
            Assert.True(File.Exists(host.Store("A1.cer")));
            Assert.Equal("Sent", AlRepository.getConfiguredRepository("A1").CertificateStatus);
        }

        [Fact]
        public void FileTypesComeFromTheHostsConverters()
        {
            host.Setup(form =>
            {
                FillAll(form);
                ComboBoxEdit fileType = Get<ComboBoxEdit>(form, "lstFileType");
                // The choices come from the host's converters in this order; the setup button
                // stays disabled while PDF is chosen.
                Assert.Equal(new[] { "PDF", "Multi-page TIFF" }, fileType.Items.Cast<object>().Select(i => i.ToString()));
                Assert.False(Get<Button>(form, "btnFileTypeSetup").Enabled);
                fileType.SelectedIndex = 1;
                Assert.True(Get<Button>(form, "btnFileTypeSetup").Enabled);
                Get<TabControl>(form, "tabWindow").SelectedIndex = 1;
                Ui.Click(form, "btnFileTypeSetup");
                // The Yes reply given to Setup answers this question, so LZW compression is stored
                // with the converter options.
                Assert.Equal("TIFF options: Compress the pages with LZW?", Ui.Messages.Last());
                Ui.Click(form, "btnOK");
            }, reply: DialogResult.Yes);
            Assert.Contains("TIFF.Compression=LZW", File.ReadAllText(host.Settings + ".releasedata"));
        }

        [Fact]
        public void WorkflowDocumentTypeIsWrittenWithTheFieldMenu()
        {
            host.Setup(form =>
            {
                FillAll(form);
                TextEdit documentType = Get<TextEdit>(form, "txtDocumentType");
                // Only early workflow enables the document type; choosing it clears late barcode
                // and disables that field.
                Assert.False(documentType.Enabled);
                Get<CheckEdit>(form, "radioEarlyWorkflow").Checked = true;
                Assert.True(documentType.Enabled);
                Assert.False(Get<CheckEdit>(form, "radioLateBarcode").Checked);
                Assert.False(Get<ComboBoxEdit>(form, "lstLateBarcode").Enabled);

                // The popup menu is no control found by name, so its private field is read by
                // reflection.
                PopupMenu menu = (PopupMenu)form.GetType().GetField("popupMenuDocumentType", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                Assert.Equal(new[] { "Document number", "Barcode", "Company", "Type" }, menu.ItemLinks.Select(l => l.Item.Caption));
                documentType.Text = "INV-";
                documentType.SelectionStart = 4;
                // Link 2 is Company; with the caret at 4, right after "INV-", the field is
                // inserted there as "[Company]", and the sample shows it as "@Company".
                menu.ItemLinks[2].Item.PerformClick();
                Assert.Equal("INV-[Company]", documentType.Text);
                Assert.Equal("INV-@Company", Get<Label>(form, "lblSampleDocumentType").Text);

                // An unclosed bracket turns the text red, empties the sample and makes OK refuse
                // the template as if it were missing.
                documentType.Text = "INV-[Company";
                Assert.Equal(Color.Red, documentType.Properties.Appearance.ForeColor);
                Assert.Equal("", Get<Label>(form, "lblSampleDocumentType").Text);
                Ui.Click(form, "btnOK");
                Assert.Equal("Missing information: Please enter a Workflow document type.", Ui.Messages.Last());

                documentType.Text = "[Type][#]";
                // In the sample, [Type] shows as @Type and [#] as 12345.
                Assert.Equal("@Type12345", Get<Label>(form, "lblSampleDocumentType").Text);
                Ui.Click(form, "btnOK");
            });

            // Stored by position: the third field, whatever its label now.
            host.Setup(form =>
            {
                // Type was the third field when saved, so the template now shows that position's
                // label, Kind.
                Assert.Equal("[Kind][#]", Get<TextEdit>(form, "txtDocumentType").Text);
                Ui.Click(form, "btnCancel");
            }, new[] { "Barcode", "Company", "Kind" });
        }

        [Fact]
        public void ActivationIsRefusedAndDemonstrationModeStays()
        {
            host.Setup(form =>
            {
                // The activation window that opens here goes to onOtherWindow, which enters a code
                // and cancels.
                Assert.True(Get<Button>(form, "btnActivate").Enabled);
                Ui.Click(form, "btnActivate");
                Assert.Equal("Activation failed: The activation service refused the activation code.", Ui.Messages.Last());
                Assert.Equal(Caption, form.Text);
                Ui.Click(form, "btnCancel");
            }, onOtherWindow: activation =>
            {
                Assert.Equal("ERPDocuments-CAPTUREHOST-0001", Get<TextEdit>(activation, "txtExpressId").Text);
                Get<TextEdit>(activation, "txtActivationCode").Text = "1234-5678";
                Ui.Click(activation, "btnActivate");
                Ui.Click(activation, "btnCancel");
            });
        }

        [Fact]
        public void ProductInfosNameTheConnectorAndItsFiles()
        {
            ExportConnector connector = new ExportConnector();
            var infos = connector.ProductInfos(new System.Collections.Generic.Dictionary<string, string[]>());
            // Only the first five CB.Id entries are compared.
            Assert.Equal(new[] { "0", "6f3a1c2e-8d4b-4e5a-9b7c-2f1d0e3a4b5c", "SAP R/3", "ERP Documents", "1.0.0.0" }, infos["CB.Id"].Take(5));
            Assert.Contains("al-ole.dll", infos["CB.Exp.Bin"]);
            // CB.Exp.Bin must list al-ole.dll, while CB.Exp.Bin.DelIfLast holds only
            // CB_ProductInfo.dll.
            Assert.Equal(new[] { "CB_ProductInfo.dll" }, infos["CB.Exp.Bin.DelIfLast"]);
        }
    }
}
