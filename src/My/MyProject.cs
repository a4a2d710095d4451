/*
 * Gives lazy access to the application object through MyProject.Application, creating a
 * MyApplication on first read.
 */
using System;
namespace NorvoLia.My
{
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    [global::Microsoft.VisualBasic.HideModuleName()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "10.0.0.0")]
    internal static class MyProject
    {
        /// <summary>
        /// ThreadStatic gives each thread its own field, so every thread that reads Application
        /// builds and keeps a separate instance.
        /// </summary>
        [ThreadStatic]
        private static MyApplication m_App;

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        internal static MyApplication Application
        {
            [System.Diagnostics.DebuggerHidden]
            get
            {
                if (m_App == null)
                {
                    m_App = new MyApplication();
                }
                return m_App;
            }
        }
    }
}
