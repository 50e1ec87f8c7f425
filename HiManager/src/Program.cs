/*
 * Starts the Windows Forms app, running MainForm's message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace Hi_Manager {
	static class Program {
		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			// Must run before any window is created, so it precedes Application.Run.
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
