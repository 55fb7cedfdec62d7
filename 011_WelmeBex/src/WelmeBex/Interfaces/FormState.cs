/*
 * Switches a Form to full screen and back. Maximize saves the form's window state, border style
 * and bounds into this object, then maximizes it, drops the border and stretches it over the
 * primary screen through WinApi.SetWinFullScreen. Restore writes the saved values back in that
 * same order and clears the maximized flag. The m_maximized flag makes repeated Maximize calls do
 * nothing, so the first saved state is never overwritten. Restore without a prior Save applies the
 * field defaults: FormWindowState.Normal, FormBorderStyle.None and an empty rectangle.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WelmeBex.Interfaces
{
	public class FormState
	{
		private FormWindowState m_windowState;
		private FormBorderStyle m_formBorderStyle;
		private Rectangle m_rectangle;
		/// <summary>
		/// True between Maximize and Restore; it guards against saving the full-screen state over
		/// the original one.
		/// </summary>
		private bool m_maximized;

		public void Maximize(Form targetForm)
		{
			FormState.Impl.Maximize(this, targetForm);
		}

		public void Save(Form targetForm)
		{
			FormState.Impl.Save(this, targetForm);
		}

		public void Restore(Form targetForm)
		{
			FormState.Impl.Restore(this, targetForm);
		}

		internal class Impl
		{
			public Impl()
			{
			}

			internal static void set_WindowState(object form, FormWindowState value)
			{
				((Form)form).WindowState = value;
			}

			internal static void set_FormBorderStyle(object form, FormBorderStyle value)
			{
				((Form)form).FormBorderStyle = value;
			}

			internal static IntPtr get_Handle(object form)
			{
				return ((Control)form).Handle;
			}

			internal static FormWindowState get_WindowState(object form)
			{
				return ((Form)form).WindowState;
			}

			internal static FormBorderStyle get_FormBorderStyle(object form)
			{
				return ((Form)form).FormBorderStyle;
			}

			internal static Rectangle get_Bounds(object form)
			{
				return ((Control)form).Bounds;
			}

			internal static void set_RestoredWindowState(object form, FormWindowState value)
			{
				((Form)form).WindowState = value;
			}

			internal static void set_RestoredFormBorderStyle(object form, FormBorderStyle value)
			{
				((Form)form).FormBorderStyle = value;
			}

			internal static void set_Bounds(object form, Rectangle value)
			{
				((Control)form).Bounds = value;
			}

			internal static void Maximize(object state, Form targetForm)
			{
				// The flag is set and the state saved before any change, so Save captures the form
				// as it was.
				if (!((FormState)state).m_maximized)
				{
					((FormState)state).m_maximized = true;
					((FormState)state).Save(targetForm);
					// The form is set to maximized first, then loses its border, and finally gets
					// the screen-sized placement.
					FormState.Impl.set_WindowState(targetForm, FormWindowState.Maximized);
					FormState.Impl.set_FormBorderStyle(targetForm, FormBorderStyle.None);
					WinApi.SetWinFullScreen(FormState.Impl.get_Handle(targetForm));
				}
			}

			internal static void Save(object state, Form targetForm)
			{
				((FormState)state).m_windowState = FormState.Impl.get_WindowState(targetForm);
				((FormState)state).m_formBorderStyle = FormState.Impl.get_FormBorderStyle(targetForm);
				((FormState)state).m_rectangle = FormState.Impl.get_Bounds(targetForm);
			}

			internal static void Restore(object state, Form targetForm)
			{
				FormState.Impl.set_RestoredWindowState(targetForm, ((FormState)state).m_windowState);
				FormState.Impl.set_RestoredFormBorderStyle(targetForm, ((FormState)state).m_formBorderStyle);
				// Bounds are applied after the window state, so they land on the restored state
				// rather than on a maximized one.
				FormState.Impl.set_Bounds(targetForm, ((FormState)state).m_rectangle);
				((FormState)state).m_maximized = false;
			}
		}
	}
}
