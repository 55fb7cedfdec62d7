using System.Drawing;
using System.Windows.Forms;

namespace App.Common
{
	/// <summary>
	/// The main window's status bar: a row of panels laid out left to right in the order they were
	/// added. A panel of the Second size scope springs to take the width the others leave; the
	/// others keep their own width. Hidden panels take no room.
	/// </summary>
	public class StatusPanelBar : Panel
	{
		public StatusPanelBar()
		{
			Height = 23;
			Padding = new Padding(1);
		}

		public void AddPanels(StatusPanel[] panels)
		{
			SuspendLayout();
			foreach (StatusPanel panel in panels)
			{
				panel.VisibleChanged += (sender, e) => PerformLayout();
				panel.SizeChanged += (sender, e) => PerformLayout();
				Controls.Add(panel);
			}
			ResumeLayout();
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			Rectangle area = DisplayRectangle;
			int fixedWidth = 0;
			int springs = 0;
			foreach (StatusPanel panel in Controls)
			{
				if (!panel.Visible)
					continue;
				if (panel.Sizing == StatusPanelSizing.Spring)
					springs++;
				else
					fixedWidth += panel.Width;
			}
			int springWidth = springs == 0 ? 0 : System.Math.Max(0, (area.Width - fixedWidth) / springs);
			int x = area.Left;
			foreach (StatusPanel panel in Controls)
			{
				if (!panel.Visible)
					continue;
				int width = panel.Sizing == StatusPanelSizing.Spring ? springWidth : panel.Width;
				panel.SetBounds(x, area.Top, width, area.Height, BoundsSpecified.All);
				x += width;
			}
		}
	}

	/// <summary>
	/// One panel of the status bar: it shows its text, or a control set as its content.
	/// </summary>
	public class StatusPanel : Panel
	{
		private readonly Label textLabel;
		private Control content;

		public StatusPanel(Priority priority)
		{
			Priority = priority;
			BorderStyle = BorderStyle.FixedSingle;
			Width = 100;
			textLabel = new Label
			{
				Dock = DockStyle.Fill,
				TextAlign = ContentAlignment.MiddleLeft,
				AutoEllipsis = true
			};
			Controls.Add(textLabel);
		}

		public Priority Priority { get; }

		public StatusPanelSizing Sizing { get; set; }

		public override string Text
		{
			get
			{
				return textLabel.Text;
			}
			set
			{
				textLabel.Text = value;
			}
		}

		public Control Content
		{
			get
			{
				return content;
			}
		}

		/// <summary>
		/// Null takes the content away and shows the text again.
		/// </summary>
		public void SetContent(Control control)
		{
			if (content != null)
				Controls.Remove(content);
			content = control;
			textLabel.Visible = control == null;
			if (control != null)
			{
				control.Dock = DockStyle.Fill;
				Controls.Add(control);
			}
		}
	}
}
