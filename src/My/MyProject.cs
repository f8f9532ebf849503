using System;

namespace JK_Import_Intrastat_XLS.My
{
    // What Visual Basic generates as My: the members the program calls, and the start.
    internal static class MyProject
    {
        [STAThread]
        internal static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(Forms.Form1);
        }

        internal static class Computer
        {
            internal static class FileSystem
            {
                internal static string CurrentDirectory
                {
                    get { return Environment.CurrentDirectory; }
                    set { Environment.CurrentDirectory = value; }
                }
            }
        }

        internal static class Application
        {
            internal static void DoEvents() { System.Windows.Forms.Application.DoEvents(); }
        }

        internal static class Forms
        {
            private static Form1 _Form1;

            // The default instance: made on first use, and anew once it is disposed.
            internal static Form1 Form1
            {
                get
                {
                    if (_Form1 == null || _Form1.IsDisposed) _Form1 = new Form1();
                    return _Form1;
                }
            }
        }
    }
}
