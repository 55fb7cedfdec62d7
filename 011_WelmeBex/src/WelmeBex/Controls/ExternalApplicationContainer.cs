/*
 * Shows another program's top-level window inside this control, finding it by its exact window
 * title. If no window with that title is found, the configured executable is launched once, and
 * the title lookup is repeated after a short wait. A found window is embedded only while the
 * control is visible. Size, location and visibility changes, plus moves of the owning form, resize
 * it only while the page is active. Clicking the control clears the state and retries. Disposal
 * hands the window back through RestoreEmbeddedWindow.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeBex.Interfaces;
using WelmeBex.Common;

namespace WelmeBex.Controls
{
	public class ExternalApplicationContainer : UserControl, IPage
	{
		private System.ComponentModel.IContainer components = null;
		private IErrorDisplay m_errorDisplay = null;
		/// <summary>
		/// Only ever overwritten with a non-zero handle by FindExternalWindow, so a later failed
		/// lookup keeps the previous window.
		/// </summary>
		private nint m_hExtWnd = IntPtr.Zero;
		private Form m_formOwner = null;
		private string m_sApplicationWindowName;
		/// <summary>
		/// Stops FindExternalWindow from launching the executable a second time until
		/// InitializeVariables or a new exe path clears it.
		/// </summary>
		private bool m_bAppStarted = false;
		private string m_sApplicationExePath = "";
		private bool m_bApplicationEmbedded = false;
		private EventHandler m_beforeApplicationEmbeddedEvent = null;
		private EventHandler m_afterApplicationEmbeddedEvent = null;

		public ExternalApplicationContainer()
		{
			InitializeComponent();
			RemoveMenuBar = false;

			Disposed += new EventHandler(ExternalApplicationContainer_Disposed);
            // All three events share one handler, which resizes only while PageActive is true.
            LocationChanged += new EventHandler(ExternalApplicationContainer_SizeChanged);
            SizeChanged += new EventHandler(ExternalApplicationContainer_SizeChanged);
            VisibleChanged += new EventHandler(ExternalApplicationContainer_SizeChanged);
		}

        #region Public properties and methods
        public string ApplicationWindowName
		{
			get { return m_sApplicationWindowName; }
			set
			{
				if (m_sApplicationWindowName != value)
				{
					m_sApplicationWindowName = value;
					// The lookup runs only when the title actually changes, and may embed the
					// window or launch the executable.
					FindExternalWindow();
				}
			}
		}
		public string ApplicationExePath
		{
			get { return m_sApplicationExePath; }
			set
			{
				if (m_sApplicationExePath != value)
				{
					m_sApplicationExePath = value;
					// Clearing the flag and starting directly launches the new executable even if
					// a window is already embedded.
					m_bAppStarted = false;
					StartExternalApplication();
				}
			}
		}
		public bool RemoveMenuBar { get; set; }
		public bool ApplicationEmbedded
		{
			get { return m_bApplicationEmbedded; }
		}
		public nint ExternalWindowHandle
		{
			get { return m_hExtWnd; }
		}

		public void Initialize(IErrorDisplay errorDisplay)
		{
			m_errorDisplay = errorDisplay;
		}
		public void SetApplication(string applicationWindowName, string applicationExePath)
		{
			// Assigning the fields directly, instead of through the setters, gives exactly one
			// lookup rather than one per setter.
			m_sApplicationWindowName = applicationWindowName;
			m_sApplicationExePath = applicationExePath;
			FindExternalWindow();
		}
        #endregion

        private void InitializeVariables()
		{
			m_bAppStarted = false;
            m_hExtWnd = IntPtr.Zero;
			m_bApplicationEmbedded = false;
		}

		private IntPtr GetExternalWindowHandle()
		{
			return WinApi.FindWindow(null, m_sApplicationWindowName);
		}
		private void FindExternalWindow()
		{
			if (string.IsNullOrEmpty(m_sApplicationWindowName) == false)
			{
				nint hWnd = GetExternalWindowHandle();
				if (hWnd != IntPtr.Zero)
				{
					m_hExtWnd = hWnd;
				}
				// A handle found earlier still counts here, so it is re-embedded without any
				// launch.
				if (m_hExtWnd != IntPtr.Zero)
				{
					MakeSpaceForWindowInControl();
					return;
				}
				if (m_bAppStarted == false)
				{
					StartExternalApplication();
				}
			}
		}

		private void StartExternalApplication()
		{
			m_bAppStarted = true;
			ThreadHelper.AsyncExecute(new MethodInvoker(() =>
			{
				try
				{
					using (Process process = new Process())
					{
						// Nothing is checked before launching, so an empty path fails in Start and
						// is routed to DisplayError.
						process.StartInfo.FileName = m_sApplicationExePath;
						process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

						// Set before Start, so even a failed start blocks a relaunch from
						// FindExternalWindow.
						m_bAppStarted = true;
						if (process.Start())
						{
							// Waits up to 1000 ms for the new process to become idle, then 500 ms
							// more, before looking the title up again. If the window is still
							// missing, nothing relaunches because the started flag is set.
							process.WaitForInputIdle(1000);
							Thread.Sleep(500);

							// The follow-up lookup is passed to SyncExecute together with this
							// control, because it embeds the window into the control.
							ThreadHelper.SyncExecute(this, new MethodInvoker(() =>
							{
                                try
                                {
                                    FindExternalWindow();
                                }
                                catch (Exception ex)
                                {
                                    DisplayError(ex);
                                }
							}));
						}
					}
				}
				catch (Exception ex)
				{
					DisplayError(ex);
				}
			}));
		}

		private void DisplayError(Exception ex)
		{
			// Initialize must have supplied the error display before any failure reaches here.
			m_errorDisplay.DisplayError(ex);
		}

		protected void RestoreEmbeddedWindow()
		{
			try
			{
				// Exceptions are swallowed so disposal always completes.
				ExternalWindowManager.RestoreEmbeddedWindow(m_hExtWnd);
			}
			catch
			{
			}
		}
		
		#region Public Methods
		public void SendKeys(Keys keys)
		{
			SendKeysToApp(keys);
		}
		#endregion

		private void MakeSpaceForWindowInControl()
		{
			// While hidden nothing is embedded. VisibleChanged only resizes, so embedding waits
			// for PageActive, a click or a property change.
			if (Visible == false)
				return;
			
			if (m_hExtWnd != IntPtr.Zero)
			{
				RaiseBeforeApplicationEmbedded(EventArgs.Empty);
				bool embedded = ExternalWindowManager.PutWindowInControl(this, m_hExtWnd, RemoveMenuBar);
				// The window is made visible whatever PutWindowInControl returned, since it was
				// launched hidden.
				WinApi.SetWindowVisible(m_hExtWnd, true);
				m_bApplicationEmbedded = embedded;
				if (m_bApplicationEmbedded)
				{   
					RaiseAfterApplicationEmbedded(EventArgs.Empty);
				}

				// The owner is looked up and subscribed only once, so moving the form repositions
				// the window without piling up duplicate handlers.
				if (m_formOwner == null)
				{
					m_formOwner = FindForm();
					if (m_formOwner == null)
						m_formOwner = ExternalWindowManager.FindOwningForm(this);
					if (m_formOwner != null)
						m_formOwner.LocationChanged += ExternalApplicationContainer_SizeChanged;
				}
			}
		}

		public void ResizeEmbeddedWindow()
		{
		    if (m_hExtWnd != IntPtr.Zero)
		    {
		        ExternalWindowManager.ResizeChildWindow(this, m_hExtWnd);
		    }
		}

		private void ExternalApplicationContainer_Disposed(object sender, EventArgs e)
		{
			if (m_formOwner != null)
				m_formOwner.LocationChanged -= ExternalApplicationContainer_SizeChanged;
			RestoreEmbeddedWindow();
		}

		private void ExternalApplicationContainer_SizeChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_bActive)
					ResizeEmbeddedWindow();
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		}

		protected override void OnClick(EventArgs e)
		{
			try
			{
				base.OnClick(e);
				// Resetting the handle and flags before the lookup lets a click launch the
				// executable again if its window is gone.
				InitializeVariables();
				SetApplication(m_sApplicationWindowName, m_sApplicationExePath);
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			string text = "No active window found";
			Rectangle rect = ClientRectangle;
			SizeF sizeF = e.Graphics.MeasureString("No active window found", Font);
			// The text is centred in the client area. For example, a width of 529 and a text width
			// of 130 give x = 264 - 65 = 199, using integer division for 529 / 2.
			float x = rect.X + (rect.Width / 2) - (sizeF.Width / 2);
			float y = rect.Y + (rect.Height / 2) - (sizeF.Height / 2);
			e.Graphics.DrawString(text, Font, Brushes.Blue, new PointF(x, y));
		}

		#region Events
		public event EventHandler AfterApplicationEmbedded
		{
			// Handlers are kept in an explicit delegate field, which the Raise methods copy before
			// invoking.
			add { m_afterApplicationEmbeddedEvent = (EventHandler)Delegate.Combine(m_afterApplicationEmbeddedEvent, value); }
			remove { m_afterApplicationEmbeddedEvent = (EventHandler)Delegate.Remove(m_afterApplicationEmbeddedEvent, value); }
		}
		protected void RaiseAfterApplicationEmbedded(EventArgs e)
		{
			EventHandler handler = m_afterApplicationEmbeddedEvent;
			if (handler != null)
				handler(this, e);
		}

		public event EventHandler BeforeApplicationEmbedded
		{
			add { m_beforeApplicationEmbeddedEvent = (EventHandler)Delegate.Combine(m_beforeApplicationEmbeddedEvent, value); }
			remove { m_beforeApplicationEmbeddedEvent = (EventHandler)Delegate.Remove(m_beforeApplicationEmbeddedEvent, value); }
		}
		protected void RaiseBeforeApplicationEmbedded(EventArgs e)
		{
			EventHandler handler = m_beforeApplicationEmbeddedEvent;
			if (handler != null) handler(this, e);
		}
		#endregion

		#region IPage Members
		private bool m_bActive = false;
		public bool PageActive
		{
			get { return m_bActive; }
			set
			{
				// The flag is stored before the lookup so that resizes triggered during embedding
				// are not skipped. Deactivating only clears the flag.
				m_bActive = value;
                if (value)
                {
                    try
                    {
                        FindExternalWindow();
                    }
                    catch (Exception ex)
                    {
                        DisplayError(ex);
                    }
                }
			}
		}
		public void PageReactivated()
		{
		}

		public bool IsPageActive
		{
			get { return PageActive; }
		}

		public Task SetPageActiveAsync(bool isActive)
		{
			PageActive = isActive;
			return Task.CompletedTask;
		}

		public Task SetPageReactivatedAsync()
		{
			PageReactivated();
			return Task.CompletedTask;
		}
		#endregion

		private void SendKeysToApp(Keys keys)
		{
			if (ApplicationEmbedded)
			{
				// The whole Keys value, including any modifier bits, is sent unchanged as the
				// WM_KEYDOWN wParam with an lParam of 0.
				WinApi.SendMessageA(m_hExtWnd, WinApi.Constants.WindowMessages.WM_KEYDOWN, (int)keys, 0);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			// 
			// ExternalApplicationContainer
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Name = "ExternalApplicationContainer";
			Size = new Size(529, 291);
			ResumeLayout(false);
		}
	}
}
