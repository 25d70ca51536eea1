// Stand-in for the host program: Host.exe FILE MSG:WPARAM:LPARAM ...
// Copies FILE to the form's fixed input path, starts the form, delivers each message in order to the
// form's window procedure (Mono has no window messages between processes), then places the window at
// 0,0 in its normal state and at the form's minimum size, as the host's embedding would.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PreViewDocument;

static class Host
{
	[STAThread]
	static void Main(string[] args)
	{
		string input = Path.Combine(Application.StartupPath, "telnonia_Temp", "1");
		Directory.CreateDirectory(Path.GetDirectoryName(input));
		File.Copy(args[0], input, true);

		FrmDataPreViewDocument form = new FrmDataPreViewDocument();
		// Mono's AutoSize and size setters ignore the minimum size that keeps the form at its size on
		// Windows, so the stand-in sizes the window to it, as the host's embedding would.
		form.AutoSize = false;
		form.Shown += (sender, e) => form.BeginInvoke(new Action(() =>
		{
			foreach (int[] message in args.Skip(1).Select(arg => arg.Split(':').Select(int.Parse).ToArray()))
			{
				Message m = Message.Create(form.Handle, message[0], (IntPtr)message[1], (IntPtr)message[2]);
				form.WindowTarget.OnMessage(ref m);
			}
			form.WindowState = FormWindowState.Normal;
			form.Bounds = new Rectangle(Point.Empty, form.MinimumSize);
		}));
		Application.Run(form);
	}
}
