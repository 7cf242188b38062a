namespace VELTELIX._3.Dialogs
{
    partial class SetupDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupDialog));
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            this.tabWindow = new DevExpress.XtraTab.XtraTabControl();
            this.tabSapConnection = new DevExpress.XtraTab.XtraTabPage();
            this.grpUserInformation = new DevExpress.XtraEditors.GroupControl();
            this.chkLog = new DevExpress.XtraEditors.CheckEdit();
            this.tipLanguage = new DevExpress.XtraEditors.PictureEdit();
            this.lstLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblLanguage = new DevExpress.XtraEditors.LabelControl();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.lblClientNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.txtClientNumber = new DevExpress.XtraEditors.TextEdit();
            this.grpContentRepsoitory = new DevExpress.XtraEditors.GroupControl();
            this.btnCertificate = new DevExpress.XtraEditors.SimpleButton();
            this.lstRepository = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRepositories = new DevExpress.XtraEditors.LabelControl();
            this.txtRepositoryID = new DevExpress.XtraEditors.TextEdit();
            this.tipRepositoryID = new DevExpress.XtraEditors.PictureEdit();
            this.lblContentRepositoryID = new DevExpress.XtraEditors.LabelControl();
            this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
            this.grpConnection = new DevExpress.XtraEditors.GroupControl();
            this.txtSystemNumber = new DevExpress.XtraEditors.TextEdit();
            this.tipGatewayHost = new DevExpress.XtraEditors.PictureEdit();
            this.tipSapServer = new DevExpress.XtraEditors.PictureEdit();
            this.txtSapServer = new DevExpress.XtraEditors.TextEdit();
            this.txtGatewayHost = new DevExpress.XtraEditors.TextEdit();
            this.txtGatewayService = new DevExpress.XtraEditors.TextEdit();
            this.lblGatewayService = new DevExpress.XtraEditors.LabelControl();
            this.lblGatewayHost = new DevExpress.XtraEditors.LabelControl();
            this.lblSystemNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblSAPServer = new DevExpress.XtraEditors.LabelControl();
            this.tabArchiving = new DevExpress.XtraTab.XtraTabPage();
            this.grpArchivingScenario = new DevExpress.XtraEditors.GroupControl();
            this.checkInternalBarcode = new DevExpress.XtraEditors.CheckEdit();
            this.checkExternalBarcode = new DevExpress.XtraEditors.CheckEdit();
            this.lstLateBarcode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipCheckExternalBarcode = new DevExpress.XtraEditors.PictureEdit();
            this.toolTipControllerForLongTips = new DevExpress.Utils.ToolTipController(this.components);
            this.tipCheckInternalBarcode = new DevExpress.XtraEditors.PictureEdit();
            this.lblSampleDocumentType = new DevExpress.XtraEditors.LabelControl();
            this.radioEarlyWorkflow = new DevExpress.XtraEditors.CheckEdit();
            this.radioEarlyBarcode = new DevExpress.XtraEditors.CheckEdit();
            this.radioLateBarcode = new DevExpress.XtraEditors.CheckEdit();
            this.tipLateBarcode = new DevExpress.XtraEditors.PictureEdit();
            this.txtDocumentType = new DevExpress.XtraEditors.TextEdit();
            this.btnDocumentTypeSetup = new DevExpress.XtraEditors.SimpleButton();
            this.tipDocumentType = new DevExpress.XtraEditors.PictureEdit();
            this.tipEarlyWorkflow = new DevExpress.XtraEditors.PictureEdit();
            this.lblDocumentType = new DevExpress.XtraEditors.LabelControl();
            this.lstEarlyBarcode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tipBarcodeEarly = new DevExpress.XtraEditors.PictureEdit();
            this.lblBarcodeEarly = new DevExpress.XtraEditors.LabelControl();
            this.tipBarcodeLate = new DevExpress.XtraEditors.PictureEdit();
            this.lblBarcodeLate = new DevExpress.XtraEditors.LabelControl();
            this.tipEarlyBarcode = new DevExpress.XtraEditors.PictureEdit();
            this.grpImageFile = new DevExpress.XtraEditors.GroupControl();
            this.tipDocumentClass = new DevExpress.XtraEditors.PictureEdit();
            this.lstDocumentClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDocumentClass = new DevExpress.XtraEditors.LabelControl();
            this.btnFileTypeSetup = new DevExpress.XtraEditors.SimpleButton();
            this.lstFileType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFileType = new DevExpress.XtraEditors.LabelControl();
            this.popupMenuDocumentType = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManagerForPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.toolTipControllerForPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnActivate = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabWindow)).BeginInit();
            this.tabWindow.SuspendLayout();
            this.tabSapConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpUserInformation)).BeginInit();
            this.grpUserInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpContentRepsoitory)).BeginInit();
            this.grpContentRepsoitory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstRepository.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepositoryID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipRepositoryID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConnection)).BeginInit();
            this.grpConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSystemNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipGatewayHost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSapServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSapServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGatewayHost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGatewayService.Properties)).BeginInit();
            this.tabArchiving.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpArchivingScenario)).BeginInit();
            this.grpArchivingScenario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkInternalBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkExternalBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLateBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCheckExternalBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCheckInternalBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioEarlyWorkflow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioEarlyBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioLateBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLateBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDocumentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipEarlyWorkflow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstEarlyBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBarcodeEarly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBarcodeLate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipEarlyBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpImageFile)).BeginInit();
            this.grpImageFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDocumentClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDocumentClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDocumentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // tabWindow
            // 
            this.tabWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabWindow.Location = new System.Drawing.Point(13, 13);
            this.tabWindow.Name = "tabWindow";
            this.tabWindow.SelectedTabPage = this.tabSapConnection;
            this.tabWindow.Size = new System.Drawing.Size(560, 428);
            this.tabWindow.TabIndex = 0;
            this.tabWindow.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabSapConnection,
            this.tabArchiving});
            // 
            // tabSapConnection
            // 
            this.tabSapConnection.Controls.Add(this.grpUserInformation);
            this.tabSapConnection.Controls.Add(this.grpContentRepsoitory);
            this.tabSapConnection.Controls.Add(this.btnConnect);
            this.tabSapConnection.Controls.Add(this.grpConnection);
            this.tabSapConnection.Name = "tabSapConnection";
            this.tabSapConnection.Size = new System.Drawing.Size(558, 403);
            this.tabSapConnection.Text = "&SAP Connection";
            // 
            // grpUserInformation
            // 
            this.grpUserInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpUserInformation.Controls.Add(this.chkLog);
            this.grpUserInformation.Controls.Add(this.tipLanguage);
            this.grpUserInformation.Controls.Add(this.lstLanguage);
            this.grpUserInformation.Controls.Add(this.lblLanguage);
            this.grpUserInformation.Controls.Add(this.lblPassword);
            this.grpUserInformation.Controls.Add(this.lblUserName);
            this.grpUserInformation.Controls.Add(this.lblClientNumber);
            this.grpUserInformation.Controls.Add(this.txtPassword);
            this.grpUserInformation.Controls.Add(this.txtUserName);
            this.grpUserInformation.Controls.Add(this.txtClientNumber);
            this.grpUserInformation.Location = new System.Drawing.Point(13, 13);
            this.grpUserInformation.Name = "grpUserInformation";
            this.grpUserInformation.Size = new System.Drawing.Size(532, 134);
            this.grpUserInformation.TabIndex = 0;
            this.grpUserInformation.Text = "User Information";
            // 
            // chkLog
            // 
            this.chkLog.Location = new System.Drawing.Point(194, 28);
            this.chkLog.Name = "chkLog";
            this.chkLog.Properties.Caption = "Log communication";
            this.chkLog.Size = new System.Drawing.Size(129, 19);
            this.chkLog.TabIndex = 2;
            // 
            // tipLanguage
            // 
            this.tipLanguage.EditValue = global::VELTELIX._3.Properties.Resources.Info;
            this.tipLanguage.Location = new System.Drawing.Point(93, 105);
            this.tipLanguage.Name = "tipLanguage";
            this.tipLanguage.Properties.AllowFocused = false;
            this.tipLanguage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLanguage.Properties.Appearance.Options.UseBackColor = true;
            this.tipLanguage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipLanguage.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = "EN, DE, FR, IT,... Language used for SAP error messages";
            superToolTip1.Items.Add(toolTipItem1);
            this.tipLanguage.SuperTip = superToolTip1;
            this.tipLanguage.TabIndex = 8;
            // 
            // lstLanguage
            // 
            this.lstLanguage.EditValue = "EN";
            this.lstLanguage.Location = new System.Drawing.Point(120, 106);
            this.lstLanguage.Name = "lstLanguage";
            this.lstLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstLanguage.Properties.Items.AddRange(new object[] {
            "EN",
            "DE",
            "ES",
            "FR",
            "IT"});
            this.lstLanguage.Size = new System.Drawing.Size(41, 20);
            this.lstLanguage.TabIndex = 9;
            // 
            // lblLanguage
            // 
            this.lblLanguage.Location = new System.Drawing.Point(13, 109);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(51, 13);
            this.lblLanguage.TabIndex = 7;
            this.lblLanguage.Text = "&Language:";
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(13, 83);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(50, 13);
            this.lblPassword.TabIndex = 5;
            this.lblPassword.Text = "&Password:";
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(13, 57);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(55, 13);
            this.lblUserName.TabIndex = 3;
            this.lblUserName.Text = "&User name:";
            // 
            // lblClientNumber
            // 
            this.lblClientNumber.Location = new System.Drawing.Point(13, 31);
            this.lblClientNumber.Name = "lblClientNumber";
            this.lblClientNumber.Size = new System.Drawing.Size(70, 13);
            this.lblClientNumber.TabIndex = 0;
            this.lblClientNumber.Text = "&Client number:";
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.Location = new System.Drawing.Point(120, 80);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(406, 20);
            this.txtPassword.TabIndex = 6;
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserName.Location = new System.Drawing.Point(120, 54);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(406, 20);
            this.txtUserName.TabIndex = 4;
            // 
            // txtClientNumber
            // 
            this.txtClientNumber.Location = new System.Drawing.Point(120, 28);
            this.txtClientNumber.Name = "txtClientNumber";
            this.txtClientNumber.Size = new System.Drawing.Size(68, 20);
            this.txtClientNumber.TabIndex = 1;
            // 
            // grpContentRepsoitory
            // 
            this.grpContentRepsoitory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpContentRepsoitory.Controls.Add(this.btnCertificate);
            this.grpContentRepsoitory.Controls.Add(this.lstRepository);
            this.grpContentRepsoitory.Controls.Add(this.lblRepositories);
            this.grpContentRepsoitory.Controls.Add(this.txtRepositoryID);
            this.grpContentRepsoitory.Controls.Add(this.tipRepositoryID);
            this.grpContentRepsoitory.Controls.Add(this.lblContentRepositoryID);
            this.grpContentRepsoitory.Location = new System.Drawing.Point(13, 335);
            this.grpContentRepsoitory.Name = "grpContentRepsoitory";
            this.grpContentRepsoitory.Size = new System.Drawing.Size(532, 55);
            this.grpContentRepsoitory.TabIndex = 3;
            this.grpContentRepsoitory.Text = "Content Repository";
            // 
            // btnCertificate
            // 
            this.btnCertificate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCertificate.Location = new System.Drawing.Point(422, 25);
            this.btnCertificate.Name = "btnCertificate";
            this.btnCertificate.Size = new System.Drawing.Size(105, 23);
            this.btnCertificate.TabIndex = 2;
            this.btnCertificate.Text = "Send certificate";
            this.btnCertificate.Click += new System.EventHandler(this.btnCertificate_Click);
            // 
            // lstRepository
            // 
            this.lstRepository.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstRepository.Location = new System.Drawing.Point(120, 27);
            this.lstRepository.Name = "lstRepository";
            this.lstRepository.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstRepository.Size = new System.Drawing.Size(296, 20);
            this.lstRepository.TabIndex = 1;
            // 
            // lblRepositories
            // 
            this.lblRepositories.Location = new System.Drawing.Point(13, 30);
            this.lblRepositories.Name = "lblRepositories";
            this.lblRepositories.Size = new System.Drawing.Size(56, 13);
            this.lblRepositories.TabIndex = 0;
            this.lblRepositories.Text = "Repository:";
            // 
            // txtRepositoryID
            // 
            this.txtRepositoryID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRepositoryID.Enabled = false;
            this.txtRepositoryID.Location = new System.Drawing.Point(191, 37);
            this.txtRepositoryID.Name = "txtRepositoryID";
            this.txtRepositoryID.Size = new System.Drawing.Size(335, 20);
            this.txtRepositoryID.TabIndex = 5;
            this.txtRepositoryID.Visible = false;
            // 
            // tipRepositoryID
            // 
            this.tipRepositoryID.EditValue = global::VELTELIX._3.Properties.Resources.Info;
            this.tipRepositoryID.Enabled = false;
            this.tipRepositoryID.Location = new System.Drawing.Point(166, 36);
            this.tipRepositoryID.Name = "tipRepositoryID";
            this.tipRepositoryID.Properties.AllowFocused = false;
            this.tipRepositoryID.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipRepositoryID.Properties.Appearance.Options.UseBackColor = true;
            this.tipRepositoryID.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipRepositoryID.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = "SAP Content repository ID where the images are stored.";
            superToolTip2.Items.Add(toolTipItem2);
            this.tipRepositoryID.SuperTip = superToolTip2;
            this.tipRepositoryID.TabIndex = 4;
            this.tipRepositoryID.Visible = false;
            // 
            // lblContentRepositoryID
            // 
            this.lblContentRepositoryID.Enabled = false;
            this.lblContentRepositoryID.Location = new System.Drawing.Point(13, 40);
            this.lblContentRepositoryID.Name = "lblContentRepositoryID";
            this.lblContentRepositoryID.Size = new System.Drawing.Size(109, 13);
            this.lblContentRepositoryID.TabIndex = 3;
            this.lblContentRepositoryID.Text = "Content repository &ID:";
            this.lblContentRepositoryID.Visible = false;
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnect.Location = new System.Drawing.Point(435, 303);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(105, 23);
            this.btnConnect.TabIndex = 2;
            this.btnConnect.Text = "&Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // grpConnection
            // 
            this.grpConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpConnection.Controls.Add(this.txtSystemNumber);
            this.grpConnection.Controls.Add(this.tipGatewayHost);
            this.grpConnection.Controls.Add(this.tipSapServer);
            this.grpConnection.Controls.Add(this.txtSapServer);
            this.grpConnection.Controls.Add(this.txtGatewayHost);
            this.grpConnection.Controls.Add(this.txtGatewayService);
            this.grpConnection.Controls.Add(this.lblGatewayService);
            this.grpConnection.Controls.Add(this.lblGatewayHost);
            this.grpConnection.Controls.Add(this.lblSystemNumber);
            this.grpConnection.Controls.Add(this.lblSAPServer);
            this.grpConnection.Location = new System.Drawing.Point(13, 160);
            this.grpConnection.Name = "grpConnection";
            this.grpConnection.Size = new System.Drawing.Size(532, 134);
            this.grpConnection.TabIndex = 1;
            this.grpConnection.Text = "Connection";
            // 
            // txtSystemNumber
            // 
            this.txtSystemNumber.EditValue = "0";
            this.txtSystemNumber.Location = new System.Drawing.Point(120, 54);
            this.txtSystemNumber.Name = "txtSystemNumber";
            this.txtSystemNumber.Properties.DisplayFormat.FormatString = "N0";
            this.txtSystemNumber.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSystemNumber.Properties.EditFormat.FormatString = "N0";
            this.txtSystemNumber.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSystemNumber.Properties.Mask.BeepOnError = true;
            this.txtSystemNumber.Properties.Mask.EditMask = "d";
            this.txtSystemNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSystemNumber.Size = new System.Drawing.Size(41, 20);
            this.txtSystemNumber.TabIndex = 4;
            // 
            // tipGatewayHost
            // 
            this.tipGatewayHost.EditValue = global::VELTELIX._3.Properties.Resources.Info;
            this.tipGatewayHost.Location = new System.Drawing.Point(93, 79);
            this.tipGatewayHost.Name = "tipGatewayHost";
            this.tipGatewayHost.Properties.AllowFocused = false;
            this.tipGatewayHost.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipGatewayHost.Properties.Appearance.Options.UseBackColor = true;
            this.tipGatewayHost.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipGatewayHost.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "Name or IP Address of the SAP Gateway";
            superToolTip3.Items.Add(toolTipItem3);
            this.tipGatewayHost.SuperTip = superToolTip3;
            this.tipGatewayHost.TabIndex = 6;
            // 
            // tipSapServer
            // 
            this.tipSapServer.EditValue = global::VELTELIX._3.Properties.Resources.Info;
            this.tipSapServer.Location = new System.Drawing.Point(93, 27);
            this.tipSapServer.Name = "tipSapServer";
            this.tipSapServer.Properties.AllowFocused = false;
            this.tipSapServer.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipSapServer.Properties.Appearance.Options.UseBackColor = true;
            this.tipSapServer.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipSapServer.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = "Name or IP Address of the SAP Server";
            superToolTip4.Items.Add(toolTipItem4);
            this.tipSapServer.SuperTip = superToolTip4;
            this.tipSapServer.TabIndex = 1;
            // 
            // txtSapServer
            // 
            this.txtSapServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSapServer.Location = new System.Drawing.Point(120, 28);
            this.txtSapServer.Name = "txtSapServer";
            this.txtSapServer.Size = new System.Drawing.Size(406, 20);
            this.txtSapServer.TabIndex = 2;
            // 
            // txtGatewayHost
            // 
            this.txtGatewayHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGatewayHost.Location = new System.Drawing.Point(120, 80);
            this.txtGatewayHost.Name = "txtGatewayHost";
            this.txtGatewayHost.Size = new System.Drawing.Size(406, 20);
            this.txtGatewayHost.TabIndex = 7;
            // 
            // txtGatewayService
            // 
            this.txtGatewayService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGatewayService.Location = new System.Drawing.Point(120, 106);
            this.txtGatewayService.Name = "txtGatewayService";
            this.txtGatewayService.Size = new System.Drawing.Size(406, 20);
            this.txtGatewayService.TabIndex = 9;
            // 
            // lblGatewayService
            // 
            this.lblGatewayService.Location = new System.Drawing.Point(13, 109);
            this.lblGatewayService.Name = "lblGatewayService";
            this.lblGatewayService.Size = new System.Drawing.Size(85, 13);
            this.lblGatewayService.TabIndex = 8;
            this.lblGatewayService.Text = "&Gateway Service:";
            // 
            // lblGatewayHost
            // 
            this.lblGatewayHost.Location = new System.Drawing.Point(13, 83);
            this.lblGatewayHost.Name = "lblGatewayHost";
            this.lblGatewayHost.Size = new System.Drawing.Size(72, 13);
            this.lblGatewayHost.TabIndex = 5;
            this.lblGatewayHost.Text = "Gateway &Host:";
            // 
            // lblSystemNumber
            // 
            this.lblSystemNumber.Location = new System.Drawing.Point(13, 57);
            this.lblSystemNumber.Name = "lblSystemNumber";
            this.lblSystemNumber.Size = new System.Drawing.Size(79, 13);
            this.lblSystemNumber.TabIndex = 3;
            this.lblSystemNumber.Text = "S&ystem Number:";
            // 
            // lblSAPServer
            // 
            this.lblSAPServer.Location = new System.Drawing.Point(13, 31);
            this.lblSAPServer.Name = "lblSAPServer";
            this.lblSAPServer.Size = new System.Drawing.Size(58, 13);
            this.lblSAPServer.TabIndex = 0;
            this.lblSAPServer.Text = "SAP Se&rver:";
            // 
            // tabArchiving
            // 
            this.tabArchiving.Controls.Add(this.grpArchivingScenario);
            this.tabArchiving.Controls.Add(this.grpImageFile);
            this.tabArchiving.Name = "tabArchiving";
            this.tabArchiving.Size = new System.Drawing.Size(558, 403);
            this.tabArchiving.Text = "&Archiving";
            // 
            // grpArchivingScenario
            // 
            this.grpArchivingScenario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpArchivingScenario.Controls.Add(this.checkInternalBarcode);
            this.grpArchivingScenario.Controls.Add(this.checkExternalBarcode);
            this.grpArchivingScenario.Controls.Add(this.lstLateBarcode);
            this.grpArchivingScenario.Controls.Add(this.tipCheckExternalBarcode);
            this.grpArchivingScenario.Controls.Add(this.tipCheckInternalBarcode);
            this.grpArchivingScenario.Controls.Add(this.lblSampleDocumentType);
            this.grpArchivingScenario.Controls.Add(this.radioEarlyWorkflow);
            this.grpArchivingScenario.Controls.Add(this.radioEarlyBarcode);
            this.grpArchivingScenario.Controls.Add(this.radioLateBarcode);
            this.grpArchivingScenario.Controls.Add(this.tipLateBarcode);
            this.grpArchivingScenario.Controls.Add(this.txtDocumentType);
            this.grpArchivingScenario.Controls.Add(this.btnDocumentTypeSetup);
            this.grpArchivingScenario.Controls.Add(this.tipDocumentType);
            this.grpArchivingScenario.Controls.Add(this.tipEarlyWorkflow);
            this.grpArchivingScenario.Controls.Add(this.lblDocumentType);
            this.grpArchivingScenario.Controls.Add(this.lstEarlyBarcode);
            this.grpArchivingScenario.Controls.Add(this.tipBarcodeEarly);
            this.grpArchivingScenario.Controls.Add(this.lblBarcodeEarly);
            this.grpArchivingScenario.Controls.Add(this.tipBarcodeLate);
            this.grpArchivingScenario.Controls.Add(this.lblBarcodeLate);
            this.grpArchivingScenario.Controls.Add(this.tipEarlyBarcode);
            this.grpArchivingScenario.Location = new System.Drawing.Point(13, 107);
            this.grpArchivingScenario.Name = "grpArchivingScenario";
            this.grpArchivingScenario.Size = new System.Drawing.Size(532, 283);
            this.grpArchivingScenario.TabIndex = 3;
            this.grpArchivingScenario.Text = "Archiving Scenario";
            // 
            // checkInternalBarcode
            // 
            this.checkInternalBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkInternalBarcode.EditValue = true;
            this.checkInternalBarcode.Location = new System.Drawing.Point(316, 27);
            this.checkInternalBarcode.Name = "checkInternalBarcode";
            this.checkInternalBarcode.Properties.Caption = "&Check for open internal barcode";
            this.checkInternalBarcode.Size = new System.Drawing.Size(193, 19);
            this.checkInternalBarcode.TabIndex = 11;
            // 
            // checkExternalBarcode
            // 
            this.checkExternalBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkExternalBarcode.EditValue = true;
            this.checkExternalBarcode.Location = new System.Drawing.Point(316, 128);
            this.checkExternalBarcode.Name = "checkExternalBarcode";
            this.checkExternalBarcode.Properties.Caption = "&Check for open external barcode";
            this.checkExternalBarcode.Size = new System.Drawing.Size(193, 19);
            this.checkExternalBarcode.TabIndex = 12;
            // 
            // lstLateBarcode
            // 
            this.lstLateBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLateBarcode.Location = new System.Drawing.Point(191, 53);
            this.lstLateBarcode.Name = "lstLateBarcode";
            this.lstLateBarcode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstLateBarcode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstLateBarcode.Size = new System.Drawing.Size(336, 20);
            this.lstLateBarcode.TabIndex = 5;
            this.lstLateBarcode.SelectedValueChanged += new System.EventHandler(this.lstLateBarcode_SelectedValueChanged);
            // 
            // tipCheckExternalBarcode
            // 
            this.tipCheckExternalBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tipCheckExternalBarcode.EditValue = global::VELTELIX._3.Properties.Resources.Info;
            this.tipCheckExternalBarcode.Location = new System.Drawing.Point(504, 126);
            this.tipCheckExternalBarcode.Name = "tipCheckExternalBarcode";
            this.tipCheckExternalBarcode.Properties.AllowFocused = false;
            this.tipCheckExternalBarcode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCheckExternalBarcode.Properties.Appearance.Options.UseBackColor = true;
            this.tipCheckExternalBarcode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCheckExternalBarcode.Size = new System.Drawing.Size(28, 24);
            toolTipItem5.Text = resources.GetString("toolTipItem5.Text");
            superToolTip5.Items.Add(toolTipItem5);
            this.tipCheckExternalBarcode.SuperTip = superToolTip5;
            this.tipCheckExternalBarcode.TabIndex = 14;
            this.tipCheckExternalBarcode.ToolTipController = this.toolTipControllerForLongTips;
            // 
            // toolTipControllerForLongTips
            // 
            this.toolTipControllerForLongTips.AutoPopDelay = 15000;
            // 
            // tipCheckInternalBarcode
            // 
            this.tipCheckInternalBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tipCheckInternalBarcode.EditValue = global::VELTELIX._3.Properties.Resources.Info;
            this.tipCheckInternalBarcode.Location = new System.Drawing.Point(504, 25);
            this.tipCheckInternalBarcode.Name = "tipCheckInternalBarcode";
            this.tipCheckInternalBarcode.Properties.AllowFocused = false;
            this.tipCheckInternalBarcode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipCheckInternalBarcode.Properties.Appearance.Options.UseBackColor = true;
            this.tipCheckInternalBarcode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipCheckInternalBarcode.Size = new System.Drawing.Size(28, 24);
            toolTipItem6.Text = resources.GetString("toolTipItem6.Text");
            superToolTip6.Items.Add(toolTipItem6);
            this.tipCheckInternalBarcode.SuperTip = superToolTip6;
            this.tipCheckInternalBarcode.TabIndex = 13;
            this.tipCheckInternalBarcode.ToolTipController = this.toolTipControllerForLongTips;
            // 
            // lblSampleDocumentType
            // 
            this.lblSampleDocumentType.Location = new System.Drawing.Point(194, 275);
            this.lblSampleDocumentType.Name = "lblSampleDocumentType";
            this.lblSampleDocumentType.Size = new System.Drawing.Size(131, 13);
            this.lblSampleDocumentType.TabIndex = 0;
            this.lblSampleDocumentType.Text = "Sample not visible currently";
            this.lblSampleDocumentType.Visible = false;
            // 
            // radioEarlyWorkflow
            // 
            this.radioEarlyWorkflow.Location = new System.Drawing.Point(11, 229);
            this.radioEarlyWorkflow.Name = "radioEarlyWorkflow";
            this.radioEarlyWorkflow.Properties.Caption = "Early archiving with &workflow";
            this.radioEarlyWorkflow.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioEarlyWorkflow.Properties.RadioGroupIndex = 1;
            this.radioEarlyWorkflow.Properties.ValueChecked = "EarlyWorkflow";
            this.radioEarlyWorkflow.Properties.ValueUnchecked = null;
            this.radioEarlyWorkflow.Size = new System.Drawing.Size(174, 19);
            this.radioEarlyWorkflow.TabIndex = 3;
            this.radioEarlyWorkflow.TabStop = false;
            this.radioEarlyWorkflow.CheckedChanged += new System.EventHandler(this.radioScenario_CheckedChanged);
            // 
            // radioEarlyBarcode
            // 
            this.radioEarlyBarcode.Location = new System.Drawing.Point(11, 128);
            this.radioEarlyBarcode.Name = "radioEarlyBarcode";
            this.radioEarlyBarcode.Properties.Caption = "&Early archiving with barcode";
            this.radioEarlyBarcode.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioEarlyBarcode.Properties.RadioGroupIndex = 1;
            this.radioEarlyBarcode.Properties.ValueChecked = "EarlyBarcode";
            this.radioEarlyBarcode.Properties.ValueUnchecked = null;
            this.radioEarlyBarcode.Size = new System.Drawing.Size(174, 19);
            this.radioEarlyBarcode.TabIndex = 2;
            this.radioEarlyBarcode.TabStop = false;
            this.radioEarlyBarcode.CheckedChanged += new System.EventHandler(this.radioScenario_CheckedChanged);
            // 
            // radioLateBarcode
            // 
            this.radioLateBarcode.Location = new System.Drawing.Point(11, 27);
            this.radioLateBarcode.Name = "radioLateBarcode";
            this.radioLateBarcode.Properties.Caption = "&Late archiving with barcode";
            this.radioLateBarcode.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioLateBarcode.Properties.RadioGroupIndex = 1;
            this.radioLateBarcode.Properties.ValueChecked = "LateBarcode";
            this.radioLateBarcode.Properties.ValueUnchecked = null;
            this.radioLateBarcode.Size = new System.Drawing.Size(174, 19);
            this.radioLateBarcode.TabIndex = 1;
            this.radioLateBarcode.TabStop = false;
            this.radioLateBarcode.CheckedChanged += new System.EventHandler(this.radioScenario_CheckedChanged);
            // 
            // tipLateBarcode
            // 
            this.tipLateBarcode.EditValue = global::VELTELIX._3.Properties.Resources.Info;
            this.tipLateBarcode.Location = new System.Drawing.Point(184, 25);
            this.tipLateBarcode.Name = "tipLateBarcode";
            this.tipLateBarcode.Properties.AllowFocused = false;
            this.tipLateBarcode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLateBarcode.Properties.Appearance.Options.UseBackColor = true;
            this.tipLateBarcode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipLateBarcode.Size = new System.Drawing.Size(28, 24);
            toolTipItem7.Text = "The barcode value is already assigned to a business object in SAP. The exported document will be linked to that business object.";
            superToolTip7.Items.Add(toolTipItem7);
            this.tipLateBarcode.SuperTip = superToolTip7;
            this.tipLateBarcode.TabIndex = 0;
            this.tipLateBarcode.ToolTipController = this.toolTipControllerForLongTips;
            // 
            // txtDocumentType
            // 
            this.txtDocumentType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDocumentType.Location = new System.Drawing.Point(191, 255);
            this.txtDocumentType.Name = "txtDocumentType";
            this.txtDocumentType.Size = new System.Drawing.Size(255, 20);
            this.txtDocumentType.TabIndex = 9;
            this.txtDocumentType.EditValueChanged += new System.EventHandler(this.txtDocumentType_EditValueChanged);
            // 
            // btnDocumentTypeSetup
            // 
            this.btnDocumentTypeSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDocumentTypeSetup.Location = new System.Drawing.Point(452, 254);
            this.btnDocumentTypeSetup.Name = "btnDocumentTypeSetup";
            this.btnDocumentTypeSetup.Size = new System.Drawing.Size(75, 23);
            this.btnDocumentTypeSetup.TabIndex = 10;
            this.btnDocumentTypeSetup.Text = "Setu&p...";
            this.btnDocumentTypeSetup.Click += new System.EventHandler(this.btnDocumentTypeSetup_Click);
            // 
            // tipDocumentType
            // 
            this.tipDocumentType.EditValue = global::VELTELIX._3.Properties.Resources.Info;
            this.tipDocumentType.Location = new System.Drawing.Point(164, 254);
            this.tipDocumentType.Name = "tipDocumentType";
            this.tipDocumentType.Properties.AllowFocused = false;
            this.tipDocumentType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDocumentType.Properties.Appearance.Options.UseBackColor = true;
            this.tipDocumentType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDocumentType.Size = new System.Drawing.Size(24, 24);
            toolTipItem8.Text = "Specify the workflow document type in order to export the document into the correct SAP workflow.";
            superToolTip8.Items.Add(toolTipItem8);
            this.tipDocumentType.SuperTip = superToolTip8;
            this.tipDocumentType.TabIndex = 0;
            // 
            // tipEarlyWorkflow
            // 
            this.tipEarlyWorkflow.EditValue = global::VELTELIX._3.Properties.Resources.Info;
            this.tipEarlyWorkflow.Location = new System.Drawing.Point(184, 227);
            this.tipEarlyWorkflow.Name = "tipEarlyWorkflow";
            this.tipEarlyWorkflow.Properties.AllowFocused = false;
            this.tipEarlyWorkflow.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipEarlyWorkflow.Properties.Appearance.Options.UseBackColor = true;
            this.tipEarlyWorkflow.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipEarlyWorkflow.Size = new System.Drawing.Size(28, 24);
            toolTipItem9.Text = "Export documents directly into a workflow for further processing in SAP.";
            superToolTip9.Items.Add(toolTipItem9);
            this.tipEarlyWorkflow.SuperTip = superToolTip9;
            this.tipEarlyWorkflow.TabIndex = 0;
            // 
            // lblDocumentType
            // 
            this.lblDocumentType.Location = new System.Drawing.Point(31, 258);
            this.lblDocumentType.Name = "lblDocumentType";
            this.lblDocumentType.Size = new System.Drawing.Size(124, 13);
            this.lblDocumentType.TabIndex = 8;
            this.lblDocumentType.Text = "Workflow document &type:";
            // 
            // lstEarlyBarcode
            // 
            this.lstEarlyBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstEarlyBarcode.Location = new System.Drawing.Point(191, 154);
            this.lstEarlyBarcode.Name = "lstEarlyBarcode";
            this.lstEarlyBarcode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstEarlyBarcode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstEarlyBarcode.Size = new System.Drawing.Size(336, 20);
            this.lstEarlyBarcode.TabIndex = 7;
            this.lstEarlyBarcode.SelectedValueChanged += new System.EventHandler(this.lstEarlyBarcode_SelectedValueChanged);
            // 
            // tipBarcodeEarly
            // 
            this.tipBarcodeEarly.EditValue = global::VELTELIX._3.Properties.Resources.Info;
            this.tipBarcodeEarly.Location = new System.Drawing.Point(85, 153);
            this.tipBarcodeEarly.Name = "tipBarcodeEarly";
            this.tipBarcodeEarly.Properties.AllowFocused = false;
            this.tipBarcodeEarly.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipBarcodeEarly.Properties.Appearance.Options.UseBackColor = true;
            this.tipBarcodeEarly.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipBarcodeEarly.Size = new System.Drawing.Size(24, 24);
            toolTipItem10.Text = "Select the Kofax Express index field containing the barcode.";
            superToolTip10.Items.Add(toolTipItem10);
            this.tipBarcodeEarly.SuperTip = superToolTip10;
            this.tipBarcodeEarly.TabIndex = 0;
            // 
            // lblBarcodeEarly
            // 
            this.lblBarcodeEarly.Location = new System.Drawing.Point(31, 157);
            this.lblBarcodeEarly.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.lblBarcodeEarly.Name = "lblBarcodeEarly";
            this.lblBarcodeEarly.Size = new System.Drawing.Size(43, 13);
            this.lblBarcodeEarly.TabIndex = 6;
            this.lblBarcodeEarly.Text = "&Barcode:";
            // 
            // tipBarcodeLate
            // 
            this.tipBarcodeLate.EditValue = global::VELTELIX._3.Properties.Resources.Info;
            this.tipBarcodeLate.Location = new System.Drawing.Point(85, 52);
            this.tipBarcodeLate.Name = "tipBarcodeLate";
            this.tipBarcodeLate.Properties.AllowFocused = false;
            this.tipBarcodeLate.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipBarcodeLate.Properties.Appearance.Options.UseBackColor = true;
            this.tipBarcodeLate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipBarcodeLate.Size = new System.Drawing.Size(24, 24);
            toolTipItem11.Text = "Select the Kofax Express index field containing the barcode.";
            superToolTip11.Items.Add(toolTipItem11);
            this.tipBarcodeLate.SuperTip = superToolTip11;
            this.tipBarcodeLate.TabIndex = 0;
            // 
            // lblBarcodeLate
            // 
            this.lblBarcodeLate.Location = new System.Drawing.Point(31, 56);
            this.lblBarcodeLate.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.lblBarcodeLate.Name = "lblBarcodeLate";
            this.lblBarcodeLate.Size = new System.Drawing.Size(43, 13);
            this.lblBarcodeLate.TabIndex = 4;
            this.lblBarcodeLate.Text = "&Barcode:";
            // 
            // tipEarlyBarcode
            // 
            this.tipEarlyBarcode.EditValue = global::VELTELIX._3.Properties.Resources.Info;
            this.tipEarlyBarcode.Location = new System.Drawing.Point(184, 126);
            this.tipEarlyBarcode.Name = "tipEarlyBarcode";
            this.tipEarlyBarcode.Properties.AllowFocused = false;
            this.tipEarlyBarcode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipEarlyBarcode.Properties.Appearance.Options.UseBackColor = true;
            this.tipEarlyBarcode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipEarlyBarcode.Size = new System.Drawing.Size(28, 24);
            toolTipItem12.Text = "There is no SAP business object with the barcode value yet. The document will be linked when a SAP business object with a matching barcode value is created.";
            superToolTip12.Items.Add(toolTipItem12);
            this.tipEarlyBarcode.SuperTip = superToolTip12;
            this.tipEarlyBarcode.TabIndex = 0;
            this.tipEarlyBarcode.ToolTipController = this.toolTipControllerForLongTips;
            // 
            // grpImageFile
            // 
            this.grpImageFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpImageFile.Controls.Add(this.tipDocumentClass);
            this.grpImageFile.Controls.Add(this.lstDocumentClass);
            this.grpImageFile.Controls.Add(this.lblDocumentClass);
            this.grpImageFile.Controls.Add(this.btnFileTypeSetup);
            this.grpImageFile.Controls.Add(this.lstFileType);
            this.grpImageFile.Controls.Add(this.lblFileType);
            this.grpImageFile.Location = new System.Drawing.Point(13, 13);
            this.grpImageFile.Name = "grpImageFile";
            this.grpImageFile.Size = new System.Drawing.Size(532, 81);
            this.grpImageFile.TabIndex = 1;
            this.grpImageFile.Text = "Image File";
            // 
            // tipDocumentClass
            // 
            this.tipDocumentClass.EditValue = global::VELTELIX._3.Properties.Resources.Info;
            this.tipDocumentClass.Location = new System.Drawing.Point(166, 52);
            this.tipDocumentClass.Name = "tipDocumentClass";
            this.tipDocumentClass.Properties.AllowFocused = false;
            this.tipDocumentClass.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipDocumentClass.Properties.Appearance.Options.UseBackColor = true;
            this.tipDocumentClass.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipDocumentClass.Size = new System.Drawing.Size(24, 24);
            toolTipItem13.Text = "Typically, the SAP document class for TIFF is TIF or FAX and for PDF and PDF/A, it is PDF. When in doubt select PDF.";
            superToolTip13.Items.Add(toolTipItem13);
            this.tipDocumentClass.SuperTip = superToolTip13;
            this.tipDocumentClass.TabIndex = 0;
            this.tipDocumentClass.ToolTipController = this.toolTipControllerForLongTips;
            // 
            // lstDocumentClass
            // 
            this.lstDocumentClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDocumentClass.Location = new System.Drawing.Point(191, 53);
            this.lstDocumentClass.Name = "lstDocumentClass";
            this.lstDocumentClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstDocumentClass.Properties.Items.AddRange(new object[] {
            "PDF",
            "TIF",
            "FAX"});
            this.lstDocumentClass.Size = new System.Drawing.Size(255, 20);
            this.lstDocumentClass.TabIndex = 5;
            // 
            // lblDocumentClass
            // 
            this.lblDocumentClass.Location = new System.Drawing.Point(13, 56);
            this.lblDocumentClass.Name = "lblDocumentClass";
            this.lblDocumentClass.Size = new System.Drawing.Size(134, 13);
            this.lblDocumentClass.TabIndex = 4;
            this.lblDocumentClass.Text = "ArchiveLink &document class:";
            // 
            // btnFileTypeSetup
            // 
            this.btnFileTypeSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileTypeSetup.Location = new System.Drawing.Point(451, 25);
            this.btnFileTypeSetup.Name = "btnFileTypeSetup";
            this.btnFileTypeSetup.Size = new System.Drawing.Size(75, 23);
            this.btnFileTypeSetup.TabIndex = 3;
            this.btnFileTypeSetup.Text = "Set&up...";
            this.btnFileTypeSetup.Click += new System.EventHandler(this.btnFileTypeSetup_Click);
            // 
            // lstFileType
            // 
            this.lstFileType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFileType.EditValue = " ";
            this.lstFileType.Location = new System.Drawing.Point(74, 27);
            this.lstFileType.Name = "lstFileType";
            this.lstFileType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstFileType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lstFileType.Size = new System.Drawing.Size(372, 20);
            this.lstFileType.TabIndex = 2;
            this.lstFileType.SelectedIndexChanged += new System.EventHandler(this.lstFileType_SelectedIndexChanged);
            // 
            // lblFileType
            // 
            this.lblFileType.Location = new System.Drawing.Point(13, 30);
            this.lblFileType.Name = "lblFileType";
            this.lblFileType.Size = new System.Drawing.Size(47, 13);
            this.lblFileType.TabIndex = 1;
            this.lblFileType.Text = "&File Type:";
            // 
            // popupMenuDocumentType
            // 
            this.popupMenuDocumentType.Manager = this.barManagerForPopupMenu;
            this.popupMenuDocumentType.Name = "popupMenuDocumentType";
            // 
            // barManagerForPopupMenu
            // 
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerForPopupMenu.Form = this;
            this.barManagerForPopupMenu.ToolTipController = this.toolTipControllerForPopupMenu;
            this.barManagerForPopupMenu.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManagerForPopupMenu_HighlightedLinkChanged);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerForPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(584, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 488);
            this.barDockControlBottom.Manager = this.barManagerForPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(584, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerForPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 488);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(584, 0);
            this.barDockControlRight.Manager = this.barManagerForPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 488);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(406, 453);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnActivate.Location = new System.Drawing.Point(213, 453);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(90, 23);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = "Acti&vate...";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(495, 453);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(317, 453);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // SetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 488);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.tabWindow);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.HelpButton = true;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export Documents to SAP R/3 - {0} - Setup{1}";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.btnHelp_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetupDialog_FormClosing);
            this.Load += new System.EventHandler(this.SetupDialog_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.btnHelp_Click);
            ((System.ComponentModel.ISupportInitialize)(this.tabWindow)).EndInit();
            this.tabWindow.ResumeLayout(false);
            this.tabSapConnection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpUserInformation)).EndInit();
            this.grpUserInformation.ResumeLayout(false);
            this.grpUserInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpContentRepsoitory)).EndInit();
            this.grpContentRepsoitory.ResumeLayout(false);
            this.grpContentRepsoitory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstRepository.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepositoryID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipRepositoryID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConnection)).EndInit();
            this.grpConnection.ResumeLayout(false);
            this.grpConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSystemNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipGatewayHost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipSapServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSapServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGatewayHost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGatewayService.Properties)).EndInit();
            this.tabArchiving.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpArchivingScenario)).EndInit();
            this.grpArchivingScenario.ResumeLayout(false);
            this.grpArchivingScenario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkInternalBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkExternalBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstLateBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCheckExternalBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipCheckInternalBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioEarlyWorkflow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioEarlyBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioLateBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLateBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipDocumentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipEarlyWorkflow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstEarlyBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBarcodeEarly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipBarcodeLate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipEarlyBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpImageFile)).EndInit();
            this.grpImageFile.ResumeLayout(false);
            this.grpImageFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipDocumentClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDocumentClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFileType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDocumentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabWindow;
        private DevExpress.XtraTab.XtraTabPage tabSapConnection;
        private DevExpress.XtraTab.XtraTabPage tabArchiving;
        private DevExpress.XtraEditors.GroupControl grpUserInformation;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.LabelControl lblClientNumber;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.TextEdit txtClientNumber;
        private DevExpress.XtraEditors.GroupControl grpConnection;
        private DevExpress.XtraEditors.LabelControl lblGatewayService;
        private DevExpress.XtraEditors.LabelControl lblGatewayHost;
        private DevExpress.XtraEditors.LabelControl lblSystemNumber;
        private DevExpress.XtraEditors.LabelControl lblSAPServer;
        private DevExpress.XtraEditors.TextEdit txtSapServer;
        private DevExpress.XtraEditors.TextEdit txtGatewayHost;
        private DevExpress.XtraEditors.TextEdit txtGatewayService;
        private DevExpress.XtraEditors.SimpleButton btnConnect;
        private DevExpress.XtraEditors.GroupControl grpContentRepsoitory;
        private DevExpress.XtraEditors.GroupControl grpArchivingScenario;
        private DevExpress.XtraEditors.GroupControl grpImageFile;
        private DevExpress.XtraEditors.SimpleButton btnFileTypeSetup;
        private DevExpress.XtraEditors.ComboBoxEdit lstFileType;
        private DevExpress.XtraEditors.LabelControl lblFileType;
        private DevExpress.XtraEditors.ComboBoxEdit lstDocumentClass;
        private DevExpress.XtraEditors.LabelControl lblDocumentClass;
        private DevExpress.XtraEditors.PictureEdit tipDocumentClass;
        private DevExpress.XtraEditors.TextEdit txtRepositoryID;
        private DevExpress.XtraEditors.PictureEdit tipRepositoryID;
        private DevExpress.XtraEditors.LabelControl lblContentRepositoryID;
        private DevExpress.XtraEditors.LabelControl lblBarcodeLate;
        private DevExpress.XtraEditors.PictureEdit tipGatewayHost;
        private DevExpress.XtraEditors.PictureEdit tipSapServer;
        private DevExpress.XtraBars.PopupMenu popupMenuDocumentType;
        private DevExpress.XtraBars.BarManager barManagerForPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ToolTipController toolTipControllerForPopupMenu;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnActivate;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.TextEdit txtSystemNumber;
        private DevExpress.XtraEditors.ComboBoxEdit lstLanguage;
        private DevExpress.XtraEditors.LabelControl lblLanguage;
        private DevExpress.XtraEditors.PictureEdit tipLanguage;
        private DevExpress.XtraEditors.ComboBoxEdit lstEarlyBarcode;
        private DevExpress.XtraEditors.PictureEdit tipBarcodeEarly;
        private DevExpress.XtraEditors.LabelControl lblBarcodeEarly;
        private DevExpress.XtraEditors.PictureEdit tipBarcodeLate;
        private DevExpress.XtraEditors.PictureEdit tipEarlyBarcode;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.TextEdit txtDocumentType;
        private DevExpress.XtraEditors.SimpleButton btnDocumentTypeSetup;
        private DevExpress.XtraEditors.PictureEdit tipDocumentType;
        private DevExpress.XtraEditors.PictureEdit tipEarlyWorkflow;
        private DevExpress.XtraEditors.LabelControl lblDocumentType;
        private DevExpress.XtraEditors.CheckEdit radioEarlyWorkflow;
        private DevExpress.XtraEditors.CheckEdit radioEarlyBarcode;
        private DevExpress.XtraEditors.CheckEdit radioLateBarcode;
        private DevExpress.Utils.ToolTipController toolTipControllerForLongTips;
        private DevExpress.XtraEditors.LabelControl lblSampleDocumentType;
        private DevExpress.XtraEditors.CheckEdit chkLog;
        private DevExpress.XtraEditors.PictureEdit tipCheckExternalBarcode;
        private DevExpress.XtraEditors.PictureEdit tipCheckInternalBarcode;
        private DevExpress.XtraEditors.CheckEdit checkExternalBarcode;
        private DevExpress.XtraEditors.CheckEdit checkInternalBarcode;
        private DevExpress.XtraEditors.PictureEdit tipLateBarcode;
        private DevExpress.XtraEditors.ComboBoxEdit lstLateBarcode;
        private DevExpress.XtraEditors.LabelControl lblRepositories;
        private DevExpress.XtraEditors.ComboBoxEdit lstRepository;
        private DevExpress.XtraEditors.SimpleButton btnCertificate;
    }
}
