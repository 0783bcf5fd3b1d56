namespace WebMonitor.CustomForm.SplashScreen
{
	using System;
	using System.Windows.Forms;
	using System.Threading;

	/// <summary>
	/// Summary description for Splasher.
	/// </summary>
	public class Splasher
	{
		#region Static members

		static SplashForm f = null;
		static ISplash ispl = null;

		static Thread _ThreadSplash = null;
		static string _Status = string.Empty;
		static string _Version = string.Empty;

		private delegate void SplashInfoHandler(string NewStatusInfo);

		public static void Show(Type splashFormType)
		{
			// A second Show while one is running is ignored.
			if (_ThreadSplash != null)
				return;

			if (splashFormType == null)
				throw new Exception( "瞭夢忡珨" );

			// The form is created and run on its own STA thread so it keeps painting while the
			// caller's thread does startup work; IsBackground lets the process exit even if the
			// splash is never closed.
			_ThreadSplash = new Thread(new ThreadStart(delegate
			{
				// Reflection creates the instance through any declared instance constructor,
				// public or not, with no arguments.
				object splashInstance = splashFormType.InvokeMember( null, System.Reflection.BindingFlags.DeclaredOnly | 
					System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | 
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.CreateInstance, null, null, null );
				SplashForm form = splashInstance as SplashForm;
				// The handle is created before the form is published, so other threads can Invoke on it.
				if( form != null )
				{
					IntPtr handle = form.Handle;
				}
				Splasher.ispl = splashInstance as ISplash;
				Splasher.f = form;
				if( Splasher.f == null )
					throw new Exception( "指定的画面类型非法" );

				if( Splasher.ispl ==null )
					throw new Exception("splash要继承interface ISplash");

				//if status is set before splasher has been instantiated
				if( !String.IsNullOrEmpty( Splasher._Status ) )
					Splasher.ispl.SetStatusInfo( Splasher._Status );

				System.Windows.Forms.Application.Run(Splasher.f);
			}));
			_ThreadSplash.IsBackground = true;
			_ThreadSplash.SetApartmentState(ApartmentState.STA);
			_ThreadSplash.Start();
			
		}

		public static string Status
		{
			set
			{
				// Before the form exists the value is only cached; the thread applies a cached
				// status once, right after creating the form.
				if (Splasher.ispl == null || Splasher.f == null)
				{
					_Status = value;
					return;
				}

				// Invoke marshals the update onto the splash thread, which owns the form's handle,
				// and blocks until it runs.
				f.Invoke( new SplashInfoHandler( delegate(string NewStatusInfo)
				{
					Splasher.ispl.SetStatusInfo( NewStatusInfo );
				}), new object[]{value});
			}

		}

		public static string Version
		{
			set
			{
				if (Splasher.ispl == null || Splasher.f == null)
				{
					// A cached version is never applied later, so a Version set before the form
					// exists is not shown.
					_Version = value;
					return;
				}

				f.Invoke(new SplashInfoHandler(delegate(string NewStatusInfo)
				{
					Splasher.ispl.SetVersionInfo(NewStatusInfo);
				}), new object[] { value });
			}

		}
		
		public static void Close()
		{
			if (_ThreadSplash == null)
				return;
			// Wait for the splash thread to create the form, unless that thread has already ended.
			while (Splasher.f == null && _ThreadSplash.IsAlive)
				Thread.Sleep(10);
			if (Splasher.f == null)
			{
				_ThreadSplash = null;
				return;
			}
			
			try
			{
				Splasher.f.Invoke(new MethodInvoker(Splasher.f.Close));
			}
			catch( Exception )
			{
				// Ignore all exceptions. It can happen that we are closing application, and the parent window
				// is already closed.
				// System.ComponentModel.Win32Exception (0x80004005): The handle is invalid
			}
			// Clearing the thread lets a later Show start a new splash.
			_ThreadSplash = null;
			Splasher.f.Dispose();
			Splasher.f = null;
			Splasher.ispl = null;
		}

		public static void ShowCloseBotton()
		{
			if (_ThreadSplash == null || Splasher.f == null)
				return;

			try
			{
				Splasher.f.Invoke( new MethodInvoker(Splasher.f.ShowCloseBotton));
			}
			catch (Exception)
			{
				// Ignore all exceptions. It can happen that we are closing application, and the parent window
				// is already closed.
				// System.ComponentModel.Win32Exception (0x80004005): The handle is invalid
			}
		}
		#endregion
	}
}
