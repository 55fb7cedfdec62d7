using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using App.Options;
using Infragistics.Win.UltraWinEditors;
using WelmeBex.OBD2.Applications;
using Xunit;

namespace WelmeBex.Tests.Applications
{
    /// <summary>
    /// The Dashboards page's layouts (file, editing commands) and the colour theme editor.
    /// </summary>
    public class DashboardsAndThemesTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public DashboardsAndThemesTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static IDashboardItem NewItem(string typeName)
        {
            return (IDashboardItem)Activator.CreateInstance(typeof(DashboardLayout).Assembly.GetType(typeName, true));
        }

        [Fact]
        public void ADashboardSavedIsReadBackWithItsItemsAndBackground()
        {
            DashboardLayout layout = new DashboardLayout();
            layout.Size = new Size(640, 480);
            IDashboardItem readout = NewItem("App.Options.ReadoutPanel");
            IDashboardItem gauge = NewItem("App.Options.GaugePanel");
            layout.Add(readout);
            layout.Add(gauge);
            readout.OwnerControl.Bounds = new Rectangle(10, 20, 100, 50);
            gauge.OwnerControl.Bounds = new Rectangle(200, 40, 150, 150);
            layout.AutoScale = false;
            layout.ImageLayout = ImageLayout.Center;
            Assert.True(layout.Modified);

            string file = Path.Combine(folder, "test.dash");
            layout.Save(file);
            Assert.False(layout.Modified);

            DashboardLayout loaded = DashboardLayout.Load(file);
            Assert.Equal(Path.GetFullPath(file), loaded.FileName);
            Assert.False(loaded.Modified);
            Assert.False(loaded.AutoScale);
            Assert.Equal(ImageLayout.Center, loaded.ImageLayout);
            Assert.Equal(2, loaded.Items.Length);
            Assert.Equal(readout.GetType(), loaded.Items[0].GetType());
            Assert.Equal(new Rectangle(10, 20, 100, 50), loaded.Items[0].OwnerControl.Bounds);
            Assert.Equal(gauge.GetType(), loaded.Items[1].GetType());
            Assert.Equal(new Rectangle(200, 40, 150, 150), loaded.Items[1].OwnerControl.Bounds);
        }

        [Fact]
        public void TheEditorsCommandsChangeTheLayout()
        {
            DashboardLayout layout = new DashboardLayout();
            layout.Size = new Size(400, 300);
            layout.AutoScale = false;
            IDashboardItem first = NewItem("App.Options.LabelControl");
            IDashboardItem second = NewItem("App.Options.LabelControl");
            layout.Add(first);
            layout.Add(second);
            first.OwnerControl.Bounds = new Rectangle(10, 10, 100, 40);
            second.OwnerControl.Bounds = new Rectangle(50, 60, 100, 40);
            int changes = 0;
            layout.ItemsChanged += (sender, e) => changes++;

            layout.MoveAll(Direction.Right, false);
            Assert.Equal(new Point(11, 10), first.OwnerControl.Location);
            Assert.Equal(new Point(51, 60), second.OwnerControl.Location);

            layout.Scale(1);
            Assert.Equal(110, first.OwnerControl.Width);

            layout.SendToBack(second);
            Assert.Same(second, layout.Items[0]);
            layout.Clone(first);
            Assert.Equal(3, layout.Items.Length);
            layout.Remove(first);
            Assert.Equal(2, layout.Items.Length);
            Assert.DoesNotContain(first, layout.Items);
            Assert.Equal(3, changes);
        }

        [Fact]
        public void AnItemOffersItsEditingMenuOnlyWhileTheDashboardIsEdited()
        {
            IDashboardItem label = NewItem("App.Options.LabelControl");
            try
            {
                WelmeBex.Controls.EditableControl.DesignTime = true;
                Assert.NotNull(label.OwnerControl.ContextMenuStrip);
            }
            finally
            {
                WelmeBex.Controls.EditableControl.DesignTime = false;
            }
            // Editing is over: Delete and Clone are no longer offered.
            Assert.Null(label.OwnerControl.ContextMenuStrip);
            label.Dispose();
        }

        [Fact]
        public void TheDashboardListShowsTheSavedDashboards()
        {
            DashboardLayout layout = new DashboardLayout();
            string file = Path.Combine(DashboardEditor.DashboardDirectory, Guid.NewGuid().ToString("N") + "." + DashboardEditor.DashExtension);
            try
            {
                layout.Save(file);
                DashFileInfo listed = Assert.Single(DashboardEditor.GetAllDashboardFiles(), info => info.FullName == Path.GetFullPath(file));
                Assert.Equal(Path.GetFileName(file), listed.Name);
            }
            finally
            {
                File.Delete(file);
            }
        }

        private static IEnumerable<Control> AllControls(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                {
                    yield return grandChild;
                }
            }
        }

        [Fact]
        public void AColourEditedInTheThemeEditorIsSavedToItsTheme()
        {
            Themer.ResetTheme(ThemeMode.Day);
            Themer.ResetTheme(ThemeMode.Night);
            try
            {
                using (ColorThemeEditor editor = new ColorThemeEditor())
                using (Form window = new Form())
                {
                    window.Controls.Add(editor);
                    window.Show();
                    string themeFile = (string)typeof(ColorThemeEditor).GetField("themeFilePath", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
                    // The user picks a part of the theme in the tree; its colours get pickers.
                    TreeView parts = (TreeView)typeof(ColorThemeEditor).GetField("tvSkinNodes", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
                    parts.SelectedNode = parts.Nodes[0].Nodes[0];
                    UltraColorPicker picker = AllControls(editor).OfType<UltraColorPicker>().First();
                    XmlNode node = (XmlNode)picker.Tag;
                    Color chosen = Color.FromArgb(255, 1, 2, 3);
                    picker.Color = chosen;
                    Button save = (Button)typeof(ColorThemeEditor).GetField("btnSave", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
                    Assert.True(save.Enabled);
                    save.PerformClick();
                    Assert.False(save.Enabled);

                    XmlDocument saved = new XmlDocument();
                    saved.Load(themeFile);
                    Assert.Contains(saved.GetElementsByTagName(node.Name).Cast<XmlNode>(), n => n.InnerText == GradientTheme.ColorToString(chosen));
                    Assert.NotNull(Themer.Load(themeFile));

                    // Picking another part replaces the rows of pickers, and the old ones are disposed.
                    parts.SelectedNode = parts.Nodes[0];
                    Assert.True(picker.IsDisposed);
                }
            }
            finally
            {
                Themer.ResetTheme(ThemeMode.Day);
                Themer.ResetTheme(ThemeMode.Night);
            }
        }
    }
}
