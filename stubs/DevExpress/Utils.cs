// Stand-in for the DevExpress WinForms controls, which cannot be had here: only the members that
// the connector and its setup dialog call, built on WinForms. This file: appearance, tool tips,
// formats and the look-and-feel.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Imitates the appearance, tool-tip, format and look-and-feel classes of DevExpress.Utils on
    /// WinForms. An AppearanceObject pushes its colours into its owner control whenever a colour or
    /// UseBackColor changes, and a ToolTipController wraps one WinForms ToolTip.
    /// </summary>
    public enum FormatType
    {
        None,
        Numeric
    }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject m_Appearance;
        private bool m_UseBackColor;

        internal AppearanceOptions(AppearanceObject appearance)
        {
            m_Appearance = appearance;
        }

        public bool UseBackColor
        {
            get { return m_UseBackColor; }
            set { m_UseBackColor = value; m_Appearance.Apply(); }
        }
    }

    /// <summary>
    /// Colours of a control; ForeColor reads back as set (Color.Empty by default) and is shown
    /// at once, BackColor only with Options.UseBackColor.
    /// </summary>
    public class AppearanceObject
    {
        private readonly Control m_Owner;
        private Color m_ForeColor = Color.Empty;
        private Color m_BackColor = Color.Empty;

        public AppearanceObject(Control owner)
        {
            m_Owner = owner;
            Options = new AppearanceOptions(this);
        }

        public AppearanceOptions Options { get; }

        public Color ForeColor
        {
            get { return m_ForeColor; }
            set { m_ForeColor = value; Apply(); }
        }

        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; Apply(); }
        }

        internal void Apply()
        {
            if (m_Owner == null)
                return;
            m_Owner.ForeColor = m_ForeColor;
            if (Options.UseBackColor)
                m_Owner.BackColor = m_BackColor;
        }
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
    }

    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();

        /// <summary>
        /// A super tip comes out as plain text, one item per line, where DevExpress draws a
        /// formatted tip window.
        /// </summary>
        public override string ToString()
        {
            return string.Join("\n", Items.ConvertAll(i => i.Text));
        }
    }

    /// <summary>
    /// Shows tips of controls and hints at a screen point, through a WinForms ToolTip.
    /// </summary>
    public class ToolTipController : Component
    {
        internal static readonly ToolTipController DefaultController = new ToolTipController();
        private readonly ToolTip m_ToolTip = new ToolTip();
        private IWin32Window m_HintOwner;

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container) : this()
        {
            container.Add(this);
        }

        public int AutoPopDelay
        {
            get { return m_ToolTip.AutoPopDelay; }
            set { m_ToolTip.AutoPopDelay = value; }
        }

        internal void SetToolTip(Control control, string text)
        {
            m_ToolTip.SetToolTip(control, text);
        }

        public void ShowHint(string toolTip, Point cursorPosition)
        {
            Form owner = Form.ActiveForm;
            HideHint();
            if (owner == null || string.IsNullOrEmpty(toolTip))
                return;
            Point point = owner.PointToClient(cursorPosition);
            point.Offset(16, 16);
            m_ToolTip.Show(toolTip, owner, point, AutoPopDelay);
            m_HintOwner = owner;
        }

        public void HideHint()
        {
            if (m_HintOwner != null)
                m_ToolTip.Hide(m_HintOwner);
            m_HintOwner = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_ToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
    }
}
