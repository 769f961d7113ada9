/*
 * Supplies default form instances and a few application values to the rest of the program.
 * MyProject.Forms hands out one instance of each form; it builds that instance on first read and
 * builds it again once the previous one has been disposed, so callers can reach a form without
 * keeping a reference to it. MyApplication holds the command line without the program name and the
 * shared data folder, and MyAssemblyInfo gives the program folder. Main starts the message loop
 * with the default Form1 as the main form, and the global using makes these types visible in every
 * file.
 */
global using VB2010_MPC_Monitor.My;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace VB2010_MPC_Monitor.My
{
    /// <summary>
    /// The My plumbing of the VB application framework: default form instances, the command line
    /// and the program folder.
    /// </summary>
    internal static class MyProject
    {
        public static MyForms Forms { get; } = new MyForms();
        public static MyApplication Application { get; } = new MyApplication();

        /// <summary>Default instances: made on first use and made anew after being disposed.</summary>
        internal sealed class MyForms
        {
            /// <summary>
            /// The backing field is passed by ref, so a newly built form is stored where the
            /// property will find it on the next read. A form that was closed, and so disposed, is
            /// replaced rather than returned.
            /// </summary>
            private static T Create<T>(ref T instance) where T : Form, new()
            {
                if (instance == null || instance.IsDisposed)
                    instance = new T();
                return instance;
            }

            private Form1 _Form1;
            private Form2 _Form2;
            private Form3 _Form3;
            private FormVlist _FormVlist;
            private Dialog_Vlist _Dialog_Vlist;
            private Dialog1 _Dialog1;
            private Dialog2 _Dialog2;
            private Dialog3 _Dialog3;

            /// <summary>
            /// Assigning a form replaces the stored instance. Assigning null, or a form that is
            /// already disposed, makes the next read build a new one.
            /// </summary>
            public Form1 Form1 { get { return Create(ref _Form1); } set { _Form1 = value; } }
            public Form2 Form2 { get { return Create(ref _Form2); } set { _Form2 = value; } }
            public Form3 Form3 { get { return Create(ref _Form3); } set { _Form3 = value; } }
            public FormVlist FormVlist { get { return Create(ref _FormVlist); } set { _FormVlist = value; } }
            public Dialog_Vlist Dialog_Vlist { get { return Create(ref _Dialog_Vlist); } set { _Dialog_Vlist = value; } }
            public Dialog1 Dialog1 { get { return Create(ref _Dialog1); } set { _Dialog1 = value; } }
            public Dialog2 Dialog2 { get { return Create(ref _Dialog2); } set { _Dialog2 = value; } }
            public Dialog3 Dialog3 { get { return Create(ref _Dialog3); } set { _Dialog3 = value; } }
        }
    }

    internal class MyApplication
    {
        /// <summary>The same folder as Application.CommonAppDataPath.</summary>
        public static string CommonAppDataPath
        {
            get { return System.Windows.Forms.Application.CommonAppDataPath; }
        }

        /// <summary>
        /// The arguments are read once, when MyApplication is constructed. Skip(1) drops element 0,
        /// which holds the program name, so "app.exe -a b" gives ["-a", "b"].
        /// </summary>
        private ReadOnlyCollection<string> _CommandLineArgs = new ReadOnlyCollection<string>(Environment.GetCommandLineArgs().Skip(1).ToArray());

        /// <summary>The arguments without the program's name.</summary>
        public ReadOnlyCollection<string> CommandLineArgs
        {
            get { return _CommandLineArgs; }
        }

        public MyAssemblyInfo Info { get; } = new MyAssemblyInfo();

        [STAThread]
        internal static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            // Run returns when Form1 closes, and that ends the program. Form1 comes from Forms, so
            // MyProject.Forms.Form1 returns this same instance for as long as it stays open.
            System.Windows.Forms.Application.Run(MyProject.Forms.Form1);
        }
    }

    internal class MyAssemblyInfo
    {
        /// <summary>The program's folder.</summary>
        public string DirectoryPath
        {
            // GetDirectoryName strips the file name from the location of the assembly that holds
            // MyAssemblyInfo.
            get { return System.IO.Path.GetDirectoryName(typeof(MyAssemblyInfo).Assembly.Location); }
        }
    }
}

namespace VB2010_MPC_Monitor.Properties
{
}
