using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace GALRANIA.Common
{
	public static class SupraMessageBox
	{
		/// <summary>
		/// Asks a Yes/No question; Yes or No is returned.
		/// </summary>
		public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption)
		{
			return XtraMessageBox.Show(lookAndFeel, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}
	}
}
