/*
 * A modal setup form that gathers connection credentials, the output file type, the document
 * class, the repository and one of three archiving scenarios, then checks them before it closes
 * with OK. The constructor builds the index-field lists and the file types from the job and the
 * exporters it is given. The internal properties load saved values into the controls and read them
 * back, mostly trimmed. Choosing a scenario radio updates m_ArchivingScenario, and EnableScenarios
 * then enables only that scenario's controls. A red foreground on a combo or text box marks an
 * invalid value, and btnOK_Click reads that color back as a validation flag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using KEI = Kofax.Eclipse.Base;

namespace VELTELIX._3.Dialogs
{
    public partial class SetupDialog : DevExpress.XtraEditors.XtraForm
    {
        #region fields
        /// <summary>
        /// Holds the designer caption with its {0} and {1} placeholders, so
        /// InitExportConnectorSettings can rebuild the title from the template each time instead of
        /// formatting an already formatted title.
        /// </summary>
        readonly string m_CaptionFormat;
        /// <summary>
        /// Kept only to hand to the activation dialog opened by btnActivate_Click.
        /// </summary>
        readonly KEI.IApplication m_LicenseData;
        /// <summary>
        /// Labels of the job's index fields. They fill both barcode lists, and the barcode setters
        /// use them to decide whether a loaded name is still valid.
        /// </summary>
        readonly List<string> m_IndexFieldNames;
        readonly List<string> m_IndexFieldValues;
        /// <summary>
        /// Must stay in the same order as the lstFileType items, because
        /// lstFileType_SelectedIndexChanged looks entries up by combo index.
        /// </summary>
        readonly List<GALRANIA.Common.FileType> m_FileType;
        /// <summary>
        /// Written both by the ArchivingScenario setter and by radioScenario_CheckedChanged, so the
        /// property always reports the last radio the user checked.
        /// </summary>
        ArchivingScenario m_ArchivingScenario;
        #endregion
        #region properties
        internal int TabPageIndex { set { tabWindow.SelectedTabPageIndex = value; } get { return tabWindow.SelectedTabPageIndex; } }
        /// <summary>
        /// Setters like this one call Trim on the incoming value, so passing null throws a
        /// NullReferenceException.
        /// </summary>
        internal string ClientNumber { set { txtClientNumber.Text = value.Trim(); } get { return txtClientNumber.Text.Trim(); } }
        internal bool Log { set { chkLog.Checked = value; } get { return chkLog.Checked; } }
        internal string UserName { set { txtUserName.Text = value.Trim(); } get { return txtUserName.Text.Trim(); } }
        internal string Password { set { txtPassword.Text = value.Trim(); } get { return txtPassword.Text.Trim(); } }
        internal string SapServer { set { txtSapServer.Text = value.Trim(); } get { return txtSapServer.Text.Trim(); } }
        /// <summary>
        /// The getter unboxes EditValue directly, so it needs EditValue to hold a boxed int, as the
        /// setter stores it. The designer's initial value is the string "0".
        /// </summary>
        internal int SystemNumber { set { txtSystemNumber.EditValue = value; } get { return (int)txtSystemNumber.EditValue; } }
        internal string GatewayHost { set { txtGatewayHost.Text = value.Trim(); } get { return txtGatewayHost.Text.Trim(); } }
        internal string GatewayService { set { txtGatewayService.Text = value.Trim(); } get { return txtGatewayService.Text.Trim(); } }
        internal string Language { set { lstLanguage.Text = value.Trim(); } get { return lstLanguage.Text.Trim(); } }

        internal Guid FileType
        {
            set
            {
                // Linear search by Id. If no file type matches, the current selection is left
                // unchanged.
                foreach (GALRANIA.Common.FileType fileType in m_FileType)
                {
                    if (value == fileType.Id)
                    {
                        lstFileType.SelectedItem = fileType;
                        break;
                    }
                }
            }

            // With nothing selected, SelectedItem is null and reading Id throws.
            get { return ((GALRANIA.Common.FileType)lstFileType.SelectedItem).Id; }
        }

        internal string DocumentClass { set { lstDocumentClass.Text = value.Trim(); } get { return lstDocumentClass.Text.Trim(); } }
        internal string RepositoryId { set { lstRepository.Text = value.Trim(); } get { return lstRepository.Text.Trim(); } }
        internal ArchivingScenario ArchivingScenario
        {
            set
            {
                // The value is stored before the switch, so a value outside the three cases is
                // kept but no radio gets checked. Checking a radio raises CheckedChanged, which
                // parses the same scenario back and calls EnableScenarios.
                switch ((m_ArchivingScenario = value))
                {
                    case ArchivingScenario.LateBarcode:
                        radioLateBarcode.Checked = true;
                        break;
                    case ArchivingScenario.EarlyBarcode:
                        radioEarlyBarcode.Checked = true;
                        break;
                    case ArchivingScenario.EarlyWorkflow:
                        radioEarlyWorkflow.Checked = true;
                        break;
                }
            }
            get { return m_ArchivingScenario; }
        }

        internal string LateBarcode
        {
            set
            {
                lstLateBarcode.Text = value.Trim();
                // The name is compared after trimming. A saved "PO" on a job whose only field is
                // "Invoice" turns red, and btnOK_Click then refuses it until the user picks a name
                // from the list.
                lstLateBarcode.Properties.Appearance.ForeColor = m_IndexFieldNames.Contains(lstLateBarcode.Text) ? Appearance.ForeColor : Color.Red;
            }
            get { return lstLateBarcode.Text.Trim(); }
        }

        internal bool CheckInternalBarcode { set { checkInternalBarcode.Checked = value; } get { return checkInternalBarcode.Checked; } }

        internal string EarlyBarcode
        {
            set
            {
                lstEarlyBarcode.Text = value.Trim();
                // Same red-marker rule as LateBarcode, applied against the same index-field names.
                lstEarlyBarcode.Properties.Appearance.ForeColor = m_IndexFieldNames.Contains(lstEarlyBarcode.Text) ? Appearance.ForeColor : Color.Red;
            }
            get { return lstEarlyBarcode.Text.Trim(); }
        }

        internal bool CheckExternalBarcode { set { checkExternalBarcode.Checked = value; } get { return checkExternalBarcode.Checked; } }
        /// <summary>
        /// Stored in normalized form and shown in localized form. EvaluateDocumentType converts in
        /// both directions.
        /// </summary>
        internal string DocumentType { set { txtDocumentType.Text = EvaluateDocumentType.Instance.Localize(value); } get { return EvaluateDocumentType.Instance.Normalize(txtDocumentType.Text); } }
        #endregion

        internal SetupDialog(IList<KEI.IExporter> exporters, KEI.IJob job, IDictionary<string, string> releaseData, KEI.IApplication licenseData)
        {
            // Must come first: the controls and the designer caption that the next line captures
            // only exist after InitializeComponent runs.
            InitializeComponent();
            m_CaptionFormat = Text;

            m_IndexFieldNames = new List<string>();
            m_IndexFieldValues = new List<string>();
            // When IndexFields is null, both lists stay empty, so any saved barcode name will be
            // shown in red.
            if (job.IndexFields != null)
            {
                foreach (KEI.IIndexField fieldInformation in job.IndexFields)
                {
                    m_IndexFieldNames.Add(fieldInformation.Label);
                    m_IndexFieldValues.Add("@" + fieldInformation.Label);
                }
            }            

            // Forces the bar manager to create its links before UpdateMenu fills the document type
            // popup from the field names.
            barManagerForPopupMenu.ForceLinkCreate();
            EvaluateDocumentType.Instance.UpdateMenu(popupMenuDocumentType, popupMenuDocumentType_ItemClick, m_IndexFieldNames);
            m_LicenseData = licenseData;
            m_FileType = new List<GALRANIA.Common.FileType>();

            foreach(KEI.IExporter exporter in exporters)
            {
                // Only exporters that implement IDocumentOutputConverter become selectable file
                // types; all others are skipped.
                if(exporter is KEI.IDocumentOutputConverter)
                    m_FileType.Add(new GALRANIA.Common.FileType(exporter, job, releaseData));
            }

            lstFileType.Properties.Items.AddRange(m_FileType);

            var fields = new List<string>();
            // The leading blank entry lets a barcode be cleared. OK still rejects a blank barcode
            // while its scenario is active.
            fields.Add(string.Empty);
            fields.AddRange(m_IndexFieldNames);
            lstLateBarcode.Properties.Items.AddRange(fields);
            lstEarlyBarcode.Properties.Items.AddRange(fields);
        }

        void SetupDialog_Load(object sender, EventArgs e)
        {
            // The width may grow up to the primary screen's width, but the height is pinned to its
            // current value. The next line stops the form shrinking below its starting size.
            MaximumSize = new Size(Screen.PrimaryScreen.Bounds.Width, Size.Height);
            MinimumSize = new Size(Size.Width, Size.Height);

            // These handlers are attached to static events and removed again in
            // SetupDialog_FormClosing; otherwise the shared settings would keep a closed dialog
            // referenced.
            GALRANIA.Common.ExportConnectorSettings.Activated += OnActivated;
            GALRANIA.Common.ExportConnectorSettings.Expired += OnExpired;
            InitExportConnectorSettings();
            EnableScenarios();
            // Clears the preview label. After this it is only filled when the document type text
            // changes.
            lblSampleDocumentType.Text = string.Empty;
        }

        void SetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            GALRANIA.Common.ExportConnectorSettings.Activated -= OnActivated;
            GALRANIA.Common.ExportConnectorSettings.Expired -= OnExpired;
        }

        void btnConnect_Click(object sender, EventArgs e)
        {
            using (new GALRANIA.Common.WaitCursor(this))
            {
                // This variable doubles as the error box caption. It reads "Missing information"
                // if validation throws and is switched to "Connection failed" once validation has
                // passed.
                var message = "Missing information";                
                try
                {
                    CheckConnectionSettings();
                    
                    message = "Connection failed";
                    // Cleared before the test, so repeated connects do not duplicate entries, and
                    // a failed test leaves the repository list empty.
                    lstRepository.Properties.Items.Clear();
                    lstRepository.Properties.Items.AddRange(Lanlefen.SapConnector.TestConnection(chkLog.Checked, ClientNumber, UserName, Password, SapServer, SystemNumber, GatewayHost, GatewayService, Language));
                    _ = XtraMessageBox.Show("Connection successful.", "Connected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception exception)
                {
                    _ = XtraMessageBox.Show(exception.Message, message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        void lstFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes m_FileType by the combo position, which assumes a valid index and the same
            // ordering as the combo items.
            btnFileTypeSetup.Enabled = m_FileType.ElementAt(lstFileType.SelectedIndex).IsCustomizable;
        }

        void btnFileTypeSetup_Click(object sender, EventArgs e)
        {
            ((GALRANIA.Common.FileType)lstFileType.SelectedItem).Setup();
        }

        void radioScenario_CheckedChanged(object sender, EventArgs e)
        {
            // All three radios share this handler. The radio being unchecked reports its
            // ValueUnchecked of null and is ignored, so only the newly checked radio updates the
            // scenario.
            var value = (string)(sender as CheckEdit).EditValue;
            if (value != null)
            {
                // The ValueChecked strings "LateBarcode", "EarlyBarcode" and "EarlyWorkflow" must
                // match ArchivingScenario member names exactly, or Enum.Parse throws.
                m_ArchivingScenario = (ArchivingScenario)Enum.Parse(typeof(ArchivingScenario), value);
                EnableScenarios();
            }
        }

        void EnableScenarios()
        {
            // Each scenario owns one row of controls, so for any of the three scenarios exactly
            // one row is enabled. btnOK_Click uses Enabled to decide which barcode fields to
            // check.
            lblBarcodeLate.Enabled = lstLateBarcode.Enabled = checkInternalBarcode.Enabled = (ArchivingScenario == ArchivingScenario.LateBarcode);
            lblBarcodeEarly.Enabled = lstEarlyBarcode.Enabled = checkExternalBarcode.Enabled = (ArchivingScenario == ArchivingScenario.EarlyBarcode);
            lblDocumentType.Enabled = txtDocumentType.Enabled = btnDocumentTypeSetup.Enabled = (ArchivingScenario == ArchivingScenario.EarlyWorkflow);
            lblSampleDocumentType.Enabled = lblDocumentType.Enabled;
        }

        void lstLateBarcode_SelectedValueChanged(object sender, EventArgs e)
        {
            // Picking from the list clears the red invalid marker. The text editor is disabled, so
            // only listed names can be chosen.
            lstLateBarcode.Properties.Appearance.ForeColor = Appearance.ForeColor;
        }

        void lstEarlyBarcode_SelectedValueChanged(object sender, EventArgs e)
        {
            lstEarlyBarcode.Properties.Appearance.ForeColor = Appearance.ForeColor;
        }

        void txtDocumentType_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The preview substitutes 12345 and the "@"-prefixed labels for real values. Any
                // exception clears the preview and turns the text red, and OK then rejects the
                // document type.
                lblSampleDocumentType.Text = EvaluateDocumentType.Instance.Evaluate(EvaluateDocumentType.Instance.Normalize(txtDocumentType.Text), 12345, m_IndexFieldValues);
                txtDocumentType.Properties.Appearance.ForeColor = Appearance.ForeColor;                
            }
            catch
            {
                lblSampleDocumentType.Text = string.Empty;
                txtDocumentType.Properties.Appearance.ForeColor = Color.Red;
            }
        }

        void btnDocumentTypeSetup_Click(object sender, EventArgs e)
        {
            // Control locations are relative to their parents, so the offsets of the group, the
            // tab page and the tab control are added to reach form client coordinates. For
            // example, the button at (452,254) with height 23 gives (452,277), plus the group's
            // (13,107) gives (465,384), before the tab page and tab control offsets are added.
            Point location = btnDocumentTypeSetup.Location;
            location.Offset(0, btnDocumentTypeSetup.Height);
            location.Offset(grpArchivingScenario.Location);
            location.Offset(tabArchiving.Location);
            location.Offset(tabWindow.Location);
            popupMenuDocumentType.ShowPopup(PointToScreen(location));
        }
                
        void popupMenuDocumentType_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GALRANIA.Common.EvaluateText.UpdateText(txtDocumentType, e.Item);
        }

        private void barManagerForPopupMenu_HighlightedLinkChanged(object sender, DevExpress.XtraBars.HighlightedLinkChangedEventArgs e)
        {
            GALRANIA.Common.EvaluateText.ToolTip(barManagerForPopupMenu, e.Link);
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            using (new GALRANIA.Common.WaitCursor(this))
            {
                // Mirrors InitExportConnectorSettings: the dialog only opens when the button would
                // be both visible and enabled.
                if (GALRANIA.Common.ExportConnectorSettings.Instance.ExpressActivated)
                {
                    if (!GALRANIA.Common.ExportConnectorSettings.Instance.IsActivated || GALRANIA.Common.ExportConnectorSettings.Instance.IsExpiring)
                    {
                        // The activation dialog is pre-filled with the current activation code and
                        // disposed when the using block ends.
                        using (var activation = new GALRANIA.Common.ActivationDialog(m_LicenseData){ActivationCode = GALRANIA.Common.ExportConnectorSettings.Instance.ActivationCode})
                            activation.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// The same handler serves the Help button, the caption help button and F1 help requests.
        /// The EventArgs parameter accepts their CancelEventArgs and HelpEventArgs.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            _ = Process.Start("http://help.example/erp/erp-help/");
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            using (new GALRANIA.Common.WaitCursor(this))
            {
                // The result stays None while the checks run, so a validation failure keeps the
                // dialog open with focus on the offending field and its tab selected.
                try
                {
                    // Checks run in this order: connection, document class, repository, barcodes,
                    // then document type. Only the first failure is reported.
                    CheckConnectionSettings();

                    if (string.IsNullOrEmpty(DocumentClass))
                    {
                        tabWindow.SelectedTabPageIndex = 1;
                        _ = lstDocumentClass.Focus();
                        throw new Exception("Please enter a Document class.");
                    }

                    if (string.IsNullOrEmpty(RepositoryId))
                    {
                        tabWindow.SelectedTabPageIndex = 0;
                        _ = lstRepository.Focus();
                        throw new Exception("Please enter an ArchiveLink Repository.");
                    }

                    if (lstLateBarcode.Enabled)
                    {
                        if (lstLateBarcode.Properties.Appearance.ForeColor == Color.Red || string.IsNullOrEmpty(LateBarcode))
                        {
                            tabWindow.SelectedTabPageIndex = 1;
                            _ = lstLateBarcode.Focus();
                            throw new Exception("Please enter select a index field for Barcode.");
                        }
                    }

                    if (lstEarlyBarcode.Enabled)
                    {
                        if (lstEarlyBarcode.Properties.Appearance.ForeColor == Color.Red || string.IsNullOrEmpty(EarlyBarcode))
                        {
                            tabWindow.SelectedTabPageIndex = 1;
                            _ = lstEarlyBarcode.Focus();
                            throw new Exception("Please enter select a index field for Barcode.");
                        }
                    }

                    // A red document type blocks OK even when the workflow scenario is not
                    // selected. Emptiness only counts while the field is enabled.
                    if (txtDocumentType.Properties.Appearance.ForeColor == Color.Red || (txtDocumentType.Enabled && string.IsNullOrEmpty(DocumentType)))
                    {
                        tabWindow.SelectedTabPageIndex = 1;
                        _ = txtDocumentType.Focus();
                        throw new Exception("Please enter a Workflow document type.");
                    }
                }
                catch (Exception exception)
                {
                    _ = XtraMessageBox.Show(exception.Message, "Missing information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // This warning appears only after validation has passed; the result is set to OK
                // once it is answered Yes, and No keeps the dialog open.
                if (Log)
                {
                    // Yes is the default button. Any answer other than Yes leaves DialogResult
                    // unset, so the dialog stays open.
                    if (DialogResult.Yes != XtraMessageBox.Show(string.Format("Logging is enabled.\r\n\r\nThe communication information will be saved in:\r\n{0}\r\n\r\nThis option should only be used temporarily during testing.\r\n\r\nDo you want to continue?", ExportConnector.LogDirectory), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                    {
                        return;
                    }
                }

                // Setting DialogResult on a modal form closes it and returns OK to the caller.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Only the client number, user name, password, language and server are required. The
        /// system number and the gateway host and service are not checked. Each failure selects tab
        /// 0, focuses the field and throws, and callers catch the exception and show its message.
        /// </summary>
        void CheckConnectionSettings()
        {
            if (string.IsNullOrEmpty(ClientNumber))
            {
                tabWindow.SelectedTabPageIndex = 0;
                _ = txtClientNumber.Focus();
                throw new Exception("Please enter a Client number.");
            }

            if (string.IsNullOrEmpty(UserName))
            {
                tabWindow.SelectedTabPageIndex = 0;
                _ = txtUserName.Focus();
                throw new Exception("Please enter a User name.");
            }

            if (string.IsNullOrEmpty(Password))
            {
                tabWindow.SelectedTabPageIndex = 0;
                _ = txtPassword.Focus();
                throw new Exception("Please enter a Password.");
            }

            if (string.IsNullOrEmpty(Language))
            {
                tabWindow.SelectedTabPageIndex = 0;
                _ = lstLanguage.Focus();
                throw new Exception("Please enter a two letter language code.");
            }

            if (string.IsNullOrEmpty(SapServer))
            {
                tabWindow.SelectedTabPageIndex = 0;
                _ = txtSapServer.Focus();
                throw new Exception("Please enter a SAP server.");
            }
        }

        void OnActivated(object sender, EventArgs e)
        {
            // Activation and expiry both rebuild the caption and the Activate button state from
            // the shared settings.
            InitExportConnectorSettings();
        }

        void OnExpired(object sender, EventArgs e)
        {
            InitExportConnectorSettings();
        }

        void InitExportConnectorSettings()
        {
            // The button is visible when the connector is not activated or is expiring, and
            // enabled only if ExpressActivated is also true.
            btnActivate.Visible = !GALRANIA.Common.ExportConnectorSettings.Instance.IsActivated || GALRANIA.Common.ExportConnectorSettings.Instance.IsExpiring;
            btnActivate.Enabled = GALRANIA.Common.ExportConnectorSettings.Instance.ExpressActivated && btnActivate.Visible;
            // For example, expiring and expired gives " - Trial mode (Expired)", activated and not
            // expiring gives "", and neither activated nor expiring gives " - Demonstration mode";
            // {0} takes the assembly version.
            Text = string.Format(m_CaptionFormat, GALRANIA.Common.Utilities.GetAssemblyVersion(GetType()),
                GALRANIA.Common.ExportConnectorSettings.Instance.IsExpiring ? " - Trial mode" + (GALRANIA.Common.ExportConnectorSettings.Instance.IsExpired ? " (Expired)" : "") : GALRANIA.Common.ExportConnectorSettings.Instance.IsActivated ? "" : " - Demonstration mode");
        }

        void btnCertificate_Click(object sender, EventArgs e)
        {
            using (new GALRANIA.Common.WaitCursor(this))
            {
                var message = "Missing information";                
                try
                {
                    CheckConnectionSettings();
                    // Sending a certificate additionally needs a repository. The emptiness check
                    // uses the trimmed RepositoryId, while the call below sends the raw combo
                    // text.
                    if (string.IsNullOrEmpty(RepositoryId))
                    {
                        tabWindow.SelectedTabPageIndex = 0;
                        _ = lstRepository.Focus();
                        throw new Exception("Please enter an ArchiveLink Repository.");
                    }
                                        
                    message = "Failed to send certificate";
                    Lanlefen.SapConnector.SendCertificate(chkLog.Checked, ClientNumber, UserName, Password, SapServer, SystemNumber, GatewayHost, GatewayService, Language, lstRepository.Text);
                    _ = XtraMessageBox.Show("Certificate successfully sent.", "Send Certificate", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception exception)
                {
                    _ = XtraMessageBox.Show(exception.Message, message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
