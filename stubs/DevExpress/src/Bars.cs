// Stand-in for the commercial DevExpress WPF bar controls (DevExpress.Xpf.Bars: MainMenuControl, BarSubItem,
// BarButtonItem, ItemClickEventHandler), which are not served here. Only the members the popup converter uses.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Bars
{
    /// <summary>The window's main menu bar.</summary>
    public class MainMenuControl : Menu
    {
    }

    /// <summary>A menu entry that opens its child items.</summary>
    public class BarSubItem : MenuItem
    {
        public object Content
        {
            get => Header;
            set => Header = value;
        }
    }

    public class ItemClickEventArgs : RoutedEventArgs
    {
        public ItemClickEventArgs(BarButtonItem item)
        {
            Item = item;
        }

        public BarButtonItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A menu command; clicking it raises ItemClick.</summary>
    public class BarButtonItem : MenuItem
    {
        public object Content
        {
            get => Header;
            set => Header = value;
        }

        public event ItemClickEventHandler ItemClick;

        protected override void OnClick()
        {
            base.OnClick();
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
    }
}
