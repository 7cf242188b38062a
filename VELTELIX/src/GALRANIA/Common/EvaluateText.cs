using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace GALRANIA.Common
{
	/// <summary>
	/// Helps to write a text with references from a popup menu: an item inserts its Tag (else its
	/// caption) at the caret, and the highlighted item's hint is shown as a tool tip.
	/// </summary>
	public static class EvaluateText
	{
		public static void UpdateText(TextEdit edit, BarItem item)
		{
			edit.SelectedText = item.Tag as string ?? item.Caption;
			edit.Focus();
		}

		public static void ToolTip(BarManager manager, BarItemLink link)
		{
			if (manager.ToolTipController == null)
				return;
			if (link == null)
				manager.ToolTipController.HideHint();
			else
				manager.ToolTipController.ShowHint(link.Item.Hint, Cursor.Position);
		}
	}
}
