/*
 * Wraps Win32 window, message and shutdown calls behind public static methods that each forward to
 * a nested Impl class doing the P/Invoke work. Window reshaping reads and writes style bits
 * through GetWindowLong/SetWindowLong at index -16 (GWL_STYLE in Ex), then places the window with
 * SetParent, MoveWindow or SetWindowPos. Caption removal and restoring live in Relay. Window names
 * come from EnumWindows calling back into a WindowNameCollector. Shutdown enables
 * SeShutdownPrivilege on the process token before calling ExitWindowsEx. The only shared field is
 * hWndDesktop, which is fixed at zero.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace WelmeBex.Interfaces
{
	/// <summary>
	/// Laid out sequentially for WM_COPYDATA, with lpData marshaled as an ANSI null-terminated
	/// string. cbData is sent exactly as the caller set it, so it should match the byte count the
	/// receiving window is meant to read.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
	public struct CopyDataStruct
	{
		public IntPtr dwData;
		public int cbData;
		[MarshalAs(UnmanagedType.LPStr)]
		public string lpData;
	}

	public static class WinApi
	{
		/// <summary>
		/// Matches the EnumWindows callback shape: it gets one top-level window handle per call,
		/// and returning false stops the enumeration.
		/// </summary>
		private delegate bool EnumThreadWindowsCallback(IntPtr windowHandle, int callbackParam);

		/// <summary>
		/// Holds the constants and advapi32/kernel32/user32 imports that only Impl.Shutdown uses.
		/// </summary>
		private class SeShutdownPrivilege
		{
			internal const int SE_PRIVILEGE_ENABLED = 2;
			internal const int EWX_FORCEIFHUNG = 16;
			internal const int EWX_LOGOFF = 0;
			internal const int EWX_POWEROFF = 8;
			internal const int EWX_REBOOT = 2;
			internal const int EWX_SHUTDOWN = 1;
			internal const int EWX_FORCE = 4;
			internal const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";
			internal const int TOKEN_QUERY = 8;
			internal const int TOKEN_ADJUST_PRIVILEGES = 32;
			[DllImport("user32.dll", EntryPoint="ExitWindowsEx")]
			internal static extern int ExitWindowsEx(int uOptions, int dwReserved);
			[DllImport("kernel32.dll", EntryPoint="CloseHandle", SetLastError=true)]
			internal static extern bool CloseHandle(IntPtr hObject);
			[DllImport("kernel32.dll", EntryPoint="GetCurrentProcess", ExactSpelling=true)]
			internal static extern IntPtr GetCurrentProcess();
			[DllImport("advapi32.dll", EntryPoint="OpenProcessToken", SetLastError=true, ExactSpelling=true)]
			internal static extern bool OpenProcessToken(IntPtr ProcessHandle, int DesiredAccess, ref IntPtr TokenHandle);
			[DllImport("advapi32.dll", EntryPoint="LookupPrivilegeValue", SetLastError=true)]
			internal static extern bool LookupPrivilegeValue(string lpsystemname, string lpname, ref long lpLuid);
			[DllImport("advapi32.dll", EntryPoint="AdjustTokenPrivileges", SetLastError=true, ExactSpelling=true)]
			internal static extern bool AdjustTokenPrivileges(IntPtr TokenHandle, bool DisableAllPrivileges, ref SeShutdownPrivilege.TOKENPRIVILEGE NewState, int Zero, IntPtr Null1, IntPtr Null2);
			/// <summary>
			/// Pack=1 lays out Count, Luid and Attr back to back in 4 + 8 + 4 = 16 bytes. This
			/// matches a token-privileges block with exactly one privilege entry.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Pack=1)]
			internal struct TOKENPRIVILEGE
			{
				public int Count;
				public long Luid;
				public int Attr;
			}
		}

		/// <summary>
		/// Always zero; SetWindowPos takes a zero insert-after handle as HWND_TOP, so
		/// SetWinFullScreen also brings the window to the top of the z-order.
		/// </summary>
		private static IntPtr hWndDesktop = WinApi.Impl.get_lpClassName();

		private const int SW_HIDE = 0;

		private const int SW_SHOW = 1;

		public const int SWP_SHOWWINDOW = 64;

		public const int SWP_NOMOVE = 2;

		private const int WM_COPYDATA = 74;

		/// <summary>
		/// Width and height of the primary screen in pixels, read fresh on each get through
		/// GetSystemMetrics indices 0 and 1.
		/// </summary>
		public static int ScreenX
		{
			get
			{
				return WinApi.Impl.get_ScreenX();
			}
		}

		public static int ScreenY
		{
			get
			{
				return WinApi.Impl.get_ScreenY();
			}
		}

		[DllImport("user32.dll", EntryPoint="FindWindow")]
		public static extern IntPtr FindWindow(string className, string windowText);

		[DllImport("user32.dll", EntryPoint="FindWindowEx")]
		public static extern IntPtr FindWindowEx(IntPtr parentHandle, IntPtr childAfterHandler, string className, string windowName);

		[DllImport("user32.dll", EntryPoint="ShowWindow")]
		internal static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("user32.dll", EntryPoint="GetSystemMetrics")]
		private static extern int GetSystemMetrics(int nIndex);

		[DllImport("user32.dll", EntryPoint="SetWindowPos")]
		private static extern void SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

		[DllImport("user32.dll", EntryPoint="EnumWindows")]
		private static extern bool EnumWindows(WinApi.EnumThreadWindowsCallback callback, int extraData);

		[DllImport("user32.dll", EntryPoint="IsWindowVisible")]
		private static extern bool IsWindowVisible(IntPtr windowHandle);

		[DllImport("user32.dll", EntryPoint="GetWindowText")]
		public static extern int GetWindowText(IntPtr windowHandle, StringBuilder text, int count);

		[DllImport("user32.dll", EntryPoint="SetParent")]
		private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

		[DllImport("user32.dll", EntryPoint="SetWindowLong")]
		internal static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

		[DllImport("user32.dll", EntryPoint="GetWindowLong")]
		internal static extern int GetWindowLong(IntPtr hWnd, int nIndex);

		[DllImport("user32.dll", EntryPoint="MoveWindow")]
		internal static extern bool MoveWindow(IntPtr wHnd, int X, int Y, int Width, int Height, bool Repaint);

		/// <summary>
		/// Plain-integer overload, suited to messages such as WM_KEYDOWN in Ex that carry no
		/// structure.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="SendMessageA", CharSet=CharSet.Auto)]
		public static extern int SendMessageA(IntPtr hwnd, int wMsg, int wParam, uint lParam);

		[DllImport("user32.dll")]
		public static extern int IsChild(IntPtr parentHandle, IntPtr handle);

		/// <summary>
		/// By-ref overload that marshals a CopyDataStruct; SendMessage blocks until the receiver
		/// has handled the message, so the data only has to stay valid for the call.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="SendMessageA", CharSet=CharSet.Auto)]
		public static extern int SendMessageA(IntPtr hwnd, int wMsg, int wParam, [In] ref CopyDataStruct lParam);

		public static void SendMessageCopyData(IntPtr windowHandle, ref CopyDataStruct data)
		{
			WinApi.Impl.SendCopyData(windowHandle, ref data);
		}

		public static void Shutdown()
		{
			WinApi.Impl.Shutdown();
		}

		public static string[] GetOpenWindowNames()
		{
			return WinApi.Impl.GetOpenWindowNames();
		}

		public static void MaximizeWindow(IntPtr windowHandle)
		{
			WinApi.Impl.MaximizeWindow(windowHandle);
		}

		public static void MinimizeWindow(IntPtr windowHandle)
		{
			WinApi.Impl.MinimizeWindow(windowHandle);
		}

		public static void SetWinFullScreen(IntPtr hwnd)
		{
			WinApi.Impl.SetWinFullScreen(hwnd);
		}

		public static bool SetParentWindow(IntPtr childWindow, IntPtr parentWindow)
		{
			return WinApi.Impl.SetParentWindow(childWindow, parentWindow);
		}

		public static void SetWindowVisible(IntPtr windowHandle, bool visible)
		{
			WinApi.Impl.SetWindowVisible(windowHandle, visible);
		}

		/// <summary>
		/// Named Win32 constants; WS_CAPTION here equals WS_BORDER | WS_DLGFRAME (8388608 + 4194304
		/// = 12582912).
		/// </summary>
		internal static class Constants
		{
			public static class WindowMessages
			{
				public const int WM_KEYDOWN = 256;
			}

			public static class ShowWindowCmds
			{
				public const int SW_HIDE = 0;

				public const int SW_SHOW = 1;

				public const int SW_MAXIMIZE = 3;

				public const int SW_MINIMIZE = 6;
			}

			public static class GetWindowLongCmds
			{
				public const int GWL_STYLE = -16;
			}

			public static class WindowStyles
			{
				public const int WS_CHILD = 1073741824;

				public const int WS_BORDER = 8388608;

				public const int WS_DLGFRAME = 4194304;

				public const int WS_THICKFRAME = 262144;

				public const int WS_CAPTION = 12582912;

				public const int WS_MAXIMIZE = 16777216;

				public const int WS_MINIMIZE = 536870912;

				public const int WS_POPUP = -2147483648;
			}
		}

		/// <summary>
		/// Uses the ANSI GetWindowLongA/SetWindowLongA entry points to strip or restore a window's
		/// title bar and sizing border.
		/// </summary>
		internal static class Relay
		{
			[DllImport("user32.dll", EntryPoint="GetForegroundWindow")]
			public static extern int GetForegroundWindow();

			[DllImport("user32.dll", EntryPoint="GetWindowLongA")]
			public static extern int GetWindowLongA(IntPtr hmenu, int nIndex);

			[DllImport("user32.dll", EntryPoint="SetWindowLongA")]
			public static extern int SetWindowLongA(IntPtr hmenu, int nIndex, int newlong);

			[DllImport("user32.dll", EntryPoint="DrawMenuBar")]
			public static extern int DrawMenuBar(IntPtr Hwnd);

			public static void RemoveCaption(IntPtr windowHandle)
			{
				WinApi.Relay.Impl.RemoveCaption(windowHandle);
			}

			public static void RestoreCaption(IntPtr windowHandle)
			{
				WinApi.Relay.Impl.RestoreCaption(windowHandle);
			}

			internal class Impl
			{
				public Impl()
				{
				}

				internal static void RemoveCaption(IntPtr windowHandle)
				{
					// -12845057 is the complement of WS_CAPTION | WS_THICKFRAME (12582912 + 262144
					// = 12845056), so the AND clears both and keeps every other style bit.
					int windowLongA = WinApi.Relay.GetWindowLongA(windowHandle, WinApi.Constants.GetWindowLongCmds.GWL_STYLE);
					int num = windowLongA & -12845057;
					WinApi.Relay.SetWindowLongA(windowHandle, WinApi.Constants.GetWindowLongCmds.GWL_STYLE, num);
					// Redraws the non-client area so the dropped caption shows without waiting for
					// another repaint.
					WinApi.Relay.DrawMenuBar(windowHandle);
				}

				internal static void RestoreCaption(IntPtr windowHandle)
				{
					int windowLongA = WinApi.Relay.GetWindowLongA(windowHandle, WinApi.Constants.GetWindowLongCmds.GWL_STYLE);
					// Sets both bits back unconditionally, so a window that never had a thick
					// frame gains one here.
					int num = windowLongA | 12845056;
					WinApi.Relay.SetWindowLongA(windowHandle, WinApi.Constants.GetWindowLongCmds.GWL_STYLE, num);
					WinApi.Relay.DrawMenuBar(windowHandle);
				}
			}
		}

		/// <summary>
		/// Gathers window titles during EnumWindows; activeWindows must be assigned before
		/// enumeration because OnWindowFound adds to it directly.
		/// </summary>
		private sealed class WindowNameCollector
		{
			public List<string> activeWindows;

			public WindowNameCollector()
			{
			}

			public bool OnWindowFound(IntPtr windowHandle, int callbackParam)
			{
				return WinApi.WindowNameCollector.Impl.OnWindowFound(this, windowHandle, callbackParam);
			}

			internal class Impl
			{
				public Impl()
				{
				}

				internal static int get_Capacity(object builder)
				{
					return ((StringBuilder)builder).Capacity;
				}

				internal static string get_Text(object builder)
				{
					return builder.ToString();
				}

				internal static bool IsNullOrEmpty(string text)
				{
					return string.IsNullOrEmpty(text);
				}

				internal static bool OnWindowFound(object collector, IntPtr windowHandle, int callbackParam)
				{
					// Hidden windows are skipped, as are visible ones whose title is empty;
					// duplicate titles are all kept, in enumeration order.
					if (WinApi.IsWindowVisible(windowHandle))
					{
						// The 128-character buffer lets GetWindowText copy at most 127 characters
						// plus a terminator, so a 200-character title comes back cut to its first
						// 127.
						StringBuilder text = new StringBuilder(128);
						WinApi.GetWindowText(windowHandle, text, WinApi.WindowNameCollector.Impl.get_Capacity(text));
						string windowName = WinApi.WindowNameCollector.Impl.get_Text(text);
						if (!WinApi.WindowNameCollector.Impl.IsNullOrEmpty(windowName))
						{
							((WinApi.WindowNameCollector)collector).activeWindows.Add(windowName);
						}
					}
					// Always true, so EnumWindows visits every top-level window.
					return true;
				}
			}
		}

		internal class Impl
		{
			public Impl()
			{
			}

			internal static IntPtr get_ZERO()
			{
				return IntPtr.Zero;
			}

			internal static IntPtr get_lpClassName()
			{
				return IntPtr.Zero;
			}

			internal static IntPtr get_lpDeviceName()
			{
				return IntPtr.Zero;
			}

			internal static IntPtr get_lpWindowName()
			{
				return IntPtr.Zero;
			}

			/// <summary>
			/// Returns true when the handles differ, and false when they are equal.
			/// </summary>
			internal static bool CompareWindowHandles(IntPtr first, IntPtr second)
			{
				return first != second;
			}

			internal static IntPtr get_NoParentWindow()
			{
				return IntPtr.Zero;
			}

			internal static int get_ScreenX()
			{
				return WinApi.GetSystemMetrics(0);
			}

			internal static int get_ScreenY()
			{
				return WinApi.GetSystemMetrics(1);
			}

			internal static void SendCopyData(IntPtr windowHandle, ref CopyDataStruct data)
			{
				WinApi.SendMessageA(windowHandle, 74, 0, ref data);
			}

			/// <summary>
			/// Enables the shutdown privilege on this process's token, then asks Windows to shut
			/// down. Each call's result is left unchecked, so ExitWindowsEx runs even if an earlier
			/// step did not succeed.
			/// </summary>
			internal static void Shutdown()
			{
				WinApi.SeShutdownPrivilege.TOKENPRIVILEGE tOKENPRIVILEGE;
				IntPtr currentProcess = WinApi.SeShutdownPrivilege.GetCurrentProcess();
				IntPtr zero = WinApi.Impl.get_ZERO();
				// 40 = TOKEN_QUERY (8) | TOKEN_ADJUST_PRIVILEGES (32); zero receives the token
				// handle.
				WinApi.SeShutdownPrivilege.OpenProcessToken(currentProcess, 40, ref zero);
				// One privilege entry, with Attr 2 = SE_PRIVILEGE_ENABLED; the Luid is filled in
				// by the next call.
				tOKENPRIVILEGE.Count = 1;
				tOKENPRIVILEGE.Luid = (long)0;
				tOKENPRIVILEGE.Attr = 2;
				WinApi.SeShutdownPrivilege.LookupPrivilegeValue(null, "SeShutdownPrivilege", ref tOKENPRIVILEGE.Luid);
				// Passes zero and null pointers so no previous privilege state is returned.
				WinApi.SeShutdownPrivilege.AdjustTokenPrivileges(zero, false, ref tOKENPRIVILEGE, 0, WinApi.Impl.get_lpDeviceName(), WinApi.Impl.get_lpWindowName());
				if (zero != IntPtr.Zero)
				{
					WinApi.SeShutdownPrivilege.CloseHandle(zero);
				}
				// 17 = EWX_SHUTDOWN (1) | EWX_FORCEIFHUNG (16).
				WinApi.SeShutdownPrivilege.ExitWindowsEx(17, 0);
			}

			internal static string[] GetOpenWindowNames()
			{
				WinApi.EnumThreadWindowsCallback enumThreadWindowsCallback;
				WinApi.WindowNameCollector collector = new WinApi.WindowNameCollector()
				{
					activeWindows = new List<string>()
				};
				// EnumWindows calls back synchronously on this thread, so the list is complete
				// when it returns and is then copied to a new array.
				enumThreadWindowsCallback = new WinApi.EnumThreadWindowsCallback(collector.OnWindowFound);
				WinApi.EnumWindows(enumThreadWindowsCallback, 0);
				return collector.activeWindows.ToArray();
			}

			internal static void MaximizeWindow(IntPtr windowHandle)
			{
				// ShowWindow resizes the window and sets WS_MAXIMIZE itself; MinimizeWindow does the
				// same with SW_MINIMIZE, which also clears WS_MAXIMIZE.
				WinApi.ShowWindow(windowHandle, WinApi.Constants.ShowWindowCmds.SW_MAXIMIZE);
			}

			internal static void MinimizeWindow(IntPtr windowHandle)
			{
				WinApi.ShowWindow(windowHandle, WinApi.Constants.ShowWindowCmds.SW_MINIMIZE);
			}

			internal static void SetWinFullScreen(IntPtr hwnd)
			{
				// For a 1920x1080 primary screen, the window is placed at 0,0 with size 1920x1080
				// and shown (flag 64 = SWP_SHOWWINDOW).
				int score1X = WinApi.ScreenX;
				WinApi.SetWindowPos(hwnd, WinApi.hWndDesktop, 0, 0, score1X, WinApi.ScreenY, 64);
			}

			internal static bool SetParentWindow(IntPtr childWindow, IntPtr parentWindow)
			{
				int windowLongA = WinApi.Relay.GetWindowLongA(childWindow, -16);
				// 2147483647 is the complement of the WS_POPUP constant in Ex (-2147483648),
				// clearing that bit before the window is reparented.
				windowLongA = windowLongA & 2147483647;
				WinApi.Relay.SetWindowLongA(childWindow, -16, windowLongA);
				// SetParent returns the previous parent; the method reports true only when that
				// handle is nonzero.
				IntPtr zero = WinApi.SetParent(childWindow, parentWindow);
				return WinApi.Impl.CompareWindowHandles(zero, WinApi.Impl.get_NoParentWindow());
			}

			internal static void SetWindowVisible(IntPtr windowHandle, bool visible)
			{
				if (visible)
				{
					WinApi.ShowWindow(windowHandle, WinApi.Constants.ShowWindowCmds.SW_SHOW);
					return;
				}
				WinApi.ShowWindow(windowHandle, WinApi.Constants.ShowWindowCmds.SW_HIDE);
			}
		}
	}
}
