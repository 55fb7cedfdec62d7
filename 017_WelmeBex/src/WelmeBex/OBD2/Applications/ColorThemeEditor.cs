/*
 * Lists the theme XML files from the theme directory in a drop-down and lets the user edit the
 * colours of the selected theme. Choosing a theme loads its file into an XmlDocument and builds a
 * tree from elements whose Type attribute is Control. Selecting a tree node shows a label and
 * colour picker for each child whose Type is Color. Each picker writes its colour straight into
 * its XML node and sets the modified flag, which enables Save. Saving or resetting writes or
 * reloads the file and raises SkinUpdated, and switching themes or closing first offers to save
 * pending edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Infragistics.Win.UltraWinEditors;
using App.Options;

namespace WelmeBex.OBD2.Applications {
    using WelmeBex.OBD2.Applications.Properties;
    public class ColorThemeEditor : UserControl, IHasDisplayOptions {
        /// <summary>
        /// Tree node tags and picker tags point at nodes inside this document, so every edit
        /// changes it in memory until it is saved.
        /// </summary>
        private XmlDocument themeDocument;
        private string themeFilePath;
        /// <summary>
        /// Set by any picker change and cleared by loading or saving; CheckForSave reads it to
        /// decide whether to prompt.
        /// </summary>
        private bool isModified;
        private IContainer components;
        private TableLayoutPanel mainTableLayoutPanel;
        private ComboBox themeFilesComboBox;
        private TreeView tvSkinNodes;
        private FlowLayoutPanel tlpGroupMargin;
        private Button btnSave;
        private TableLayoutPanel buttonTableLayoutPanel;
        private Button btnClose;
        private Panel buttonPanel;
        private Button resetButton;
        private GroupBox colorsGroupBox;
        /// <summary>
        /// Holds paths at the same index as the matching combo box items, because a path is added
        /// only when Themer.Load succeeds for it.
        /// </summary>
        private List<string> themeFiles = new List<string>();

        /// <summary>
        /// InitializeComponent must run first, so the SelectedIndexChanged handler is wired before
        /// BindData selects the first theme.
        /// </summary>
        public ColorThemeEditor() {
            InitializeComponent();
            BindData();
        }

        /// <summary>
        /// Write-only, so the flag and the Save button's enabled state always change together.
        /// </summary>
        private bool Modified {
            set {
                this.isModified = value;
                this.btnSave.Enabled = value;
            }
        }

        /// <summary>
        /// Files that throw while loading are skipped silently. If no file loads, nothing is
        /// selected and themeDocument stays null.
        /// </summary>
        private void BindData() {
            this.themeFilesComboBox.Items.Clear();
            string[] _Skins = Directory.GetFiles(Themer.ThemeDirectory, string.Format("*.{0}", Themer.ThemeExtension));
            ColorTheme _ColorTheme;
            foreach (string _filePath in _Skins) {
                try {
                    _ColorTheme = Themer.Load(_filePath);
                    themeFiles.Add(_filePath);
                    themeFilesComboBox.Items.Add(_ColorTheme.Name);
                }
                catch { }
            }
            if (themeFiles.Count > 0) {
                // Raises SelectedIndexChanged, which loads the first theme into the tree.
                this.themeFilesComboBox.SelectedIndex = 0;
            }
        }

        private void LoadSkin(string themeFile) {
            tvSkinNodes.Nodes.Clear();
            this.themeDocument = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the file are not fetched.
            this.themeDocument.XmlResolver = null;
            this.themeDocument.Load(themeFile);
            this.themeFilePath = themeFile;
            this.btnSave.Enabled = false;
            // Starts from the document's top-level nodes with no parent, so matching elements
            // become root nodes of the tree.
            LoadSkinTreeNodes(this.themeDocument.ChildNodes, null);
            this.tvSkinNodes.ExpandAll();
            if (this.tvSkinNodes.Nodes.Count > 0) {
                // Selecting the first root raises AfterSelect, which fills the colour panel.
                this.tvSkinNodes.SelectedNode = this.tvSkinNodes.Nodes[0];
            }
            // Cleared last, after the first node's pickers exist, so a freshly loaded theme starts
            // unmodified.
            Modified = false;
        }

        /// <summary>
        /// Recurses only into Control elements, so anything under a node of another type never
        /// appears in the tree, and Color elements become pickers rather than nodes.
        /// </summary>
        private void LoadSkinTreeNodes(XmlNodeList nodes, TreeNode parentNode) {
            foreach (XmlNode _Node in nodes) {
                HighlightTarget _ColorThemeNodeType = GetColorThemeNodeType(_Node);
                if (_ColorThemeNodeType == HighlightTarget.Control) {
                    TreeNode _NewTreeNode = new TreeNode(_Node.Name);
                    _NewTreeNode.Tag = _Node;
                    if (parentNode == null) {
                        this.tvSkinNodes.Nodes.Add(_NewTreeNode);
                    }
                    else {
                        parentNode.Nodes.Add(_NewTreeNode);
                    }
                    LoadSkinTreeNodes(_Node.ChildNodes, _NewTreeNode);
                }
            }
        }

        /// <summary>
        /// Text, comment and similar nodes have no attribute collection and yield None. Enum.Parse
        /// is case-sensitive and throws on an unknown name; for example, Type="Control" maps to
        /// Control. The exception reaches the calling handler, which shows it.
        /// </summary>
        private static HighlightTarget GetColorThemeNodeType(XmlNode node) {
            if (node.Attributes == null) {
                return HighlightTarget.None;
            }
            XmlAttribute _TypeAttributeNode = node.Attributes["Type"];
            if (_TypeAttributeNode == null) {
                return HighlightTarget.None;
            }
            return (HighlightTarget)Enum.Parse(typeof(HighlightTarget), _TypeAttributeNode.InnerText);
        }

        private void NotifyError(Exception ex) {
            MessageBox.Show(this, ex.Message, Resources.ErrorCaption);
        }

        /// <summary>
        /// Overwrites the file with the whole document. The flag is cleared only if the write
        /// succeeds.
        /// </summary>
        private void SaveSkin() {
            this.themeDocument.Save(this.themeFilePath);
            Modified = false;
            OnSkinUpdated(EventArgs.Empty);
        }

        /// <summary>
        /// Answering No keeps the edits in memory only, and the caller then replaces the document
        /// or closes, so they are lost.
        /// </summary>
        private void CheckForSave() {
            if (this.isModified) {
                DialogResult _result = MessageBox.Show(this, Resources.SaveColorThemeMessage, Resources.SaveColorThemeCaption, MessageBoxButtons.YesNo);
                if (_result == DialogResult.Yes) {
                    SaveSkin();
                }
            }
        }

        /// <summary>
        /// Walks up the Parent chain to the nearest Form and closes it, so the editor has to be
        /// hosted inside a form.
        /// </summary>
        private void CloseForm(Control control) {
            if (control is Form) {
                ((Form)control).Close();
            }
            else {
                CloseForm(control.Parent);
            }
        }

        private void themeFilesComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // Runs while themeFilePath still names the previous theme, so a Yes saves the
                // edits to the file they belong to.
                CheckForSave();
                LoadSkin(this.themeFiles[this.themeFilesComboBox.SelectedIndex]);
            }
            catch (Exception ex) {
                NotifyError(ex);
            }
        }

        private void tvSkinNodes_AfterSelect(object sender, TreeViewEventArgs e) {
            try {
                // Old rows are cleared first, so an early return leaves the panel empty.
                List<Control> _OldRows = new List<Control>();
                foreach (Control _OldRow in this.tlpGroupMargin.Controls) {
                    _OldRows.Add(_OldRow);
                }
                this.tlpGroupMargin.Controls.Clear();
                foreach (Control _OldRow in _OldRows) {
                    DisposeRow(_OldRow);
                }
                if (tvSkinNodes.SelectedNode == null || !(tvSkinNodes.SelectedNode.Tag is XmlNode)) {
                    return;
                }
                XmlNode _XmlNode = tvSkinNodes.SelectedNode.Tag as XmlNode;
                if (_XmlNode == null) {
                    return;
                }
                // Only direct Color children get rows; nested Control children appear as their own
                // tree nodes.
                foreach (XmlNode _childNode in _XmlNode.ChildNodes) {
                    HighlightTarget _ColorThemeNodeType = GetColorThemeNodeType(_childNode);
                    if (_ColorThemeNodeType != HighlightTarget.Color) {
                        continue;
                    }

                    Label _Label = new System.Windows.Forms.Label();
                    _Label.Text = _childNode.Name;
                    _Label.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);
                    _Label.TextAlign = ContentAlignment.MiddleRight;

                    UltraColorPicker _ColorPicker = new UltraColorPicker();
                    _ColorPicker.ColorChanged += new EventHandler(clrPicker_ColorChanged);
                    _ColorPicker.Color = GradientTheme.StringToColor(_childNode.InnerText);
                    // Links the picker back to its XML node for clrPicker_ColorChanged.
                    _ColorPicker.Tag = _childNode;

                    TableLayoutPanel _Panel = new TableLayoutPanel();
                    // Two 150-pixel columns plus 5 give a 305-pixel-wide row, and its height is
                    // the label height plus 10.
                    float _Column0Width = 150, _Column1Width = 150;
                    _Panel.RowCount = 1;
                    _Panel.ColumnCount = 2;
                    _Panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, _Column0Width));
                    _Panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, _Column1Width));
                    _Panel.Height = _Label.Height + 10;
                    _Panel.Width = (int)(_Column0Width + _Column1Width + 5);
                    _Panel.Controls.Add(_Label, 0, 0);
                    _Label.Dock = DockStyle.Fill;
                    _Panel.Controls.Add(_ColorPicker, 1, 0);
                    _ColorPicker.Dock = DockStyle.Fill;

                    this.tlpGroupMargin.Controls.Add(_Panel);
                    // The flow break puts each label and picker row on its own line.
                    this.tlpGroupMargin.SetFlowBreak(_Panel, true);
                }
            }
            catch (Exception ex) {
                NotifyError(ex);
            }
        }

        private static void DisposeRow(Control row) {
            List<Font> _Fonts = new List<Font>();
            foreach (Control _Child in row.Controls) {
                if (_Child is Label) {
                    _Fonts.Add(_Child.Font);
                }
            }
            row.Dispose();
            foreach (Font _Font in _Fonts) {
                _Font.Dispose();
            }
        }

        private void clrPicker_ColorChanged(object sender, EventArgs e) {
            try {
                XmlNode _XmlNode = ((Control)sender).Tag as XmlNode;
                if (_XmlNode == null) {
                    return;
                }

                // Stores the colour back as node text, so the document always matches the pickers.
                _XmlNode.InnerText = GradientTheme.ColorToString(((UltraColorPicker)sender).Color);
                Modified = true;
            }
            catch (Exception ex) {
                NotifyError(ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e) {
            try {
                SaveSkin();
            }
            catch (Exception ex) {
                NotifyError(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e) {
            try {
                CheckForSave();
                CloseForm(this);
            }
            catch (Exception ex) {
                NotifyError(ex);
            }
        }

        private void resetButton_Click(object sender, EventArgs e) {
            try {
                DialogResult _result = MessageBox.Show(this, Resources.ResetColorThemeMessage, Resources.ResetColorThemeCaption, MessageBoxButtons.YesNo);
                if (_result == DialogResult.Yes) {
                    // The theme's display name ends in its mode's name (Themes/Day), which picks
                    // the theme to reset.
                    ThemeMode _CurrentColorMode = (ThemeMode)Enum.Parse(typeof(ThemeMode), Path.GetFileName(themeFilesComboBox.SelectedItem.ToString()));
                    Themer.ResetTheme(_CurrentColorMode);
                    // Reloading the same path discards in-memory edits and clears the modified
                    // flag.
                    this.LoadSkin(this.themeFilePath);
                    OnSkinUpdated(EventArgs.Empty);
                }
            }
            catch (Exception ex) {
                NotifyError(ex);
            }
        }

        public event System.EventHandler SkinUpdated;

        protected void OnSkinUpdated(EventArgs e) {
            // The local copy keeps a handler removed between the check and the call from causing a
            // null invocation.
            EventHandler handler = this.SkinUpdated;
            if (handler != null) {
                handler(this, e);
            }
        }

        public string TitleText {
            get {
                return Resources.ColorThemeEditorTitle;
            }
        }

        public System.Drawing.Icon Icon {
            get {
                return Resources.SkinEditor;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout comes from the resource file, and this method also wires the combo box, tree and
        /// button handlers.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ColorThemeEditor));
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.themeFilesComboBox = new ComboBox();
            this.tvSkinNodes = new TreeView();
            this.buttonTableLayoutPanel = new TableLayoutPanel();
            this.btnClose = new Button();
            this.buttonPanel = new Panel();
            this.resetButton = new Button();
            this.btnSave = new Button();
            this.colorsGroupBox = new GroupBox();
            this.tlpGroupMargin = new FlowLayoutPanel();
            this.mainTableLayoutPanel.SuspendLayout();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.colorsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            resources.ApplyResources(this.mainTableLayoutPanel, "mainTableLayoutPanel");
            this.mainTableLayoutPanel.Controls.Add(this.themeFilesComboBox, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.tvSkinNodes, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.buttonPanel, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.colorsGroupBox, 1, 1);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            // 
            // themeFilesComboBox
            // 
            resources.ApplyResources(this.themeFilesComboBox, "themeFilesComboBox");
            this.themeFilesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.themeFilesComboBox.FormattingEnabled = true;
            this.themeFilesComboBox.Name = "themeFilesComboBox";
            this.themeFilesComboBox.SelectedIndexChanged += new EventHandler(this.themeFilesComboBox_SelectedIndexChanged);
            // 
            // tvSkinNodes
            // 
            resources.ApplyResources(this.tvSkinNodes, "tvSkinNodes");
            this.tvSkinNodes.Name = "tvSkinNodes";
            this.tvSkinNodes.AfterSelect += new TreeViewEventHandler(this.tvSkinNodes_AfterSelect);
            // 
            // buttonTableLayoutPanel
            // 
            resources.ApplyResources(this.buttonTableLayoutPanel, "buttonTableLayoutPanel");
            this.buttonTableLayoutPanel.Controls.Add(this.btnClose, 2, 0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.resetButton);
            this.buttonPanel.Controls.Add(this.btnSave);
            resources.ApplyResources(this.buttonPanel, "buttonPanel");
            this.buttonPanel.Name = "buttonPanel";
            // 
            // resetButton
            // 
            resources.ApplyResources(this.resetButton, "resetButton");
            this.resetButton.Name = "resetButton";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new EventHandler(this.resetButton_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // colorsGroupBox
            // 
            this.colorsGroupBox.Controls.Add(this.tlpGroupMargin);
            resources.ApplyResources(this.colorsGroupBox, "colorsGroupBox");
            this.colorsGroupBox.Name = "colorsGroupBox";
            this.colorsGroupBox.TabStop = false;
            // 
            // tlpGroupMargin
            // 
            resources.ApplyResources(this.tlpGroupMargin, "tlpGroupMargin");
            this.tlpGroupMargin.Name = "tlpGroupMargin";
            // 
            // ColorThemeEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "ColorThemeEditor";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            this.colorsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
