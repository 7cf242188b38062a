// Stand-in for the DevExpress WinForms controls, which cannot be had here: the editors, buttons,
// labels, groups, the form and the message box that the connector calls, on WinForms controls.
// Each editor's Properties apply to the control at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Imitates the DevExpress editors, form and message box on WinForms controls. Each editor
    /// hands itself to its Properties object as the owner that those settings act on.
    /// </summary>
    public enum ButtonPredefines
    {
        Combo
    }

    public enum BorderStyles
    {
        Default,
        NoBorder
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor
    }

    public enum CheckStyles
    {
        Standard,
        Radio
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }

    public class ComboBoxItemCollection
    {
        private readonly ComboBox m_Owner;

        internal ComboBoxItemCollection(ComboBox owner)
        {
            m_Owner = owner;
        }

        public void AddRange(IEnumerable items)
        {
            foreach (object item in items)
                m_Owner.Items.Add(item);
        }

        public void Clear()
        {
            m_Owner.Items.Clear();
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        Numeric
    }

    public class MaskProperties
    {
        public bool BeepOnError { get; set; }
        /// <summary>
        /// EditMask and BeepOnError are only stored here; of the mask, just MaskType Numeric has an
        /// effect, by blocking non-digit keys, whereas DevExpress enforces the mask itself.
        /// </summary>
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        protected readonly Control Owner;

        internal RepositoryItem(Control owner)
        {
            Owner = owner;
            Appearance = new AppearanceObject(owner);
        }

        public AppearanceObject Appearance { get; }

        public bool AllowFocused
        {
            get { return Owner.TabStop; }
            set { Owner.TabStop = value; }
        }

        /// <summary>
        /// Only stored here, so the control's border never changes, unlike DevExpress, where
        /// NoBorder hides the editor's border.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        internal RepositoryItemTextEdit(Control owner) : base(owner)
        {
        }

        public char PasswordChar
        {
            get { return ((TextBox)Owner).PasswordChar; }
            set { ((TextBox)Owner).PasswordChar = value; }
        }

        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        /// <summary>
        /// Both formats are only stored here: text is formatted neither for display nor for
        /// editing, unlike in DevExpress.
        /// </summary>
        public FormatInfo EditFormat { get; } = new FormatInfo();
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        internal RepositoryItemComboBox(ComboBox owner) : base(owner)
        {
            Items = new ComboBoxItemCollection(owner);
        }

        public List<EditorButton> Buttons { get; } = new List<EditorButton>();

        public ComboBoxItemCollection Items { get; }

        /// <summary>
        /// DisableTextEditor lets the value be picked from the list only.
        /// </summary>
        public TextEditStyles TextEditStyle
        {
            get { return ((ComboBox)Owner).DropDownStyle == ComboBoxStyle.DropDownList ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard; }
            set { ((ComboBox)Owner).DropDownStyle = value == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private CheckStyles m_CheckStyle;

        internal RepositoryItemCheckEdit(CheckBox owner) : base(owner)
        {
        }

        public string Caption
        {
            get { return Owner.Text; }
            set { Owner.Text = value; }
        }

        /// <summary>
        /// A radio is checked by a click, never unchecked by one.
        /// </summary>
        public CheckStyles CheckStyle
        {
            get { return m_CheckStyle; }
            set { m_CheckStyle = value; ((CheckBox)Owner).AutoCheck = value != CheckStyles.Radio; }
        }

        /// <summary>
        /// Here radios left at the default -1 uncheck each other like any other shared index, while
        /// DevExpress keeps editors with -1 out of every group.
        /// </summary>
        public int RadioGroupIndex { get; set; } = -1;
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        internal RepositoryItemPictureEdit(Control owner) : base(owner)
        {
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class FormIconOptions
    {
        private readonly Form m_Owner;

        internal FormIconOptions(Form owner)
        {
            m_Owner = owner;
        }

        public bool ShowIcon
        {
            get { return m_Owner.ShowIcon; }
            set { m_Owner.ShowIcon = value; }
        }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
        }

        public new AppearanceObject Appearance { get; } = new AppearanceObject(null);

        public FormIconOptions IconOptions { get; }
    }

    /// <summary>
    /// A text box whose EditValue is its text, or an int under a numeric mask, which also keeps
    /// anything but digits from being typed.
    /// </summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return Properties.Mask.MaskType == MaskType.Numeric ? (object)(int.TryParse(Text, out int number) ? number : 0) : Text; }
            set { Text = Convert.ToString(value); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Properties.Mask.MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; }

        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }
    }

    /// <summary>
    /// A check box, or with CheckStyle Radio a radio button that unchecks the other radios of its
    /// RadioGroupIndex in the same parent. EditValue is ValueChecked or ValueUnchecked.
    /// </summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; }

        public object EditValue
        {
            get { return Checked ? Properties.ValueChecked : Properties.ValueUnchecked; }
            set { Checked = Equals(value, Properties.ValueChecked); }
        }

        private bool IsRadio => Properties.CheckStyle == CheckStyles.Radio;

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && IsRadio && Parent != null)
            {
                foreach (CheckEdit other in Parent.Controls.OfType<CheckEdit>().Where(c => c != this && c.IsRadio && c.Properties.RadioGroupIndex == Properties.RadioGroupIndex))
                    other.Checked = false;
            }
            base.OnCheckedChanged(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (IsRadio)
                Checked = true;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!IsRadio)
            {
                base.OnPaint(e);
                return;
            }
            e.Graphics.Clear(BackColor);
            RadioButtonRenderer.DrawRadioButton(e.Graphics, new Point(0, (Height - 13) / 2), new Rectangle(16, 0, Width - 16, Height), Text, Font, false,
                Checked ? System.Windows.Forms.VisualStyles.RadioButtonState.CheckedNormal : System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal);
        }
    }

    public class PictureEdit : PictureBox
    {
        private SuperToolTip m_SuperTip;
        private ToolTipController m_ToolTipController;

        public PictureEdit()
        {
            Properties = new RepositoryItemPictureEdit(this);
            SizeMode = PictureBoxSizeMode.CenterImage;
        }

        public RepositoryItemPictureEdit Properties { get; }

        public object EditValue
        {
            get { return Image; }
            set { Image = value as Image; }
        }

        public SuperToolTip SuperTip
        {
            get { return m_SuperTip; }
            set { m_SuperTip = value; UpdateToolTip(); }
        }

        public ToolTipController ToolTipController
        {
            get { return m_ToolTipController; }
            set { ToolTipController.DefaultController.SetToolTip(this, null); m_ToolTipController = value; UpdateToolTip(); }
        }

        private void UpdateToolTip()
        {
            (m_ToolTipController ?? ToolTipController.DefaultController).SetToolTip(this, m_SuperTip?.ToString());
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    public class SimpleButton : Button
    {
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// The look-and-feel argument is ignored, and a plain WinForms message box is shown.
        /// </summary>
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
