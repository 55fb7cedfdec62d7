/*
 * A one-line entry for a name, shown in a popup dialog (the graphs page names a collection it
 * stores in the vehicle database with it).
 */
using System.Windows.Forms;

namespace WelmeBex.OBD2.Applications.Logs
{
    public class NameEntry : UserControl
    {
        private TableLayoutPanel layout;
        private Label nameLabel;
        private TextBox nameTextBox;

        public NameEntry()
        {
            layout = new TableLayoutPanel();
            nameLabel = new Label();
            nameTextBox = new TextBox();
            layout.ColumnCount = 2;
            layout.RowCount = 1;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layout.Dock = DockStyle.Fill;
            nameLabel.Text = WelmeBex.Resources.General.Strings.NameText;
            nameLabel.AutoSize = true;
            nameLabel.Anchor = AnchorStyles.Left;
            nameTextBox.Dock = DockStyle.Fill;
            layout.Controls.Add(nameLabel, 0, 0);
            layout.Controls.Add(nameTextBox, 1, 0);
            Controls.Add(layout);
            Size = new System.Drawing.Size(300, 30);
        }

        /// <summary>
        /// The name as entered.
        /// </summary>
        public string NameText
        {
            get { return nameTextBox.Text; }
            set { nameTextBox.Text = value; }
        }
    }
}
