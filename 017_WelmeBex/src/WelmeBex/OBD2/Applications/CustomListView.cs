/*
 * Builds a vertical menu of toggle buttons, each with its image above its text, inside a docked
 * Infragistics panel, and reports which entry the user clicks. Add creates each button, stores its
 * key in a dictionary and stacks it below the previous one in the panel's client area.
 * RepositionList restacks every entry when the spacing changes. The buttons are radio buttons
 * sharing one container, so checking one, by a click or through SelectItem, unchecks the rest. A
 * click looks up the button's key and raises ItemSelected with it, while SetColorMode restyles the
 * panel and the buttons already in it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
	/// <summary>
	/// Extends UserControl so as to allow for easy addition of elements in list, such that each 
	/// item is a button composed of an icon and text. Additionally, when one button is selected, 
	/// all other buttons are unselected. Can be easily added to the parent container, then Add 
	/// can be used to add new buttons to it. 
	/// 
	/// Has event ItemSelected which gets fired everytime an item is selected.
	/// </summary>
	public partial class CustomListView : UserControl, ISupportColorThemes
	{
		/// <summary>
		/// An empty RadioButton subclass. Radio buttons in the same container uncheck each other,
		/// which gives the menu its single selection. The type check also lets the other methods
		/// tell these buttons apart from any other control in the panel.
		/// </summary>
		private class y : RadioButton
		{
		}
		/// <summary>
		/// The currently selected item
		/// </summary>
		private y _selectedItem;
		/// <summary>
		/// Maps each button to the key passed to Add, and NumberOfItemsAdded counts its entries.
		/// Click handling and SelectItem look keys up by button. Keys are stored as values, so
		/// duplicate keys are accepted.
		/// </summary>
		private Dictionary<y, string> _menuOptions = new Dictionary<y, string>();
		private EventHandler<CustomListViewItemSelectedEventArgs> _itemSelectedEventHandler;
		/// <summary>
		/// Vertical gap in pixels between one entry's bottom and the next entry's top.
		/// </summary>
		private int _listViewItemSpacing = 15;
		private IContainer _components;
		private UltraPanel _panel;

		/// <summary>
		/// Creates object of CustomListView class. Sets all relevant properties and then adds UltraPanel within 
		/// which all the buttons that are added will be displayed
		/// </summary>
		public CustomListView()
		{

			InitializeComponent();
		}

		/// <summary>
		/// Adds buttons with the specified label, key and associated icon image 
		/// </summary>
		/// <param name="name"></param>
		/// <param name="key"></param>
		/// <param name="image"></param>
		public void Add(String name, String key, Image image)
		{
			Add(name, key, image, false);
		}

		/// <summary>
		/// Selects the button associated with the specified key
		/// </summary>
		/// <param name="key"></param>
		public void SelectItem(string key)
		{
			// Walks the panel's children in order and checks the first button whose key matches,
			// so with duplicate keys the earlier button wins. An unknown key leaves the selection
			// unchanged. Only Checked is set, so button_Click does not run and ItemSelected is not
			// raised here.
			foreach (Control control in _panel.ClientArea.Controls)
			{
				if (control is y)
				{
					y button = (y)control;
					if (_menuOptions[button].Equals(key))
					{
						button.Checked = true;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Adds button item onto the list inside panel. External API. 
		/// </summary>
		/// <param name="name">Name of the item</param>
		/// <param name="key">Associated key</param>
		/// <param name="image">Associated image</param>
		/// <param name="alwaysOnBottom">If TRUE then will always be placed at bottom of list, instead of being placed on top</param>
		public void Add(String name, String key, Image image, bool alwaysOnBottom)
		{
			//initialize button                        
			y button = new y();
			button.Appearance = Appearance.Button;//when checked, will appear depressed
			button.TextAlign = ContentAlignment.BottomCenter;
			button.TextImageRelation = TextImageRelation.ImageAboveText;
			button.Padding = new Padding(0);
			button.Text = name;
			button.Image = image;
			button.ImageAlign = ContentAlignment.TopCenter;
			button.Left = 0;
			// The width is the panel's width at this moment. The anchor set below then keeps the
			// button stretching with the panel.
			button.Size = new Size(this._panel.Width, 62);
			button.Click += button_Click;
			button.FlatStyle = FlatStyle.Flat;
			button.FlatAppearance.BorderSize = 0;
			// These two colours are read from the default BackColor before it becomes Transparent
			// two lines below, so the pressed look and the border match that default colour.
			button.FlatAppearance.MouseDownBackColor = button.BackColor;
			button.FlatAppearance.BorderColor = button.BackColor;//regular border shouldn't appear, only selection border should appear
			button.BackColor = Color.Transparent;
			// The handler is attached after BackColor is set to Transparent, so that assignment
			// does not run it. Later BackColor changes keep the pressed colour equal to the new
			// background. A background that is not transparent also becomes the border colour.
			button.BackColorChanged += (object sender, EventArgs e) =>
				{
					try
					{
						button.FlatAppearance.MouseDownBackColor = button.BackColor; //always make it same as hidden color
						//if it has been hidden, as in, selected, reset border to display hidden border. Otherwise, keep border hidden
						if (button.BackColor != Color.Transparent)
							button.FlatAppearance.BorderColor = button.BackColor;
					}
					catch { }//just in case             
				};

			button.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

			_menuOptions.Add(button, key);

			//Add first or last depending on bool alwaysOnBottom
			if (alwaysOnBottom)
			{
				_selectedItem = button;
				AddToList(button);
			}
			else
			{
				if (_selectedItem != null)
				{//need to push it back down to where it should be logically
					_panel.ClientArea.Controls.Add(button);
					_panel.ClientArea.Controls.SetChildIndex(button, _panel.ClientArea.Controls.GetChildIndex(_selectedItem));
					RepositionList();
				}
				else
				{
					AddToList(button);
				}
			}

		}

		/// <summary>
		/// Adds the control to the end of the panel, placed below the previous one
		/// </summary>
		/// <param name="control"></param>
		private void AddToList(Control control)
		{
			Control.ControlCollection controls = _panel.ClientArea.Controls;
			controls.Add(control);
			// The new control goes directly below the one added before it, and the first control
			// sits at 0. With 62-pixel buttons and the default spacing of 15, the tops are 0, 77
			// and 154.
			control.Top = controls.Count == 1 ? 0 : controls[controls.Count - 2].Bottom + _listViewItemSpacing;
		}

		/// <summary>
		/// Gets or sets ItemSpacing. Has default value of ListView 
		/// </summary>
		public LayoutOption ItemSpacing
		{
			// The stored pixel count is cast to and from LayoutOption, so the enum's
			// numeric values are the spacing in pixels.
			get { return (LayoutOption)_listViewItemSpacing; }
			set
			{
				// The list is restacked only when the value actually changes.
				if (this._listViewItemSpacing != (int)value)
				{
					this._listViewItemSpacing = (int)value;
					RepositionList();
				}
			}
		}

		/// <summary>
		/// Gets number of items that have been added
		/// </summary>
		public int NumberOfItemsAdded { get { return _menuOptions.Count; } }

		/// <summary>
		/// Fired when a button within the list is selected. 
		/// Only 1 button can be selected at a time. 
		/// Passes CustomListViewItemSelectedEventArgs that has associated key.
		/// </summary>
		public event EventHandler<CustomListViewItemSelectedEventArgs> ItemSelected
		{
			add { _itemSelectedEventHandler += value; }
			remove { _itemSelectedEventHandler -= value; }
		}

		/// <summary>
		/// Called every time a button within the ListView is called. 
		/// </summary>
		/// <param name="sender">The button that was clicked</param>
		/// <param name="e">The event arguments</param>
		void button_Click(object sender, EventArgs e)
		{
			// Every click raises ItemSelected, including a click on the entry that is already
			// checked.
			y button = (y)sender;
			String key = _menuOptions[button];

			OnItemSelected(new CustomListViewItemSelectedEventArgs(key));
		}

		/// <summary>
		/// Protected method that is called every time a button is called. Internals call this to fire ItemSelected event. 
		/// </summary>
		/// <param name="e"></param>
		protected void OnItemSelected(CustomListViewItemSelectedEventArgs e)
		{
			// Handlers receive this control as the sender. If nobody has subscribed, nothing
			// happens.
			if (_itemSelectedEventHandler != null)
				_itemSelectedEventHandler(this, e);
		}


		/// <summary>
		/// Applies the theme's colours to the panel and to every control already in it. Buttons
		/// added later keep their default colours until this is called again. Checked, pressed and
		/// hovered buttons all use BackColor2.
		/// </summary>
		public void SetColorMode(ColorTheme theme)
		{
			this.ForeColor = theme.ForeColor;
			this._panel.Appearance.ForeColor = theme.ForeColor;
			foreach (Control controlInArea in this._panel.ClientArea.Controls)
			{
				controlInArea.ForeColor = theme.ForeColor;
			}
			this.BackColor = theme.BackColor;
			this._panel.Appearance.BackColor = theme.BackColor;
			this._panel.Appearance.BackColor2 = theme.BackColor2;
			this._panel.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Rectangular;
			foreach (Control control in this._panel.ClientArea.Controls)
			{
				if (control is y)
				{
					y radioButton = (y)control;
					radioButton.FlatAppearance.CheckedBackColor = theme.BackColor2;
					radioButton.FlatAppearance.MouseDownBackColor = theme.BackColor2;
					radioButton.FlatAppearance.MouseOverBackColor = theme.BackColor2;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (_components != null))
			{
				_components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void RepositionList()
		{
			// The first child keeps its current top, and each later child is placed the spacing
			// below the previous child's bottom, in collection order. For example, with 62-pixel
			// buttons, changing the spacing from 15 to 5 moves the tops from 0, 77, 154 to 0, 67,
			// 134.
			if (this._panel.ClientArea.Controls.Count == 0)
				return;
			Control lastControl = this._panel.ClientArea.Controls[0];//first one will by definition always have a top of 0
			for (int i = 1; i < this._panel.ClientArea.Controls.Count; i++)
			{
				Control thisControl = this._panel.ClientArea.Controls[i];
				thisControl.Top = lastControl.Bottom + _listViewItemSpacing;
				lastControl = thisControl;
			}
		}

		/// <summary>
		/// The panel fills the control, so its width, 150 by default, is the width Add gives each
		/// new button.
		/// </summary>
		private void InitializeComponent()
		{
			this._panel = new Infragistics.Win.Misc.UltraPanel();
			this.SuspendLayout();
			// 
			// _panel
			// 
			this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._panel.Location = new System.Drawing.Point(0, 0);
			this._panel.Name = "_panel";
			this._panel.Size = new System.Drawing.Size(150, 415);
			this._panel.TabIndex = 0;
			this.Controls.Add(this._panel);
			// 
			// CustomListView
			// 
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "CustomListView";
			this.Size = new System.Drawing.Size(150, 415);
			this.ResumeLayout(false);

		}
	}

	/// <summary>
	/// Class that contains the provides derivative of EventArgs class. The object of this class will be passed to 
	/// ItemSelected event 
	/// </summary>
	public class CustomListViewItemSelectedEventArgs : EventArgs
	{
		/// <summary>
		/// Constructor taking key value 
		/// </summary>
		/// <param name="key">Key associated with selected item</param>
		public CustomListViewItemSelectedEventArgs(String key)
		{
			this.Key = key;
		}

		/// <summary>
		/// Gets the key associated with the selected item 
		/// </summary>
		public String Key { get; private set; }
	}
}
