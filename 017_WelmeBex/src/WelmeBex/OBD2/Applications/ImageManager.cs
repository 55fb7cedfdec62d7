/*
 * Holds a background image with its layout and storage format, and pushes the image and layout
 * onto an attached control whenever they change. Settings are read from an Image element in XML
 * and written back the same way. The picture is either reloaded from the stored path or decoded
 * from Base64 text inside the element. When constructed for transparency, the control's back color
 * switches between white and transparent depending on whether an image is present, and Dispose
 * releases the image and detaches the control.
 */
namespace WelmeBex.OBD2.Applications
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Design;
    using System.IO;
    using System.Xml;
    using System.Windows.Forms;
    using WelmeBex.OBD2.Applications.Properties;
    using ImageStorageFormat = App.Options.StorageFormat;

    /// <summary>
    /// Image Manager and Editor 
    /// </summary>
    public class ImageManager : IDisposable
    {
        #region Private variables
        private Boolean makeTransparent;
        private string imageFileName;
        private Image image;
        /// <summary>
        /// Stretch is the layout used when the XML gives none.
        /// </summary>
        private ImageLayout imageLayout = ImageLayout.Stretch;
        private ImageStorageFormat imageStorageFormat;
        private Control control;
        #endregion

        #region Constructors
        /// <summary>
        /// constructor
        /// </summary>
        public ImageManager()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="control"></param>
        public ImageManager(Control control) : this(control, false)
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="control"></param>
        /// <param name="makeTransparent"></param>
        public ImageManager(Control control, bool makeTransparent)
        {
            this.control = control;
            this.makeTransparent = makeTransparent;
            if (this.makeTransparent)
            {
                // Assigning through the property right away gives the control its white back color
                // before any image is loaded.
                Image = null;
            }
        }
        #endregion

        #region Public and Private Methods
        public static ImageManager Load(XmlNode backGroundNode)
        {
            // A manager made here has no control, so loading only fills its fields until Control
            // is set.
            ImageManager image = new ImageManager();
            image.FromXml(backGroundNode);
            return image;
        }

        /// <summary>
        /// loads a whole image manager
        /// </summary>
        /// <param name="backGroundNode">the xml node to read in from</param>
        public void FromXml(XmlNode backGroundNode)
        {
            XmlNode imageNode = backGroundNode[XmlSectionTags.Image];

            // With no Image child element, nothing is changed.
            if (imageNode != null)
            {
                XmlAttribute attribute = imageNode.Attributes[XmlSectionTags.ImageLayout];
                if (attribute != null)
                {
                    // Parsing ignores case, and a name that is not an ImageLayout value makes
                    // Enum.Parse throw.
                    ImageLayout = (ImageLayout)Enum.Parse(typeof(ImageLayout), 
                        attribute.Value, true);
                }
                XmlAttribute imageFileNameAttribute = 
                    imageNode.Attributes[XmlSectionTags.ImageFileName];
                if (imageFileNameAttribute != null)
                {
                    imageFileName = imageFileNameAttribute.Value;
                }

                XmlAttribute storageFormatAttribute = 
                    imageNode.Attributes[XmlSectionTags.ImageStorageFormat];
                // A missing storage attribute counts as FilePath, so the picture is loaded from
                // the stored name. Matching is case-insensitive, and any other value throws.
                if ((storageFormatAttribute == null) || 
                    (storageFormatAttribute.Value.ToLower().Equals(
                    ImageStorageFormat.FilePath.ToString().ToLower())))
                {
                    this.LoadFromFile(imageFileName);
                }
                else if (storageFormatAttribute.Value.ToLower().Equals(
                    ImageStorageFormat.Binary.ToString().ToLower()))
                {
                    // Binary settings keep the picture as Base64 text in the element's content,
                    // which is the CDATA written by ToXml.
                    this.LoadFromText(imageNode.InnerText);
                }
                else
                {
                    throw new Exception(Resources.InvalidImageStorageFormatText);
                }
            }
        }

        /// <summary>
        /// saves an image manager
        /// </summary>
        /// <param name="writer">the XML writer to write to</param>
        /// <param name="cultureInfo">culture info</param>
        public void ToXml(XmlWriter writer, System.Globalization.CultureInfo cultureInfo)
        {
            // All attributes are written before any content, as XmlWriter requires. The file name
            // is written even in Binary format, so it survives a round trip.
            writer.WriteStartElement(XmlSectionTags.Image);
            writer.WriteAttributeString(XmlSectionTags.ImageLayout, 
                imageLayout.ToString());
            writer.WriteAttributeString(XmlSectionTags.ImageStorageFormat, 
                this.imageStorageFormat.ToString());
            writer.WriteAttributeString(XmlSectionTags.ImageFileName, 
                imageFileName);
            if ((imageStorageFormat == ImageStorageFormat.Binary) && 
                (image != null))
            {
                MemoryStream ms = new MemoryStream();
                try
                {
                    // Saving in the image's own RawFormat keeps the original encoding; for
                    // example, a PNG is stored as PNG bytes.
                    image.Save(ms, image.RawFormat);
                    string text = Convert.ToBase64String(ms.ToArray());
                    writer.WriteCData(text);
                }
                finally
                {
                    if (ms != null)
                    {
                        ms.Dispose();
                    }
                }
            }
            writer.WriteEndElement();
        }

        private void LoadFromFile(string imageFileName)
        {
            // The format becomes FilePath on every call, even when the file is missing.
            imageStorageFormat = ImageStorageFormat.FilePath;
            Image previousImage = image;
            if (File.Exists(imageFileName))
            {
                Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(imageFileName)));
                this.imageFileName = imageFileName;
            }
            else
            {
                // A null, empty or nonexistent path clears both the image and the stored name,
                // since File.Exists returns false for each.
                Image = null;
                this.imageFileName = null;
            }
            if (previousImage != null)
            {
                previousImage.Dispose();
            }
        }

        private void LoadFromText(string imageText)
        {
            // The old image is cleared and the format set to Binary before decoding. If the text
            // is not valid Base64 and FromBase64String throws, the manager is left with no image
            // in Binary format.
            Image = null;
            imageStorageFormat = ImageStorageFormat.Binary;
            MemoryStream ms = new MemoryStream();
            try
            {
                byte[] imageBytes = Convert.FromBase64String(imageText);
                ms.Write(imageBytes, 0, imageBytes.Length);
                // The stream is rewound because Image.FromStream reads from the current position.
                ms.Seek(0, SeekOrigin.Begin);
                Image = Image.FromStream(ms);
                // The image keeps reading from this stream, so it stays open.
                ms = null;
            }
            finally
            {
                if (ms != null)
                {
                    ms.Dispose();
                }
            }
        }
        #endregion

        #region Public Properties

        public string ImageFileName
        {
            get
            {
                return imageFileName;
            }
            set
            {
                imageFileName = value;
                // Assigning a name loads it at once and switches the format to FilePath.
                LoadFromFile(imageFileName);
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
                if (control != null)
                {
                    control.BackgroundImageLayout = imageLayout;
                }
            }
        }

        public Image Image
        {
            get
            {
                return image;
            }
            set
            {
                image = value;
                if (this.control != null)
                {
                    this.control.BackgroundImage = image;
                    // In transparent mode the back color follows the image: white when none is
                    // set, transparent once one is.
                    if (makeTransparent == true)
                    {
                        if (image == null)
                        {
                            control.BackColor = Color.White;
                        }
                        else
                        {
                            control.BackColor = Color.Transparent;
                        }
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
            }
        }

        public Control Control
        {
            get
            {
                return this.control;
            }
            set
            {
                this.control = value;
                // set the defaults so they show up the way we want.
                ImageLayout = this.imageLayout;
                // Reapplying both values through their setters copies the current layout and image
                // onto the newly attached control.
                Image = this.image;
            }
        }
        #endregion

        public void Dispose()
        {
            if (this.image != null)
            {
                image.Dispose();
                this.image = null;
            }
            this.control = null;
        }
    }
}
