/*
 * Shows any unhandled exception's full text in an error dialog.
 */
using System;
using System.Windows.Forms;

partial class MainClass
{
	static void HandleException(object sender, UnhandledExceptionEventArgs e)
	{
		// ExceptionObject is typed object, so ToString works for any thrown value.
		MessageBox.Show(e.ExceptionObject.ToString(), "MakePlayList", MessageBoxButtons.OK, MessageBoxIcon.Error);
	}
}
