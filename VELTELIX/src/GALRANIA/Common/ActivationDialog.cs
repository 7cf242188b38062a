/*
 * Shows the express ID read from the shared ExportConnectorSettings.Instance when built, so
 * CreateInstance must have run first. Activate, also reached by Enter through AcceptButton, passes
 * the trimmed code to that instance's Activate. Cancel or Escape closes the dialog with Cancel.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
	/// <summary>
	/// Shows the connector's express ID and sends the activation code typed in to the activation
	/// service; a refusal is shown and the dialog stays open.
	/// </summary>
	public class ActivationDialog : XtraForm
	{
		private LabelControl lblExpressId;
		private TextEdit txtExpressId;
		private LabelControl lblActivationCode;
		private TextEdit txtActivationCode;
		private SimpleButton btnActivate;
		private SimpleButton btnCancel;

		public ActivationDialog(IApplication licenseData)
		{
			InitializeComponent();
			txtExpressId.Text = ExportConnectorSettings.Instance.ExpressId;
		}

		public string ActivationCode
		{
			get { return txtActivationCode.Text.Trim(); }
			set { txtActivationCode.Text = value; }
		}

		private void btnActivate_Click(object sender, EventArgs e)
		{
			using (new WaitCursor(this))
			{
				if (ExportConnectorSettings.Instance.Activate(ActivationCode, out string reason))
				{
					// Setting DialogResult closes the modal dialog with OK once the code has been
					// saved.
					DialogResult = DialogResult.OK;
					return;
				}
				_ = XtraMessageBox.Show(reason, "Activation failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void InitializeComponent()
		{
			this.lblExpressId = new LabelControl();
			this.txtExpressId = new TextEdit();
			this.lblActivationCode = new LabelControl();
			this.txtActivationCode = new TextEdit();
			this.btnActivate = new SimpleButton();
			this.btnCancel = new SimpleButton();
			this.SuspendLayout();
			// 
			// lblExpressId
			// 
			this.lblExpressId.Location = new System.Drawing.Point(12, 15);
			this.lblExpressId.Name = "lblExpressId";
			this.lblExpressId.Text = "Express ID:";
			// 
			// txtExpressId
			// 
			this.txtExpressId.Location = new System.Drawing.Point(120, 12);
			this.txtExpressId.Name = "txtExpressId";
			this.txtExpressId.ReadOnly = true;
			this.txtExpressId.Size = new System.Drawing.Size(280, 20);
			this.txtExpressId.TabIndex = 1;
			// 
			// lblActivationCode
			// 
			this.lblActivationCode.Location = new System.Drawing.Point(12, 41);
			this.lblActivationCode.Name = "lblActivationCode";
			this.lblActivationCode.Text = "&Activation code:";
			// 
			// txtActivationCode
			// 
			this.txtActivationCode.Location = new System.Drawing.Point(120, 38);
			this.txtActivationCode.Name = "txtActivationCode";
			this.txtActivationCode.Size = new System.Drawing.Size(280, 20);
			this.txtActivationCode.TabIndex = 0;
			// 
			// btnActivate
			// 
			this.btnActivate.Location = new System.Drawing.Point(244, 72);
			this.btnActivate.Name = "btnActivate";
			this.btnActivate.Size = new System.Drawing.Size(75, 23);
			this.btnActivate.TabIndex = 2;
			this.btnActivate.Text = "Acti&vate";
			this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(325, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// ActivationDialog
			// 
			this.AcceptButton = this.btnActivate;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(414, 107);
			this.Controls.Add(this.lblExpressId);
			this.Controls.Add(this.txtExpressId);
			this.Controls.Add(this.lblActivationCode);
			this.Controls.Add(this.txtActivationCode);
			this.Controls.Add(this.btnActivate);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ActivationDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Activate the export connector";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
