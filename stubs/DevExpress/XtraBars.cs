// Stand-in for the DevExpress WinForms controls, which cannot be had here: the bar manager and
// the popup menu, on a WinForms ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Imitates the DevExpress bar manager and popup menu on WinForms. PopupMenu.ShowPopup builds a
    /// new ContextMenuStrip from its item links on each call. A click raises the item's ItemClick,
    /// and hovering over an entry, leaving it or closing the menu reports the highlighted link
    /// through the manager's HighlightedLinkChanged.
    /// </summary>
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public delegate void HighlightedLinkChangedEventHandler(object sender, HighlightedLinkChangedEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public class HighlightedLinkChangedEventArgs : EventArgs
    {
        public HighlightedLinkChangedEventArgs(BarItemLink link, BarItemLink prevLink)
        {
            Link = link;
            PrevLink = prevLink;
        }

        public BarItemLink Link { get; }
        public BarItemLink PrevLink { get; }
    }

    public class BarItem
    {
        public string Caption { get; set; }
        public string Hint { get; set; }
        public object Tag { get; set; }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            OnClick(null);
        }

        internal void OnClick(BarItemLink link)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        }
    }

    public class BarButtonItem : BarItem
    {
        /// <summary>
        /// The manager argument is ignored here, whereas DevExpress adds the new item to that
        /// manager's Items.
        /// </summary>
        public BarButtonItem(BarManager manager, string caption)
        {
            Caption = caption;
        }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarManager : Component, ISupportInitialize
    {
        private BarItemLink m_Highlighted;

        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public Control Form { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();

        public event HighlightedLinkChangedEventHandler HighlightedLinkChanged;

        /// <summary>
        /// Links are made as soon as items are added here, so there is nothing left to create.
        /// </summary>
        public void ForceLinkCreate()
        {
        }

        internal void OnHighlighted(BarItemLink link)
        {
            BarItemLink previous = m_Highlighted;
            m_Highlighted = link;
            HighlightedLinkChanged?.Invoke(this, new HighlightedLinkChangedEventArgs(link, previous));
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    /// <summary>
    /// A menu of item links, shown as a ContextMenuStrip: a click raises the item's ItemClick,
    /// pointing at an entry the manager's HighlightedLinkChanged.
    /// </summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu(IContainer container)
        {
            container.Add(this);
        }

        public BarManager Manager { get; set; }
        public string Name { get; set; }

        public List<BarItemLink> ItemLinks { get; } = new List<BarItemLink>();

        public BarItemLink AddItem(BarItem item)
        {
            BarItemLink link = new BarItemLink(item);
            ItemLinks.Add(link);
            return link;
        }

        public void ClearLinks()
        {
            ItemLinks.Clear();
        }

        public void ShowPopup(Point screenPoint)
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            foreach (BarItemLink link in ItemLinks)
            {
                ToolStripMenuItem entry = new ToolStripMenuItem(link.Item.Caption);
                entry.Click += (s, e) => link.Item.OnClick(link);
                entry.MouseEnter += (s, e) => Manager?.OnHighlighted(link);
                entry.MouseLeave += (s, e) => Manager?.OnHighlighted(null);
                strip.Items.Add(entry);
            }
            strip.Closed += (s, e) => Manager?.OnHighlighted(null);
            strip.Show(screenPoint);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
