/*
 * Lists a vehicle's stored data records in a tree and reports which record the user picked. The
 * host must call Initialize after construction: it keeps the error display and vehicle, adds the
 * caller's record image, then builds the tree. SelectedItem yields a record only while a
 * MyDateTreeNode is selected, and ButtonEnabled follows from it. Double-clicking such a node
 * closes the parent form with OK, and any failure goes to the error display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Utilities.VehicleManagement;

namespace WelmeBex.Interfaces.OBD2
{
    public partial class StoredVehicleDataItemSelector : UserControl, IHasDisplayOptions, IEnablesButton
    {
        private IErrorDisplay m_ErrorDisplay;
        private Vehicle m_Vehicle;
        private bool m_HasData;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.TreeView m_Items;
        private System.Windows.Forms.ImageList m_ImageList;
        private System.Windows.Forms.GroupBox m_DetailsGroupBox;
        private System.Windows.Forms.RichTextBox m_DetailsTextBox;

        public StoredVehicleDataItemSelector()
        {
            InitializeComponent();

            // Vehicle and date images are fixed, so they are registered here; the record image
            // comes from the caller and is added in Initialize.
            m_ImageList.Images.Add(IML.VehicleNode, Properties.Resources.VehicleNode16x16);
            m_ImageList.Images.Add(IML.DateNode, Properties.Resources.Calendar16x16);
        }

        public void Initialize(IErrorDisplay errorDisplay, Vehicle vehicle, List<StoredVehicleDataItem> items, Image itemImage)
        {
            m_ErrorDisplay = errorDisplay;
            m_Vehicle = vehicle;

            m_HasData = true;

            // Added before the tree is built so nodes can refer to it by key.
            m_ImageList.Images.Add(IML.ItemNode, itemImage);

            InitializeVehicles(items);
        }

        /// <summary>
        /// Builds the tree: the vehicle at the root, under it one node per day, and under each day
        /// its records, newest first, shown with their time and name.
        /// </summary>
        private void InitializeVehicles(List<StoredVehicleDataItem> items)
        {
            m_Items.BeginUpdate();
            m_Items.Nodes.Clear();
            string vehicleName = String.Format("{0} {1} {2}", m_Vehicle.General.Year, m_Vehicle.General.Make, m_Vehicle.General.Model).Trim();
            TreeNode vehicleNode = m_Items.Nodes.Add(IML.VehicleNode, vehicleName, IML.VehicleNode, IML.VehicleNode);

            List<StoredVehicleDataItem> sorted = new List<StoredVehicleDataItem>(items);
            sorted.Sort((a, b) => b.Time.CompareTo(a.Time));
            TreeNode dateNode = null;
            foreach (StoredVehicleDataItem item in sorted)
            {
                string date = item.Time.ToLongDateString();
                if (dateNode == null || dateNode.Text != date)
                    dateNode = vehicleNode.Nodes.Add(date, date, IML.DateNode, IML.DateNode);
                dateNode.Nodes.Add(new MyDateTreeNode(item));
            }

            vehicleNode.ExpandAll();
            m_Items.EndUpdate();
        }

        /// <summary>
        /// Shows the selected record's details, and tells the host whether OK can be pressed.
        /// </summary>
        private void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                StoredVehicleDataItem item = SelectedItem;
                m_DetailsTextBox.Text = item == null ? string.Empty
                    : String.Format("{0}\n{1}\n{2}", item.Name, item.Category, item.Time);
                OnSetButtonState(new SetButtonStateEventArgs(ButtonEnabled));
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        /// <summary>
        /// Requires Initialize to have run, since m_ErrorDisplay is null until then.
        /// </summary>
        private void DisplayError(Exception e)
        {
            m_ErrorDisplay.DisplayError(e);
        }

        public StoredVehicleDataItem SelectedItem
        {
            get
            {
                TreeNode currentNode = m_Items.SelectedNode;

                if (currentNode != null)
                {
                    // Should only be valid on the leaf nodes, which are MyDateTreeNode's.
                    MyDateTreeNode myNode = currentNode as MyDateTreeNode;

                    if (myNode != null)
                    {
                        return myNode.Item;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Setting DialogResult on a modal parent form closes it; double-clicks on other nodes are
        /// ignored.
        /// </summary>
        private void m_Items_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (e.Node is MyDateTreeNode)
                {
                    ParentForm.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        public string TitleText => Properties.Resources.SelectStoredItemCaption;

        public Icon Icon => Properties.Resources.StoredVehicleSelector;

        /// <summary>
        /// Read afresh each time from the tree's current selection.
        /// </summary>
        public bool ButtonEnabled => (SelectedItem != null);

        public event EventHandler<SetButtonStateEventArgs> SetButtonState;
        protected void OnSetButtonState(SetButtonStateEventArgs e)
        {
            // Copying the delegate first keeps a handler removed between the null check and the
            // call from causing a null invocation.
            EventHandler<SetButtonStateEventArgs> sbs = SetButtonState;
            if (sbs != null)
                sbs(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns m_ImageList, so its images are released here.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoredVehicleDataItemSelector));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_Items = new System.Windows.Forms.TreeView();
            this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_DetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.m_DetailsTextBox = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel.SuspendLayout();
            this.m_DetailsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.m_Items, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.m_DetailsGroupBox, 1, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // m_Items
            // 
            resources.ApplyResources(this.m_Items, "treeView");
            this.m_Items.HideSelection = false;
            this.m_Items.ImageList = this.m_ImageList;
            this.m_Items.Name = "treeView";
            this.m_Items.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterSelect);
            this.m_Items.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_Items_NodeMouseDoubleClick);
            // 
            // m_ImageList
            // 
            this.m_ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.m_ImageList, "imageList");
            this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_DetailsGroupBox
            // 
            this.m_DetailsGroupBox.Controls.Add(this.m_DetailsTextBox);
            resources.ApplyResources(this.m_DetailsGroupBox, "detailsGroupBox");
            this.m_DetailsGroupBox.Name = "detailsGroupBox";
            this.m_DetailsGroupBox.TabStop = false;
            // 
            // m_DetailsTextBox
            // 
            this.m_DetailsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_DetailsTextBox, "detailsTextBox");
            this.m_DetailsTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_DetailsTextBox.Name = "detailsTextBox";
            this.m_DetailsTextBox.ReadOnly = true;
            // 
            // StoredVehicleDataItemSelector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "StoredVehicleDataItemSelector";
            this.tableLayoutPanel.ResumeLayout(false);
            this.m_DetailsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// A leaf of the tree: one stored record.
        /// </summary>
        private class MyDateTreeNode : TreeNode
        {
            public MyDateTreeNode(StoredVehicleDataItem item)
                : base(String.Format("{0} {1}", item.Time.ToLongTimeString(), item.Name))
            {
                Item = item;
                ImageKey = IML.ItemNode;
                SelectedImageKey = IML.ItemNode;
            }

            public StoredVehicleDataItem Item { get; private set; }
        }

        /// <summary>
        /// Image keys shared by image registration and tree node creation.
        /// </summary>
        private static class IML
        {
            public const string VehicleNode = "VehicleNode";
            public const string DateNode = "DateNode";
            public const string ItemNode = "ItemNode";
        }       
    }
}
