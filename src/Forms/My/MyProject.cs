using Microsoft.VisualBasic.Devices;

namespace Scan2PDF.My
{
	// What Visual Basic's My gave the program: the computer, and each form's default instance.
	internal static class MyProject
	{
		private static Computer m_Computer;

		internal static Computer Computer
		{
			get
			{
				if (m_Computer == null) m_Computer = new Computer();
				return m_Computer;
			}
		}

		internal static class Forms
		{
			private static TwainHandler m_TwainHandler;
			private static FrmXmlEditor m_FrmXmlEditor;

			// A default instance is made anew once the last one was closed and disposed.
			internal static TwainHandler TwainHandler
			{
				get
				{
					if (m_TwainHandler == null || m_TwainHandler.IsDisposed) m_TwainHandler = new TwainHandler();
					return m_TwainHandler;
				}
			}

			internal static FrmXmlEditor FrmXmlEditor
			{
				get
				{
					if (m_FrmXmlEditor == null || m_FrmXmlEditor.IsDisposed) m_FrmXmlEditor = new FrmXmlEditor();
					return m_FrmXmlEditor;
				}
			}
		}
	}
}
