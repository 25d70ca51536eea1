/*
 * Starts the message loop with the preview form as main window.
 */
using System;
using System.Windows.Forms;

namespace PreViewDocument
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new FrmDataPreViewDocument());
		}
	}
}
