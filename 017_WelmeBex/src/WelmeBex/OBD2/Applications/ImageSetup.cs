/*
 * Provides the editing panel for a background image's settings. It has a layout drop-down filled
 * with every ImageLayout value, a file-name box with a browse button, and a check box that chooses
 * whether the image is embedded or referenced by path. Each public property writes both its
 * backing field and its control, and each control's change handler writes the field back, so the
 * fields always follow whatever the user last did. A caller sets the three properties before
 * showing the panel and reads them back after the user confirms.
 */
namespace WelmeBex.OBD2.Applications
{
    using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
    using WelmeBex.OBD2.Applications.Properties;
    using ImageStorageFormat = App.Options.StorageFormat;

	/// <summary>
	/// Summary description for ImageSetup.
	/// </summary>
    public class ImageSetup : UserControl, IHasDisplayOptions
    {
        private IContainer components;
        private Label imageLayoutLabel;
        private ComboBox imageLayoutComboBox;
        private Label imageFileNameLabel;
        private TextBox imageFileNameTextBox;
        private Button browseButton;
        private string imageFileName;
        private ImageLayout imageLayout;
        private ImageStorageFormat imageStorageFormat;
        private CheckBox imageStorageFormatCheckBox;

		public ImageSetup()
		{
			InitializeComponent();
            // must initialize here, otherwise won't work like designer editor is instantiated.
            imageLayoutComboBox.Items.Clear();
            // Items are added in the enum's declaration order. The drop-down list style means the
            // user can only pick one of these values, so the cast in the selection handler always
            // gets an ImageLayout.
            foreach (ImageLayout v in Enum.GetValues(typeof(ImageLayout)))
            {
                imageLayoutComboBox.Items.Add(v);
            }
		}

        public string ImageFileName
        {
            get
            {
                return imageFileName;
            }
            set
            {
                imageFileName = value;
                // Writing the text box raises TextChanged, whose handler copies the same text back
                // into the field, so the two stay equal.
                imageFileNameTextBox.Text =  imageFileName;
            }
        }

        public ImageLayout ImageLayout
        {
            get
            {
                return imageLayout;
            }
            set
            {
                imageLayout = value;
                // The list is searched for an equal item. If none matches, the current selection
                // is left as it was while the field still holds the new value. Setting
                // SelectedIndex raises the change handler, which stores the same value again.
                for (int i = 0; i < imageLayoutComboBox.Items.Count; i++)
                {
                    if ((ImageLayout)imageLayoutComboBox.Items[i] == imageLayout)
                    {
                        imageLayoutComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        public ImageStorageFormat ImageStorageFormat
        {
            get
            {
                return imageStorageFormat;
            }
            set
            {
                imageStorageFormat = value;
                // Checked means the image is embedded as Binary, and any other format leaves the
                // box clear. CheckedChanged fires only when the state actually flips.
                imageStorageFormatCheckBox.Checked = imageStorageFormat == ImageStorageFormat.Binary;
            }
        }

        private void DisplayException(Exception exception)
        {
            MessageBox.Show(exception.Message, Resources.ErrorCaption);
        }

        private void OnBrowseButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Show an OpenFile Dialog to pick the image file
                OpenFileDialog openFileDialog = new OpenFileDialog();
                try
                {
                    openFileDialog.Filter = Resources.ImageFileFilterString;
                    // Only an OK result changes anything. Going through the property rather than
                    // the field also refreshes the text box.
                    if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        ImageFileName = openFileDialog.FileName;
                    }
                }
                finally
                {
                    if (openFileDialog != null)
                    {
                        openFileDialog.Dispose();
                    }
                }
            }
            catch (Exception exception)
            {
                DisplayException(exception);
            }
        }

        private void OnImageLayoutComboBoxIndexChanged(object sender, EventArgs e)
        {
            try
            {
                imageLayout = (ImageLayout)imageLayoutComboBox.SelectedItem;
            }
            catch (Exception exception)
            {
                DisplayException(exception);
            }
        }

        private void OnImageFileTextChanged(object sender, EventArgs e)
        {
            try
            {
                // Typed text is taken as the file name as is, and it is not checked for existence
                // here.
                imageFileName = imageFileNameTextBox.Text;
            }
            catch (Exception exception)
            {
                DisplayException(exception);
            }
        }

        private void OnImageStorageFormatCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (imageStorageFormatCheckBox.Checked)
                {
                    imageStorageFormat = ImageStorageFormat.Binary;
                }
                else
                {
                    imageStorageFormat = ImageStorageFormat.FilePath;
                }
            }
            catch (Exception exception)
            {
                DisplayException(exception);
            }
        }

        public string TitleText
        {
            get
            {
                return Resources.ImageSetupCaption;
            }
        }

        public Icon Icon
        {
            get
            {
                return null;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImageSetup));
            this.imageLayoutLabel = new Label();
            this.imageLayoutComboBox = new ComboBox();
            this.imageFileNameLabel = new Label();
            this.imageFileNameTextBox = new TextBox();
            this.browseButton = new Button();
            this.imageStorageFormatCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // imageLayoutLabel
            // 
            resources.ApplyResources(this.imageLayoutLabel, "imageLayoutLabel");
            this.imageLayoutLabel.Name = "imageLayoutLabel";
            // 
            // imageLayoutComboBox
            // 
            this.imageLayoutComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.imageLayoutComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.imageLayoutComboBox, "imageLayoutComboBox");
            this.imageLayoutComboBox.Name = "imageLayoutComboBox";
            this.imageLayoutComboBox.SelectedIndexChanged += new System.EventHandler(this.OnImageLayoutComboBoxIndexChanged);
            // 
            // imageFileNameLabel
            // 
            resources.ApplyResources(this.imageFileNameLabel, "imageFileNameLabel");
            this.imageFileNameLabel.Name = "imageFileNameLabel";
            // 
            // imageFileNameTextBox
            // 
            resources.ApplyResources(this.imageFileNameTextBox, "imageFileNameTextBox");
            this.imageFileNameTextBox.Name = "imageFileNameTextBox";
            this.imageFileNameTextBox.TextChanged += new System.EventHandler(this.OnImageFileTextChanged);
            // 
            // browseButton
            // 
            resources.ApplyResources(this.browseButton, "browseButton");
            this.browseButton.Name = "browseButton";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.OnBrowseButtonClick);
            // 
            // imageStorageFormatCheckBox
            // 
            resources.ApplyResources(this.imageStorageFormatCheckBox, "imageStorageFormatCheckBox");
            this.imageStorageFormatCheckBox.Name = "imageStorageFormatCheckBox";
            this.imageStorageFormatCheckBox.UseVisualStyleBackColor = true;
            this.imageStorageFormatCheckBox.CheckedChanged += new System.EventHandler(this.OnImageStorageFormatCheckedChanged);
            // 
            // ImageSetup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.imageStorageFormatCheckBox);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.imageFileNameTextBox);
            this.Controls.Add(this.imageFileNameLabel);
            this.Controls.Add(this.imageLayoutComboBox);
            this.Controls.Add(this.imageLayoutLabel);
            this.Name = "ImageSetup";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
