/*
 * Hosts another program's window inside a Windows Forms control. PutWindowInControl optionally
 * strips the window's caption through WinApi.Relay, reparents it with WinApi.SetParentWindow and,
 * only if that succeeds, sizes it to fill the control. ResizeChildWindow must be called again
 * whenever the control changes size, since nothing here tracks the control. RestoreEmbeddedWindow
 * only puts the caption back and leaves the parent unchanged. FindOwningForm walks Control.Parent
 * recursively until it reaches a Form, returning null when the chain ends without one.
 */
using System;
using System.Windows.Forms;

namespace WelmeBex.Interfaces
{
	public static class ExternalWindowManager
	{
		public static Form FindOwningForm(Control control)
		{
			return ExternalWindowManager.Impl.FindOwningForm(control);
		}

		public static void RestoreEmbeddedWindow(IntPtr windowHandle)
		{
			ExternalWindowManager.Impl.RestoreEmbeddedWindow(windowHandle);
		}

		public static bool PutWindowInControl(Control control, IntPtr windowHandle, bool removeMenuBar)
		{
			return ExternalWindowManager.Impl.PutWindowInControl(control, windowHandle, removeMenuBar);
		}

		public static void ResizeChildWindow(Control control, IntPtr windowHandle)
		{
			ExternalWindowManager.Impl.ResizeChildWindow(control, windowHandle);
		}

		internal class Impl
		{
			public Impl()
			{
			}

			internal static Form FindOwningForm(Control control)
			{
				if (control is Form)
				{
					return (Form)control;
				}
				if (ExternalWindowManager.Impl.get_Parent(control) != null)
				{
					return ExternalWindowManager.FindOwningForm(ExternalWindowManager.Impl.get_Parent(control));
				}
				return null;
			}

			internal static Control get_Parent(Control control)
			{
				return control.Parent;
			}

			internal static IntPtr get_NoParentWindow()
			{
				return IntPtr.Zero;
			}

			internal static bool CompareWindowHandles(IntPtr first, IntPtr second)
			{
				return first != second;
			}

			internal static IntPtr get_Handle(Control control)
			{
				return control.Handle;
			}

			internal static IntPtr get_ZERO()
			{
				return IntPtr.Zero;
			}

			internal static bool CompareChildHandles(IntPtr first, IntPtr second)
			{
				return first != second;
			}

			internal static int get_Width(Control control)
			{
				return control.Width;
			}

			internal static int get_Height(Control control)
			{
				return control.Height;
			}

			internal static void RestoreEmbeddedWindow(IntPtr windowHandle)
			{
				if (ExternalWindowManager.Impl.CompareWindowHandles(windowHandle, ExternalWindowManager.Impl.get_NoParentWindow()))
				{
					WinApi.Relay.RestoreCaption(windowHandle);
				}
			}

			internal static bool PutWindowInControl(Control control, IntPtr windowHandle, bool removeMenuBar)
			{
				// The caption is removed before reparenting, so it stays removed even when
				// SetParentWindow then fails.
				if (removeMenuBar)
				{
					WinApi.Relay.RemoveCaption(windowHandle);
				}
				bool flag = WinApi.SetParentWindow(windowHandle, ExternalWindowManager.Impl.get_Handle(control));
				if (flag)
				{
					ExternalWindowManager.ResizeChildWindow(control, windowHandle);
				}
				return flag;
			}

			internal static void ResizeChildWindow(Control control, IntPtr windowHandle)
			{
				// A zero handle is ignored; otherwise the window is moved to the control's
				// top-left corner and stretched to its current Width and Height, with repaint.
				if (ExternalWindowManager.Impl.CompareChildHandles(windowHandle, ExternalWindowManager.Impl.get_ZERO()))
				{
					WinApi.MoveWindow(windowHandle, 0, 0, ExternalWindowManager.Impl.get_Width(control), ExternalWindowManager.Impl.get_Height(control), true);
				}
			}
		}
	}
}
