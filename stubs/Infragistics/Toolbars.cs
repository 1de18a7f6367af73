// Stand-in for Infragistics (Infragistics.Win.UltraWinToolbars) written for this project.
// The toolbars are shown with standard WinForms MenuStrip / ToolStrip controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition { Left, Right, Top, Bottom }
    public enum ToolbarStyle { Office2003, OfficeXP }
    public enum RuntimeCustomizationOptions { None }
    public enum ToolDisplayStyle { Default, ImageAndText, TextOnlyAlways }
    public enum MenuMergeType { Default, Add, Remove }
    public enum StateButtonMenuDisplayStyle { DisplayCheckmark, DisplayToolImage }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        /// <summary>The manager's (root) tool of the clicked key.</summary>
        public ToolBase Tool { get; private set; }
    }

    public class ToolAppearances : SubObjectBase
    {
        private AppearanceBase appearance;

        public ToolAppearances() { Appearance = null; }

        /// <summary>Never null: null gives an empty Appearance.</summary>
        public AppearanceBase Appearance
        {
            get { return appearance; }
            set
            {
                if (appearance != null) appearance.Changed -= Forward;
                appearance = value ?? new Appearance();
                appearance.Changed += Forward;
                NotifyChanged();
            }
        }

        private void Forward(object sender, EventArgs e) { NotifyChanged(); }
    }

    /// <summary>Properties shared by every instance of a tool key (the instances use the root tool's object).</summary>
    public class SharedProps : SubObjectBase
    {
        private string caption;
        private bool visible = true, enabled = true;
        private ToolDisplayStyle displayStyle;

        public SharedProps()
        {
            AppearancesSmall = new ToolAppearances();
            AppearancesSmall.Changed += delegate { NotifyChanged(); };
        }

        public ToolAppearances AppearancesSmall { get; private set; }
        public string Caption { get { return caption; } set { caption = value; NotifyChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; NotifyChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; NotifyChanged(); } }
        public ToolDisplayStyle DisplayStyle { get { return displayStyle; } set { displayStyle = value; NotifyChanged(); } }
        public int MergeOrder { get; set; }
        /// <summary>
        /// Stored only, since this stub merges no menus; Infragistics uses MergeOrder and MergeType
        /// when an MDI child's toolbars are merged into the parent's.
        /// </summary>
        public MenuMergeType MergeType { get; set; }
    }

    public class InstanceProps
    {
        /// <summary>A separator goes before this instance (unless nothing shown precedes it).</summary>
        public bool IsFirstInGroup { get; set; }
    }

    public abstract class ToolBase
    {
        internal SharedProps shared = new SharedProps();
        internal ToolBase root;                 // the manager's tool of the same key (itself until resolved)
        internal UltraToolbarsManager manager;  // set for the manager's own tools

        protected ToolBase(string key)
        {
            Key = key;
            root = this;
            InstanceProps = new InstanceProps();
        }

        public string Key { get; private set; }
        public SharedProps SharedProps { get { return shared; } }
        public InstanceProps InstanceProps { get; private set; }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class MdiWindowListTool : ToolBase
    {
        public MdiWindowListTool(string key) : base(key) { }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { Tools = new ToolsCollection(null); }
        public ToolsCollection Tools { get; private set; }
    }

    public class StateButtonTool : ToolBase
    {
        private bool isChecked;

        public StateButtonTool(string key, string optionSetKey) : base(key) { OptionSetKey = optionSetKey; }

        /// <summary>
        /// Not read in this stub, so buttons with the same option set are not exclusive; in
        /// Infragistics, checking one of them unchecks the others.
        /// </summary>
        public string OptionSetKey { get; set; }
        /// <summary>
        /// Not read in this stub; Infragistics uses it to choose between a check mark and the
        /// tool's image for a checked menu item.
        /// </summary>
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

        /// <summary>Shared by the instances of the key. A change raises the manager's ToolClick once with the root tool.</summary>
        public bool Checked
        {
            get { return Root.isChecked; }
            set
            {
                StateButtonTool r = Root;
                if (r.isChecked == value) return;
                r.isChecked = value;
                r.shared.NotifyChanged();
                if (r.manager != null) r.manager.OnToolClick(r);
            }
        }

        private StateButtonTool Root { get { return root as StateButtonTool ?? this; } }
    }

    public class ToolsCollection
    {
        internal readonly List<ToolBase> List = new List<ToolBase>();
        private readonly UltraToolbarsManager owner;

        internal ToolsCollection(UltraToolbarsManager owner) { this.owner = owner; }

        public ToolBase this[string key]
        {
            get
            {
                ToolBase t = Find(key);
                if (t == null) throw new KeyNotFoundException(key);
                return t;
            }
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase t in tools)
            {
                if (List.Contains(t)) continue;
                List.Add(t);
                if (owner == null) continue;
                t.manager = owner;
                t.shared.Changed += owner.OnToolChanged;
            }
        }

        internal ToolBase Find(string key) { return List.Find(t => t.Key == key); }
    }

    public class ToolbarsCollection
    {
        internal readonly List<UltraToolbar> List = new List<UltraToolbar>();
        public void AddRange(UltraToolbar[] toolbars) { List.AddRange(toolbars); }
    }

    public class UltraToolbar
    {
        internal readonly string key;

        public UltraToolbar(string key)
        {
            this.key = key;
            NonInheritedTools = new ToolsCollection(null);
        }

        public string Text { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Size FloatingSize { get; set; }
        public bool IsMainMenuBar { get; set; }
        public ToolsCollection NonInheritedTools { get; private set; }
    }

    /// <summary>Docks on its side of the form and holds the manager's toolbars (the Top one only; the others stay empty).</summary>
    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition position;
        private UltraToolbarsManager manager;

        public DockedPosition DockedPosition
        {
            get { return position; }
            set
            {
                position = value;
                Dock = new[] { DockStyle.Left, DockStyle.Right, DockStyle.Top, DockStyle.Bottom }[(int)value];
                Size = Size.Empty;
                Fit();
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return manager; }
            set
            {
                manager = value;
                if (value != null) value.dockAreas.Add(this);
            }
        }

        internal void Fit()
        {
            int h = 0;
            foreach (Control c in Controls) h += c.Height;
            Height = h;
            Visible = h > 0;  // Mono keeps a 1-pixel size for an empty control
        }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private sealed class Entry
        {
            public ToolBase Tool;           // root tool
            public ToolStripItem Item;
            public ToolStripSeparator Sep;  // before Item, or null
        }

        internal readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
        private readonly List<List<Entry>> groups = new List<List<Entry>>();  // one list per strip or drop-down

        public UltraToolbarsManager(IContainer container)
        {
            Tools = new ToolsCollection(this);
            Toolbars = new ToolbarsCollection();
            if (container != null) container.Add(this);
        }

        /// <summary>
        /// These settings are only stored and nothing in this stub reads them, whereas in
        /// Infragistics they change how the toolbars look and behave; for example, Style picks the
        /// Office look and ShowToolTips turns tool tips on.
        /// </summary>
        public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }
        public int DesignerFlags { get; set; }
        public Control DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public bool ShowQuickCustomizeButton { get; set; }
        public bool ShowFontNamesInFont { get; set; }
        public bool ShowToolTips { get; set; }
        public ToolbarStyle Style { get; set; }
        public ToolsCollection Tools { get; private set; }
        public ToolbarsCollection Toolbars { get; private set; }

        public event ToolClickEventHandler ToolClick;

        public void BeginInit() { }

        /// <summary>Builds the toolbars into the Top dock area when DockWithinContainer is set.</summary>
        public void EndInit()
        {
            UltraToolbarsDockArea top = dockAreas.Find(a => a.DockedPosition == DockedPosition.Top);
            // The strips are built only here and only once, so toolbars or tools added later never
            // appear, unlike in Infragistics, which shows tools and toolbars added at run time.
            if (DockWithinContainer == null || top == null || groups.Count > 0) return;
            List<UltraToolbar> bars = new List<UltraToolbar>(Toolbars.List);
            bars.Sort((a, b) => a.DockedRow != b.DockedRow ? a.DockedRow.CompareTo(b.DockedRow) : a.DockedColumn.CompareTo(b.DockedColumn));
            bars.Reverse();  // the last control added with Dock=Top is the topmost one
            foreach (UltraToolbar bar in bars)
            {
                ToolStrip strip = bar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
                strip.Name = bar.key;
                strip.Text = bar.Text;
                strip.Dock = DockStyle.Top;
                strip.Renderer = new Renderer();
                Fill(strip.Items, bar.NonInheritedTools, bar.IsMainMenuBar);
                strip.SizeChanged += delegate { top.Fit(); };
                top.Controls.Add(strip);
            }
            top.Fit();
            Update(null);
        }

        // Adds an item for each tool, taking the manager's tool of the same key.
        private void Fill(ToolStripItemCollection items, ToolsCollection tools, bool inMenu)
        {
            List<Entry> group = new List<Entry>();
            foreach (ToolBase inst in tools.List)
            {
                ToolBase tool = Tools.Find(inst.Key) ?? inst;
                inst.root = tool;
                inst.shared = tool.shared;
                // An MDI window list tool gives no item in this stub; in Infragistics it lists the
                // open MDI child windows.
                if (tool is MdiWindowListTool) continue;
                Entry e = new Entry { Tool = tool };
                if (inst.InstanceProps.IsFirstInGroup)
                {
                    e.Sep = new ToolStripSeparator();
                    items.Add(e.Sep);
                }
                PopupMenuTool popup = tool as PopupMenuTool;
                if (popup != null)
                {
                    ToolStripDropDownItem d = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
                    Fill(d.DropDownItems, popup.Tools, true);
                    e.Item = d;
                }
                else
                {
                    e.Item = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
                    e.Item.Click += delegate { OnItemClick(tool); };
                }
                items.Add(e.Item);
                group.Add(e);
            }
            groups.Add(group);
        }

        private void OnItemClick(ToolBase tool)
        {
            StateButtonTool s = tool as StateButtonTool;
            if (s != null) s.Checked = !s.Checked;  // the change raises ToolClick
            else OnToolClick(tool);
        }

        internal void OnToolClick(ToolBase tool)
        {
            ToolClickEventHandler h = ToolClick;
            if (h != null) h(this, new ToolClickEventArgs(tool));
        }

        internal void OnToolChanged(object sender, EventArgs e) { Update((SharedProps)sender); }

        // Shows the current state of the tools in the groups holding the changed tool (all when null).
        private void Update(SharedProps changed)
        {
            foreach (List<Entry> group in groups)
            {
                if (changed != null && !group.Exists(x => x.Tool.shared == changed)) continue;
                bool seen = false;
                foreach (Entry e in group)
                {
                    SharedProps p = e.Tool.shared;
                    if (e.Sep != null) e.Sep.Visible = p.Visible && seen;
                    seen |= p.Visible;
                    ToolStripItem it = e.Item;
                    it.Visible = p.Visible;
                    it.Enabled = p.Enabled;
                    it.Text = p.Caption;
                    AppearanceBase a = p.AppearancesSmall.Appearance;
                    it.Image = a.Image as Image;
                    bool menu = it is ToolStripMenuItem;
                    if (p.DisplayStyle == ToolDisplayStyle.TextOnlyAlways || it.Image == null)
                        it.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    else if (p.DisplayStyle == ToolDisplayStyle.Default && !menu)
                        it.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    else
                        it.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    it.BackColor = a.BackColor.A == 0 ? Color.Empty : a.BackColor;
                    it.Tag = a;  // for the gradient in Renderer
                    it.Invalidate();
                    StateButtonTool s = e.Tool as StateButtonTool;
                    if (s == null) continue;
                    if (menu) ((ToolStripMenuItem)it).Checked = s.Checked;
                    else ((ToolStripButton)it).Checked = s.Checked;
                }
            }
        }

        // Paints a toolbar button whose appearance asks for a gradient: BackColor at the edges, BackColor2 in the middle.
        private sealed class Renderer : ToolStripProfessionalRenderer
        {
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                AppearanceBase a = e.Item.Tag as AppearanceBase;
                if (a == null || a.BackGradientStyle != GradientStyle.Rectangular || a.BackColor.A == 0 || a.BackColor2.A == 0)
                {
                    base.OnRenderButtonBackground(e);
                    return;
                }
                Rectangle r = new Rectangle(Point.Empty, e.Item.Size);
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddRectangle(r);
                    using (PathGradientBrush b = new PathGradientBrush(path) { CenterColor = a.BackColor2, SurroundColors = new[] { a.BackColor } })
                        e.Graphics.FillRectangle(b, r);
                }
            }
        }
    }
}
