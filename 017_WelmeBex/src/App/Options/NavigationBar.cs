using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace App.Options
{
	/// <summary>
	/// The main window's bar of page links down its left side. Each link carries a tag; clicking it
	/// selects it and raises LinkClicked with that tag. Links added at the bottom (Exit) sit below
	/// the others.
	/// </summary>
	public class NavigationBar : UserControl, IImageReceiver
	{
		private readonly FlowLayoutPanel topLinks;
		private readonly FlowLayoutPanel bottomLinks;
		private readonly List<CheckBox> links = new List<CheckBox>();
		private LayoutOption layoutMode = LayoutOption.First;

		public NavigationBar()
		{
			topLinks = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
			bottomLinks = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true };
			Controls.Add(topLinks);
			Controls.Add(bottomLinks);
		}

		public event EventHandler<NavLinkEventArgs> LinkClicked;

		public int LinkCount
		{
			get
			{
				return links.Count;
			}
		}

		/// <summary>
		/// Third puts each image beside its text; the other modes put it above.
		/// </summary>
		public LayoutOption LayoutMode
		{
			get
			{
				return layoutMode;
			}
			set
			{
				layoutMode = value;
				foreach (CheckBox link in links)
					link.TextImageRelation = value == LayoutOption.Third ? TextImageRelation.ImageBeforeText : TextImageRelation.ImageAboveText;
			}
		}

		public void AddLink(string text, string tag, Image image)
		{
			AddLink(text, tag, image, false);
		}

		public void AddLink(string text, string tag, Image image, bool atBottom)
		{
			CheckBox link = new CheckBox
			{
				Appearance = Appearance.Button,
				FlatStyle = FlatStyle.Flat,
				AutoCheck = false,
				Text = text,
				Tag = tag,
				Image = image,
				TextImageRelation = layoutMode == LayoutOption.Third ? TextImageRelation.ImageBeforeText : TextImageRelation.ImageAboveText,
				Width = Math.Max(40, Width - 8),
				Height = layoutMode == LayoutOption.Third ? 28 : 60
			};
			link.FlatAppearance.BorderSize = 0;
			link.Click += OnLinkClick;
			links.Add(link);
			(atBottom ? bottomLinks : topLinks).Controls.Add(link);
		}

		public void SetLinkText(string text, string tag)
		{
			CheckBox link = Find(tag);
			if (link != null)
				link.Text = text;
		}

		/// <summary>
		/// Marks the link with this tag as the current one, without raising LinkClicked.
		/// </summary>
		public void SelectLink(string tag)
		{
			foreach (CheckBox link in links)
				link.Checked = Equals(link.Tag, tag);
		}

		public void Receive(WelmeBex.OBD2.Applications.ColorTheme image)
		{
			WelmeBex.OBD2.Applications.Themer.RecurseControlColorTheme(this, image);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			foreach (CheckBox link in links)
				link.Width = Math.Max(40, Width - 8);
		}

		private CheckBox Find(string tag)
		{
			return links.Find(link => Equals(link.Tag, tag));
		}

		private void OnLinkClick(object sender, EventArgs e)
		{
			CheckBox link = (CheckBox)sender;
			string tag = (string)link.Tag;
			SelectLink(tag);
			LinkClicked?.Invoke(this, new NavLinkEventArgs(tag));
		}
	}

	public class NavLinkEventArgs : EventArgs
	{
		public NavLinkEventArgs(string tag)
		{
			Tag = tag;
		}

		public string Tag { get; private set; }
	}
}
