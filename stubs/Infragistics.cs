// Stand-in for the grid/dock control library (Infragistics.Win.*): a plain replacement built on
// Windows Forms controls, with only the members that the screen's panels use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, None, Dotted, Solid }
    public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }

    public class Appearance
    {
        public Color ForeColorDisabled { get; set; }
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Default, Office2007Ribbon }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum UltraComboStyle { DropDown, DropDownList }

    public class UltraGridColumn
    {
        public UltraGridColumn(string key) { Key = key; }
        public string Key { get; }
        public bool Hidden { get; set; }
        public HeaderBase Header { get; } = new HeaderBase();

        public class HeaderBase
        {
            public int VisiblePosition { get; set; }
        }
    }

    public class UltraGridBand
    {
        /// <summary>
        /// The parent index is ignored here, so bands are never linked; in the real grid it places
        /// the band under its parent band.
        /// </summary>
        public UltraGridBand(string key, int parentIndex) { Key = key; }
        public string Key { get; }
        public List<object> Columns { get; } = new List<object>();
    }

    public class UltraGridOverride
    {
        public DefaultableBoolean AllowRowFiltering { get; set; }
    }

    public class UltraGridLayout
    {
        public List<UltraGridBand> BandsSerializer { get; } = new List<UltraGridBand>();
        public int MaxBandDepth { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public UIElementBorderStyle BorderStyle { get; set; }

        /// <summary>Whether the band shows the column: only its columns that are not hidden are shown.</summary>
        internal bool Shows(string key)
        {
            return BandsSerializer.SelectMany(b => b.Columns.OfType<UltraGridColumn>()).Any(c => c.Key == key && !c.Hidden);
        }
    }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum Location { Top, Bottom, Left, Right }
    public enum DockedLocation { DockedLeft, DockedRight, DockedTop, DockedBottom }
    public enum ChildPaneStyle { HorizontalSplit, VerticalSplit, TabGroup, SlidingGroup }

    public class DockSettings
    {
        public Location TabLocation { get; set; }
        public Infragistics.Win.UltraWinTabs.TabStyle TabStyle { get; set; }
        public DefaultableBoolean ShowCaption { get; set; }
    }

    public class DockablePaneBase
    {
        public string Key { get; set; }
        public string Text { get; set; }
        public Size Size { get; set; }
    }

    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(Guid id, Guid parentId, int parentIndex, Guid dockedParentId, int dockedIndex) { }
        public Control Control { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
    }

    public class DockAreaPane : DockablePaneBase
    {
        public DockAreaPane(DockedLocation location, Guid id) { }
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public List<DockablePaneBase> Panes { get; } = new List<DockablePaneBase>();
        public Size UnfilledSize { get; set; }
    }

    /// <summary>Shows each dock area's panes as tabs of its host control once initialization ends.</summary>
    public class UltraDockManager : Component, ISupportInitialize
    {
        public Control HostControl { get; set; }
        public DockSettings DefaultGroupSettings { get; } = new DockSettings();
        public DockSettings DefaultPaneSettings { get; } = new DockSettings();
        public List<DockAreaPane> DockAreas { get; } = new List<DockAreaPane>();
        public bool UseDefaultContextMenus { get; set; }

        public void BeginInit() { }

        /// <summary>
        /// Each dock area becomes a TabControl that fills the host, whatever its docked location,
        /// child pane style or sizes; the real dock manager docks each area on its side and
        /// arranges its panes by those settings.
        /// </summary>
        public void EndInit()
        {
            foreach (DockAreaPane area in DockAreas)
            {
                TabControl tabs = new TabControl { Dock = DockStyle.Fill, Alignment = (TabAlignment)DefaultGroupSettings.TabLocation };
                foreach (DockableControlPane pane in area.Panes.OfType<DockableControlPane>())
                {
                    TabPage page = new TabPage(pane.Text) { Name = pane.Key ?? string.Empty };
                    pane.Control.Dock = DockStyle.Fill;
                    page.Controls.Add(pane.Control);
                    tabs.TabPages.Add(page);
                }
                HostControl.Controls.Add(tabs);
                tabs.BringToFront();
            }
        }
    }

    public class WindowDockingArea : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class DockableWindow : WindowDockingArea { }
}
