using System;
using Microsoft.VisualBasic.ApplicationServices;
namespace NorvoLia.My
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "10.0.0.0")]
    internal partial class MyApplication : WindowsFormsApplicationBase
    {
        [STAThread, System.Diagnostics.DebuggerHidden]
        internal static void Main(string[] Args)
        {
            global::System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(UseCompatibleTextRendering);
            MyProject.Application.Run(Args);
        }

        [System.Diagnostics.DebuggerStepThrough]
        public MyApplication() : base(AuthenticationMode.Windows)
        {
            this.IsSingleInstance = false;
            this.EnableVisualStyles = true;
            this.SaveMySettingsOnExit = true;
            this.ShutdownStyle = ShutdownMode.AfterMainFormCloses;
        }

        [System.Diagnostics.DebuggerStepThrough]
        protected override void OnCreateMainForm()
        {
            this.MainForm = new global::NorvoLia.Form1();
        }
    }
}
