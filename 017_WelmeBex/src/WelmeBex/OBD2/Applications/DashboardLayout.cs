/*
 * A dashboard: a panel holding dashboard items over an optional background image, read from and
 * saved to one XML file. The items are the gauge, readout, bar, label and picture widgets
 * (App.Options, IDashboardItem); each is saved as an Item element naming its class, with its
 * bounds, around the settings the item writes itself, and is rebuilt on load through its
 * parameterless constructor. Initialize hands the host on to every item so it starts showing
 * live values. While the editor is open (EditableControl.DesignTime) the items' own move, resize,
 * delete, clone and order commands come back here, and every change marks the layout modified.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using WelmeBex.Controls;
using WelmeBex.Interfaces;
using App.Options;
using ImageStorageFormat = App.Options.StorageFormat;

namespace WelmeBex.OBD2.Applications
{
    /// <summary>
    /// Direction of a nudge by the editor's arrow buttons.
    /// </summary>
    public enum Direction
    {
        Up,
        Down,
        Left,
        Right
    }

    /// <summary>
    /// The item chosen on the layout and the object the editor's property grid shows for it.
    /// </summary>
    public class ItemEventArgs : EventArgs
    {
        private IDashboardItem dashboardItem;
        private object item;

        public ItemEventArgs(IDashboardItem dashboardItem, object item)
        {
            this.dashboardItem = dashboardItem;
            this.item = item;
        }

        public IDashboardItem DashboardItem { get { return dashboardItem; } }

        public object Item { get { return item; } }
    }

    /// <summary>
    /// A dashboard file as the selector grid lists it.
    /// </summary>
    public class DashFileInfo
    {
        private string fullName;

        public DashFileInfo(string path)
        {
            fullName = Path.GetFullPath(path);
        }

        public string Name { get { return Path.GetFileName(fullName); } }

        public string FullName { get { return fullName; } }
    }

    public class DashboardLayout : UserControl, ISupportColorThemes
    {
        /// <summary>
        /// Growth of every item per step of Scale: one step is a tenth of the current size.
        /// </summary>
        private const float ScaleStep = 0.1f;

        /// <summary>
        /// Back to front: the last item is drawn on top and is saved last.
        /// </summary>
        private readonly List<IDashboardItem> items = new List<IDashboardItem>();
        private readonly ImageManager background;
        private IContext context;
        private string fileName;
        private bool modified;
        private bool autoScale = true;
        private bool maintainAspectRatio = true;
        /// <summary>
        /// The size the items' bounds refer to; auto-scaling stretches them by the change from it.
        /// </summary>
        private Size scaleBaseSize;
        private bool loading;

        public DashboardLayout()
        {
            DoubleBuffered = true;
            BackColor = Color.Black;
            background = new ImageManager(this);
            scaleBaseSize = Size;
        }

        #region Events
        /// <summary>
        /// An item was clicked or asked to be edited; the editor shows it in its property grid.
        /// </summary>
        public event EventHandler<ItemEventArgs> ItemSelected;

        /// <summary>
        /// Items were added, removed or reordered; the editor rebuilds its tree.
        /// </summary>
        public event EventHandler ItemsChanged;
        #endregion

        #region Properties
        /// <summary>
        /// The file the layout was loaded from or last saved to; null for a new layout.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
        }

        public bool Modified
        {
            get { return modified; }
            set { modified = value; }
        }

        public IDashboardItem[] Items
        {
            get { return items.ToArray(); }
        }

        /// <summary>
        /// When set, the items grow and shrink with the layout.
        /// </summary>
        public bool AutoScale
        {
            get { return autoScale; }
            set
            {
                if (autoScale != value)
                {
                    autoScale = value;
                    scaleBaseSize = Size;
                    modified = true;
                }
            }
        }

        /// <summary>
        /// Passed on to every item, so scaling keeps its proportions.
        /// </summary>
        public bool MaintainAspectRatio
        {
            get { return maintainAspectRatio; }
            set
            {
                if (maintainAspectRatio != value)
                {
                    maintainAspectRatio = value;
                    foreach (IDashboardItem item in items)
                    {
                        EditableControl editable = item.OwnerControl as EditableControl;
                        if (editable != null)
                        {
                            editable.MaintainAspectRatio = value;
                        }
                    }
                    modified = true;
                }
            }
        }

        public ImageLayout ImageLayout
        {
            get { return background.ImageLayout; }
            set
            {
                background.ImageLayout = value;
                modified = true;
            }
        }

        public string ImageFileName
        {
            get { return background.ImageFileName; }
            set
            {
                background.ImageFileName = value;
                modified = true;
            }
        }

        public ImageStorageFormat ImageStorageFormat
        {
            get { return background.ImageStorageFormat; }
            set
            {
                background.ImageStorageFormat = value;
                modified = true;
            }
        }
        #endregion

        #region Load and save
        /// <summary>
        /// Reads a dashboard file. Items whose class is unknown are skipped.
        /// </summary>
        public static DashboardLayout Load(string path)
        {
            CultureInfo cultureInfo = CultureInfo.InvariantCulture;
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(path);
            XmlNode root = document[XmlSectionTags.Dashboard];
            if (root == null)
            {
                throw new InvalidDataException(path);
            }

            DashboardLayout layout = new DashboardLayout();
            layout.loading = true;
            try
            {
                layout.autoScale = ReadBool(root, XmlSectionTags.AutoScale, true);
                layout.maintainAspectRatio = ReadBool(root, XmlSectionTags.MaintainAspectRatio, true);
                // The items' bounds refer to the size the layout had when it was saved.
                layout.Size = new Size(ReadInt(root, XmlSectionTags.Width, layout.Width), ReadInt(root, XmlSectionTags.Height, layout.Height));
                layout.scaleBaseSize = layout.Size;
                layout.background.FromXml(root);

                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node.Name != XmlSectionTags.Item)
                    {
                        continue;
                    }
                    Type type = typeof(DashboardLayout).Assembly.GetType(node.Attributes[XmlSectionTags.Type].Value, false);
                    if (type == null || !typeof(IDashboardItem).IsAssignableFrom(type))
                    {
                        continue;
                    }
                    IDashboardItem item = (IDashboardItem)Activator.CreateInstance(type);
                    item.ReadSettings(node, cultureInfo);
                    item.OwnerControl.Bounds = new Rectangle(
                        ReadInt(node, XmlSectionTags.X, 0), ReadInt(node, XmlSectionTags.Y, 0),
                        ReadInt(node, XmlSectionTags.Width, item.OwnerControl.Width), ReadInt(node, XmlSectionTags.Height, item.OwnerControl.Height));
                    layout.Add(item);
                }
            }
            finally
            {
                layout.loading = false;
            }
            layout.fileName = Path.GetFullPath(path);
            layout.modified = false;
            return layout;
        }

        /// <summary>
        /// Writes the layout to the file, which becomes its FileName.
        /// </summary>
        public void Save(string path)
        {
            CultureInfo cultureInfo = CultureInfo.InvariantCulture;
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = Encoding.UTF8;
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(XmlSectionTags.Dashboard);
                writer.WriteAttributeString(XmlSectionTags.AutoScale, autoScale.ToString(cultureInfo));
                writer.WriteAttributeString(XmlSectionTags.MaintainAspectRatio, maintainAspectRatio.ToString(cultureInfo));
                writer.WriteAttributeString(XmlSectionTags.Width, Width.ToString(cultureInfo));
                writer.WriteAttributeString(XmlSectionTags.Height, Height.ToString(cultureInfo));
                background.ToXml(writer, cultureInfo);
                foreach (IDashboardItem item in items)
                {
                    Control control = item.OwnerControl;
                    writer.WriteStartElement(XmlSectionTags.Item);
                    writer.WriteAttributeString(XmlSectionTags.Type, control.GetType().FullName);
                    writer.WriteAttributeString(XmlSectionTags.X, control.Left.ToString(cultureInfo));
                    writer.WriteAttributeString(XmlSectionTags.Y, control.Top.ToString(cultureInfo));
                    writer.WriteAttributeString(XmlSectionTags.Width, control.Width.ToString(cultureInfo));
                    writer.WriteAttributeString(XmlSectionTags.Height, control.Height.ToString(cultureInfo));
                    item.WriteSettings(writer, cultureInfo);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            fileName = Path.GetFullPath(path);
            modified = false;
        }

        private static bool ReadBool(XmlNode node, string name, bool defaultValue)
        {
            XmlAttribute attribute = node.Attributes[name];
            return attribute == null ? defaultValue : bool.Parse(attribute.Value);
        }

        private static int ReadInt(XmlNode node, string name, int defaultValue)
        {
            XmlAttribute attribute = node.Attributes[name];
            return attribute == null ? defaultValue : int.Parse(attribute.Value, CultureInfo.InvariantCulture);
        }
        #endregion

        #region Items
        /// <summary>
        /// Hands the host to every item (and to the ones added later), so they show live values.
        /// </summary>
        public void Initialize(IContext context)
        {
            this.context = context;
            foreach (IDashboardItem item in items)
            {
                Consume(item);
            }
        }

        private void Consume(IDashboardItem item)
        {
            App.Options.IHostContext host = context as App.Options.IHostContext;
            if (host != null)
            {
                item.Consume(host);
            }
        }

        /// <summary>
        /// Puts the item on top of the others.
        /// </summary>
        public void Add(IDashboardItem item)
        {
            if (item == null)
            {
                return;
            }
            Control control = item.OwnerControl;
            EditableControl editable = control as EditableControl;
            if (editable != null)
            {
                editable.MaintainAspectRatio = maintainAspectRatio;
                editable.DeleteMe += HandleDeleteMe;
                editable.BringToFront += HandleBringToFront;
                editable.SendToBack += HandleSendToBack;
                editable.CloneMe += HandleCloneMe;
                editable.EditMe += HandleEditMe;
            }
            control.Enter += HandleItemEnter;
            control.LocationChanged += HandleItemMoved;
            control.SizeChanged += HandleItemMoved;
            items.Add(item);
            Controls.Add(control);
            control.BringToFront();
            if (context != null)
            {
                Consume(item);
            }
            if (!loading)
            {
                modified = true;
                OnItemsChanged();
            }
        }

        public void Remove(IDashboardItem item)
        {
            if (item == null || !items.Contains(item))
            {
                return;
            }
            Control control = item.OwnerControl;
            EditableControl editable = control as EditableControl;
            if (editable != null)
            {
                editable.DeleteMe -= HandleDeleteMe;
                editable.BringToFront -= HandleBringToFront;
                editable.SendToBack -= HandleSendToBack;
                editable.CloneMe -= HandleCloneMe;
                editable.EditMe -= HandleEditMe;
            }
            control.Enter -= HandleItemEnter;
            control.LocationChanged -= HandleItemMoved;
            control.SizeChanged -= HandleItemMoved;
            items.Remove(item);
            Controls.Remove(control);
            item.Dispose();
            modified = true;
            OnItemsChanged();
        }

        /// <summary>
        /// Adds a copy of the item, same size, a little below and right of it.
        /// </summary>
        public void Clone(IDashboardItem item)
        {
            if (item == null)
            {
                return;
            }
            IDashboardItem clone = item.Clone();
            clone.OwnerControl.Bounds = new Rectangle(item.OwnerControl.Left + 10, item.OwnerControl.Top + 10,
                item.OwnerControl.Width, item.OwnerControl.Height);
            Add(clone);
        }

        public void BringToFront(IDashboardItem item)
        {
            if (item != null && items.Remove(item))
            {
                items.Add(item);
                item.OwnerControl.BringToFront();
                modified = true;
                OnItemsChanged();
            }
        }

        public void SendToBack(IDashboardItem item)
        {
            if (item != null && items.Remove(item))
            {
                items.Insert(0, item);
                item.OwnerControl.SendToBack();
                modified = true;
                OnItemsChanged();
            }
        }

        /// <summary>
        /// Moves the focused item, or every item, one pixel.
        /// </summary>
        public void MoveAll(Direction direction, bool focusedOnly)
        {
            Size offset;
            switch (direction)
            {
                case Direction.Up:
                    offset = new Size(0, -1);
                    break;
                case Direction.Down:
                    offset = new Size(0, 1);
                    break;
                case Direction.Left:
                    offset = new Size(-1, 0);
                    break;
                default:
                    offset = new Size(1, 0);
                    break;
            }
            foreach (IDashboardItem item in items)
            {
                Control control = item.OwnerControl;
                if (!focusedOnly || control.ContainsFocus)
                {
                    control.Location = control.Location + offset;
                    modified = true;
                }
            }
        }

        /// <summary>
        /// Grows (positive steps) or shrinks (negative steps) every item, positions included.
        /// </summary>
        public void Scale(int step)
        {
            float factor = 1 + step * ScaleStep;
            if (factor <= 0)
            {
                return;
            }
            ScaleItems(new SizeF(factor, factor));
            modified = true;
        }

        private void ScaleItems(SizeF factor)
        {
            foreach (IDashboardItem item in items)
            {
                EditableControl editable = item.OwnerControl as EditableControl;
                if (editable != null)
                {
                    editable.ScaleControl(factor);
                }
                else
                {
                    item.OwnerControl.Scale(factor);
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (autoScale && !loading && scaleBaseSize.Width > 0 && scaleBaseSize.Height > 0 && Width > 0 && Height > 0)
            {
                ScaleItems(new SizeF((float)Width / scaleBaseSize.Width, (float)Height / scaleBaseSize.Height));
            }
            if (Width > 0 && Height > 0)
            {
                scaleBaseSize = Size;
            }
        }

        private IDashboardItem FindItem(object sender)
        {
            foreach (IDashboardItem item in items)
            {
                if (item.OwnerControl == sender)
                {
                    return item;
                }
            }
            return null;
        }

        private void OnItemsChanged()
        {
            EventHandler handler = ItemsChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnItemSelected(IDashboardItem item)
        {
            EventHandler<ItemEventArgs> handler = ItemSelected;
            if (item != null && handler != null)
            {
                handler(this, new ItemEventArgs(item, item.View));
            }
        }
        #endregion

        #region Item events
        private void HandleItemEnter(object sender, EventArgs e)
        {
            OnItemSelected(FindItem(sender));
        }

        private void HandleEditMe(object sender, EventArgs e)
        {
            OnItemSelected(FindItem(sender));
        }

        private void HandleItemMoved(object sender, EventArgs e)
        {
            // Only the user's moves and resizes count; auto-scaling outside the editor does not.
            if (EditableControl.DesignTime && !loading)
            {
                modified = true;
            }
        }

        private void HandleDeleteMe(object sender, EventArgs e)
        {
            Remove(FindItem(sender));
        }

        private void HandleBringToFront(object sender, EventArgs e)
        {
            BringToFront(FindItem(sender));
        }

        private void HandleSendToBack(object sender, EventArgs e)
        {
            SendToBack(FindItem(sender));
        }

        private void HandleCloneMe(object sender, EventArgs e)
        {
            Clone(FindItem(sender));
        }
        #endregion

        #region ISupportColorThemes
        public void SetColorMode(ColorTheme theme)
        {
            foreach (IDashboardItem item in items)
            {
                item.Receive(theme);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (IDashboardItem item in items)
                {
                    item.Dispose();
                }
                items.Clear();
                background.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
