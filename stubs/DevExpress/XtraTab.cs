// Stand-in for the DevExpress WinForms controls, which cannot be had here: the tab control, on
// WinForms' TabControl.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        /// <summary>
        /// A page that is not added yet is not selected.
        /// </summary>
        public XtraTabPage SelectedTabPage
        {
            get { return (XtraTabPage)SelectedTab; }
            set
            {
                if (TabPages.Contains(value))
                    SelectedTab = value;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
