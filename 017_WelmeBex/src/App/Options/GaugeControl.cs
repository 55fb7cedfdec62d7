/*
 * An image-only dashboard item. It holds one ImageManager bound to the control itself, saves and
 * restores that manager inside a single wrapper XML element, and exposes it for editing through a
 * GaugeImageDescriptor built on first request. It takes no live data: Value always reads null and
 * ignores writes, and Consume and Receive do nothing. Child dashboard items can be added; each one
 * is recorded in Items and its control is placed inside this one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using WelmeBex.Controls;
using WelmeBex.Resources.General;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using App.Text;
using WelmeBex.Utilities;
using ImageManager = WelmeBex.OBD2.Applications.ImageManager;
using ResourcesCustomDashboard = WelmeBex.OBD2.Applications.Properties.ResourcesCustomDashboard;

namespace App.Options
{
    internal class GaugeControl : EditableControl, IDashboardItem, IImageReceiver, IDataConsumer, IDisposable, IItemSource
    {
        /// <summary>
        /// Created in the constructor, so it is set for the control's whole life. Face, the
        /// descriptor, both XML methods and the dispose paths all work on this one instance.
        /// </summary>
        private ImageManager _Image;

        private LayoutPropertyBase _Settings;

        private IContainer components;

        /// <summary>
        /// Filled only by AddChild and returned as is by Items, so callers see and can change this
        /// same list.
        /// </summary>
        private List<ChildItem> _Buttonsarr = new List<ChildItem>();

        public GaugeControl()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
            this.BackColor = Color.Transparent;
            this._Image = new ImageManager((Control)this, true);
        }

        public ImageManager Face { get { return this._Image; } }

        public IDashboardItem Clone()
        {
            GaugeControl clone = new GaugeControl();

            // The clone starts from constructor defaults. CopyState carries state across, and Size
            // is then set explicitly so the clone matches this control's dimensions.
            FormSerializer.CopyState(this, clone);

            clone.Size = this.Size;

            return clone;
        }

        /// <summary>
        /// Gets the name of the control
        /// </summary>
        public virtual string Title { get { return ResourcesCustomDashboard.ItemName_Image; } }

        public virtual string Description { get { return this.Title; } }

        public virtual LoggableItem Value
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public virtual void Consume(IHostContext context)
        {
        }

        /// <summary>
        /// Function to write XML from current control info.
        /// </summary>
        public virtual void WriteSettings(XmlWriter writer, CultureInfo ci)
        {
            // The face writes its own content inside this wrapper element; ReadSettings looks for
            // the same element name, so the two must stay matched.
            writer.WriteStartElement((string)StringDecoder.exf());
            _Image.ToXml(writer, ci);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Function to read from XML.
        /// </summary>
        public virtual void ReadSettings(XmlNode xDoc, CultureInfo ci)
        {
            // Only direct children of xDoc are scanned. Each child whose name matches the wrapper
            // written by WriteSettings is handed to the face in document order, and all other
            // children are ignored.
            foreach (XmlNode xmlNode1 in xDoc)
            {
                if (xmlNode1.Name == (string)StringDecoder.exf())
                {
                    _Image.FromXml(xmlNode1);
                }
            }
        }

        public Control OwnerControl { get { return this; } }

        public virtual LayoutPropertyBase View
        {
            get
            {
                // Built lazily on first access and then cached, so repeated reads return the same
                // descriptor.
                if (this._Settings == null)
                {
                    this._Settings = new GaugeImageDescriptor(this);
                }
                return this._Settings;
            }
        }

        public void Receive(WelmeBex.OBD2.Applications.ColorTheme c)
        {
        }

        public List<ChildItem> Items { get { return this._Buttonsarr; } }

        public string Caption { get { return this.Title; } }

        public void AddChild(IDashboardItem child)
        {
            // The item is wrapped for the Items list, and its OwnerControl is added to Controls so
            // it sits and draws inside this control. No matching remove exists in this class.
            this._Buttonsarr.Add(new ChildItem(child));
            base.Controls.Add(child.OwnerControl);
        }

        #region IDisposable Members

        public void Dispose()
        {
            this._Image.Dispose();

            ((System.ComponentModel.Component)this).Dispose();
        }

        #endregion IDisposable Members

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (this._Image != null))
            {
                this._Image.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = (string)StringDecoder.exe();
            this.Size = new System.Drawing.Size(260, 195);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
