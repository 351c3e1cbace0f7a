/*
 * Starts the program by running FrmMain's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace Scan2PDF
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.Run(new FrmMain());
		}
	}
}
