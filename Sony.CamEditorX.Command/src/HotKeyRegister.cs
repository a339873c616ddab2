/*
 * Registers and unregisters Win32 system hotkeys for one window handle through user32 calls. The
 * same HotKeyType value is the hotkey id in both calls, so Unregister must get the id that was
 * passed to Register.
 */
namespace Sony.CamEditorX.Command
{
	using System;

	public class HotKeyRegister
	{
		private HotKeyRegister()
		{
			// no default ctor
		}

		public HotKeyRegister( IntPtr handle )
		{
			this.handle = handle;
		}

		/// <summary>
		/// Returns the raw user32 result, where zero means the key combination could not be
		/// registered.
		/// </summary>
		public int Register( HotKeyType msgId, SpecialKey specialKey, System.Windows.Forms.Keys key )
		{
			return NativeMethods.RegisterHotKey( this.handle, msgId, specialKey, key );
		}

		public int Unregister( HotKeyType msgId )
		{
			return NativeMethods.UnregisterHotKey( handle, msgId );
		}
		#region Members
		private IntPtr handle = IntPtr.Zero;
		#endregion
	}

	public class NativeMethods
	{
		private NativeMethods()
		{
			// no default ctor
		}

		[System.Runtime.InteropServices.DllImport( "user32", EntryPoint = "RegisterHotKey" )]
		internal static extern int RegisterHotKey( IntPtr hwnd, HotKeyType msgId, SpecialKey specialKey, System.Windows.Forms.Keys key );

		[System.Runtime.InteropServices.DllImport( "user32", EntryPoint = "UnregisterHotKey" )]
		internal static extern int UnregisterHotKey( IntPtr hWnd, HotKeyType msgId );

	}
}
