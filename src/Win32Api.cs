/*
 * Platform invoke declarations for the Windows API. The kernel32 profile functions read and write
 * INI file values; user32 provides help, window showing and foreground activation. Each call goes
 * straight to the Windows function of the same name.
 */
using System;
using System.Runtime.InteropServices;


namespace ZenteTra
{
	class Win32Api
	{
		/// <summary>
		/// The function fills the given StringBuilder, so its capacity should be at least nSize
		/// characters.
		/// </summary>
		[DllImport("KERNEL32.DLL")]
		public static extern Int32 GetPrivateProfileString(
		string lpAppName,
		string lpKeyName,
		string lpDefault,
		System.Text.StringBuilder lpReturnedString,
		UInt32 nSize,
		string lpFileName);


		[DllImport("KERNEL32.DLL")]
		public static extern Int32 GetPrivateProfileInt(
		string lpAppName,
		string lpKeyName,
		Int32 nDefault,
		string lpFileName);


		[DllImport("KERNEL32.DLL")]
		public static extern Int32 WritePrivateProfileString(
		string lpAppName,
		string lpKeyName,
		string lpString,
		string lpFileName);

		[DllImport("user32.dll")]
		public static extern bool WinHelp(IntPtr hWndMain, string lpszHelp, int uCommand, long dwData);

		[DllImport("USER32.DLL", CharSet = CharSet.Auto)]
		public static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("USER32.DLL", CharSet = CharSet.Auto)]
		//指定したウィンドウをフォアグラウンドウィンドウにし、キーボードフォーカスを与えてアクティブにする
		public static extern bool SetForegroundWindow(IntPtr hWnd);
	}
}
