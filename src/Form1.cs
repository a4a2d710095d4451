/*
 * Provides a two-tab HTML editor window: the first tab holds a rich text box where markup is typed
 * as plain text, and the second tab shows a web browser rendering that text. Every text change
 * copies the whole editor text into the browser, so the preview always follows the editor. The
 * File menu opens and saves .html files as plain text, launches another editor process for New,
 * and closes the window for Exit. Event handlers are attached inside the control property setters,
 * so controls must be assigned through those properties for their events to reach the handlers.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace NorvoLia
{
    /// <summary>
    /// Main editor window; the static weak-reference list below records every instance that is
    /// constructed.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public class Form1 : Form
    {

        /// <summary>
        /// Disposed in Dispose only when it is non-null and disposal is explicit.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Shared by all Form1 instances and guarded by a lock; weak references let closed forms be
        /// collected even though they stay listed.
        /// </summary>
        private static List<WeakReference> __ENCList = new List<WeakReference>();

        [System.Diagnostics.DebuggerNonUserCode]
        public Form1()
        {
            // Registration happens before the controls are built, so even a form whose
            // InitializeComponent throws is still recorded.
            __ENCAddToList(this);
            // Controls are assigned through the properties, whose setters hook TextChanged and
            // Click, so this call also wires every event handler.
            this.InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private static void __ENCAddToList(object value)
        {
            // The list is static, so concurrent constructors on different threads would otherwise
            // corrupt it.
            lock (__ENCList)
            {
                // Dead entries are purged only when the next Add would force the list to grow, so
                // the purge cost is paid rarely.
                if (__ENCList.Count == __ENCList.Capacity)
                {
                    // Two-pointer compaction: i scans every entry, index marks where the next live
                    // entry goes, and live entries keep their order.
                    int index = 0;
                    int i = 0;
                    while (i < __ENCList.Count)
                    {
                        WeakReference weakReference = __ENCList[i];
                        // Example: four entries with live ones at 0 and 2; slot 0 stays, slot 2
                        // moves to 1, and index ends at 2.
                        if (weakReference.IsAlive)
                        {
                            // A live entry already in its final slot is not copied onto itself.
                            if (i != index)
                            {
                                __ENCList[index] = __ENCList[i];
                            }
                            index++;
                        }
                        i++;
                    }
                    // Drops the tail left after compaction; in the example this removes two
                    // entries, leaving two.
                    __ENCList.RemoveRange(index, __ENCList.Count - index);
                    // Shrinks capacity to the live count; if every entry was alive nothing was
                    // removed, and the Add below makes the list grow.
                    __ENCList.Capacity = __ENCList.Count;
                }
                // The form is held weakly, so this list never keeps a window alive.
                __ENCList.Add(new WeakReference(RuntimeHelpers.GetObjectValue(value)));
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // When disposing is false, other managed objects may already be finalized, so
                // components is touched only on explicit disposal.
                if ((disposing && components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                // In finally so the base form releases its handle even if disposing components
                // throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Every control is constructed before any property is set, so WebBrowser1 already exists
        /// if setting the starting HTML text in RichTextBox1 raises TextChanged. Layout is
        /// suspended while properties are set and resumed at the end so the form is laid out only
        /// once.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.TabControl2 = new TabControl();
            this.TabPage3 = new TabPage();
            this.RichTextBox1 = new RichTextBox();
            this.TabPage4 = new TabPage();
            this.WebBrowser1 = new WebBrowser();
            this.ColorDialog1 = new ColorDialog();
            this.MenuStrip1 = new MenuStrip();
            this.FileToolStripMenuItem = new ToolStripMenuItem();
            this.NewToolStripMenuItem = new ToolStripMenuItem();
            this.SaveToolStripMenuItem = new ToolStripMenuItem();
            this.OpenToolStripMenuItem = new ToolStripMenuItem();
            this.ToolStripMenuItem1 = new ToolStripSeparator();
            this.ExitToolStripMenuItem = new ToolStripMenuItem();
            this.OpenFileDialog1 = new OpenFileDialog();
            this.SaveFileDialog1 = new SaveFileDialog();
            this.TabControl2.SuspendLayout();
            this.TabPage3.SuspendLayout();
            this.TabPage4.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            //TabControl2
            //
            this.TabControl2.Controls.Add(this.TabPage3);
            this.TabControl2.Controls.Add(this.TabPage4);
            this.TabControl2.Dock = DockStyle.Fill;
            this.TabControl2.Location = new System.Drawing.Point(0, 24);
            this.TabControl2.Name = "TabControl2";
            this.TabControl2.SelectedIndex = 0;
            this.TabControl2.Size = new System.Drawing.Size(833, 616);
            this.TabControl2.TabIndex = 3;
            //
            //TabPage3
            //
            this.TabPage3.BackColor = System.Drawing.Color.Gray;
            this.TabPage3.Controls.Add(this.RichTextBox1);
            this.TabPage3.Location = new System.Drawing.Point(4, 22);
            this.TabPage3.Name = "TabPage3";
            this.TabPage3.Padding = new Padding(3);
            this.TabPage3.Size = new System.Drawing.Size(825, 590);
            this.TabPage3.TabIndex = 0;
            this.TabPage3.Text = "Edit";
            //
            //RichTextBox1
            //
            this.RichTextBox1.AcceptsTab = true;
            this.RichTextBox1.AccessibleRole = AccessibleRole.WhiteSpace;
            this.RichTextBox1.AutoWordSelection = true;
            this.RichTextBox1.BorderStyle = BorderStyle.FixedSingle;
            this.RichTextBox1.Dock = DockStyle.Fill;
            this.RichTextBox1.Font = new System.Drawing.Font("Comic Sans MS", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.RichTextBox1.Location = new System.Drawing.Point(3, 3);
            this.RichTextBox1.Name = "RichTextBox1";
            this.RichTextBox1.ShowSelectionMargin = true;
            this.RichTextBox1.Size = new System.Drawing.Size(819, 584);
            this.RichTextBox1.TabIndex = 0;
            this.RichTextBox1.TabStop = false;
            this.RichTextBox1.Text = "<html>\n<title></title>\n<body></body>\n</html>";
            this.RichTextBox1.WordWrap = false;
            //
            //TabPage4
            //
            this.TabPage4.Controls.Add(this.WebBrowser1);
            this.TabPage4.Location = new System.Drawing.Point(4, 22);
            this.TabPage4.Name = "TabPage4";
            this.TabPage4.Padding = new Padding(3);
            this.TabPage4.Size = new System.Drawing.Size(825, 614);
            this.TabPage4.TabIndex = 1;
            this.TabPage4.Text = "WebPage";
            this.TabPage4.UseVisualStyleBackColor = true;
            //
            //WebBrowser1
            //
            this.WebBrowser1.Dock = DockStyle.Fill;
            this.WebBrowser1.Location = new System.Drawing.Point(3, 3);
            this.WebBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBrowser1.Name = "WebBrowser1";
            this.WebBrowser1.Size = new System.Drawing.Size(819, 608);
            this.WebBrowser1.TabIndex = 0;
            //
            //MenuStrip1
            //
            this.MenuStrip1.Items.AddRange(new ToolStripItem[] { this.FileToolStripMenuItem });
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(833, 24);
            this.MenuStrip1.TabIndex = 4;
            this.MenuStrip1.Text = "MenuStrip1";
            //
            //FileToolStripMenuItem
            //
            this.FileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.NewToolStripMenuItem, this.SaveToolStripMenuItem, this.OpenToolStripMenuItem, this.ToolStripMenuItem1, this.ExitToolStripMenuItem });
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.FileToolStripMenuItem.Text = "File";
            //
            //NewToolStripMenuItem
            //
            this.NewToolStripMenuItem.Name = "NewToolStripMenuItem";
            this.NewToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.NewToolStripMenuItem.Text = "New";
            //
            //SaveToolStripMenuItem
            //
            this.SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
            this.SaveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.SaveToolStripMenuItem.Text = "Save";
            //
            //OpenToolStripMenuItem
            //
            this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            this.OpenToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.OpenToolStripMenuItem.Text = "Open";
            //
            //ToolStripMenuItem1
            //
            this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
            this.ToolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
            //
            //ExitToolStripMenuItem
            //
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            this.ExitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ExitToolStripMenuItem.Text = "Exit";
            //
            //OpenFileDialog1
            //
            this.OpenFileDialog1.FileName = "OpenFileDialog1";
            //
            //Form1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 640);
            this.Controls.Add(this.TabControl2);
            this.Controls.Add(this.MenuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MenuStrip1;
            this.Name = "Form1";
            this.Text = "BraviRen HTML Editor";
            this.TabControl2.ResumeLayout(false);
            this.TabPage3.ResumeLayout(false);
            this.TabPage4.ResumeLayout(false);
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TabControl _TabControl2;

        /// <summary>
        /// Plain accessor pair; the setter is Synchronized, so it locks on this form instance while
        /// assigning.
        /// </summary>
        internal virtual TabControl TabControl2
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _TabControl2;
            }

            [System.Diagnostics.DebuggerNonUserCode, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabControl2 = value;
            }
        }

        private TabPage _TabPage3;

        internal virtual TabPage TabPage3
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _TabPage3;
            }

            [System.Diagnostics.DebuggerNonUserCode, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabPage3 = value;
            }
        }

        private TabPage _TabPage4;

        internal virtual TabPage TabPage4
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _TabPage4;
            }

            [System.Diagnostics.DebuggerNonUserCode, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabPage4 = value;
            }
        }

        private WebBrowser _WebBrowser1;

        internal virtual WebBrowser WebBrowser1
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _WebBrowser1;
            }

            [System.Diagnostics.DebuggerNonUserCode, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _WebBrowser1 = value;
            }
        }

        private ColorDialog _ColorDialog1;

        internal virtual ColorDialog ColorDialog1
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _ColorDialog1;
            }

            [System.Diagnostics.DebuggerNonUserCode, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ColorDialog1 = value;
            }
        }

        private RichTextBox _RichTextBox1;

        protected internal virtual RichTextBox RichTextBox1
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _RichTextBox1;
            }

            [System.Diagnostics.DebuggerNonUserCode, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Unhooks the old control before storing the new one, so replacing the box never
                // leaves the old box wired or hooks the handler twice; assigning null just
                // unhooks.
                System.EventHandler handler = this.RichTextBox1_TextChanged;
                if (_RichTextBox1 != null)
                {
                    _RichTextBox1.TextChanged -= handler;
                }
                _RichTextBox1 = value;
                if (_RichTextBox1 != null)
                {
                    _RichTextBox1.TextChanged += handler;
                }
            }
        }

        private MenuStrip _MenuStrip1;

        internal virtual MenuStrip MenuStrip1
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _MenuStrip1;
            }

            [System.Diagnostics.DebuggerNonUserCode, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _MenuStrip1 = value;
            }
        }

        private ToolStripMenuItem _FileToolStripMenuItem;

        internal virtual ToolStripMenuItem FileToolStripMenuItem
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _FileToolStripMenuItem;
            }

            [System.Diagnostics.DebuggerNonUserCode, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _FileToolStripMenuItem = value;
            }
        }

        private ToolStripMenuItem _NewToolStripMenuItem;

        internal virtual ToolStripMenuItem NewToolStripMenuItem
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _NewToolStripMenuItem;
            }

            [System.Diagnostics.DebuggerNonUserCode, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Same swap pattern: Click moves from the old item to the new one.
                System.EventHandler handler = this.NewToolStripMenuItem_Click;
                if (_NewToolStripMenuItem != null)
                {
                    _NewToolStripMenuItem.Click -= handler;
                }
                _NewToolStripMenuItem = value;
                if (_NewToolStripMenuItem != null)
                {
                    _NewToolStripMenuItem.Click += handler;
                }
            }
        }

        private ToolStripMenuItem _SaveToolStripMenuItem;

        internal virtual ToolStripMenuItem SaveToolStripMenuItem
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _SaveToolStripMenuItem;
            }

            [System.Diagnostics.DebuggerNonUserCode, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Same swap pattern for the Save item's Click handler.
                System.EventHandler handler = this.SaveToolStripMenuItem_Click;
                if (_SaveToolStripMenuItem != null)
                {
                    _SaveToolStripMenuItem.Click -= handler;
                }
                _SaveToolStripMenuItem = value;
                if (_SaveToolStripMenuItem != null)
                {
                    _SaveToolStripMenuItem.Click += handler;
                }
            }
        }

        private ToolStripMenuItem _OpenToolStripMenuItem;

        internal virtual ToolStripMenuItem OpenToolStripMenuItem
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _OpenToolStripMenuItem;
            }

            [System.Diagnostics.DebuggerNonUserCode, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Same swap pattern for the Open item's Click handler.
                System.EventHandler handler = this.OpenToolStripMenuItem_Click;
                if (_OpenToolStripMenuItem != null)
                {
                    _OpenToolStripMenuItem.Click -= handler;
                }
                _OpenToolStripMenuItem = value;
                if (_OpenToolStripMenuItem != null)
                {
                    _OpenToolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// A separator only, so there is no handler to swap.
        /// </summary>
        private ToolStripSeparator _ToolStripMenuItem1;

        internal virtual ToolStripSeparator ToolStripMenuItem1
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _ToolStripMenuItem1;
            }

            [System.Diagnostics.DebuggerNonUserCode, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripMenuItem1 = value;
            }
        }

        private ToolStripMenuItem _ExitToolStripMenuItem;

        internal virtual ToolStripMenuItem ExitToolStripMenuItem
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _ExitToolStripMenuItem;
            }

            [System.Diagnostics.DebuggerNonUserCode, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Same swap pattern for the Exit item's Click handler.
                System.EventHandler handler = this.ExitToolStripMenuItem_Click;
                if (_ExitToolStripMenuItem != null)
                {
                    _ExitToolStripMenuItem.Click -= handler;
                }
                _ExitToolStripMenuItem = value;
                if (_ExitToolStripMenuItem != null)
                {
                    _ExitToolStripMenuItem.Click += handler;
                }
            }
        }

        private OpenFileDialog _OpenFileDialog1;

        internal virtual OpenFileDialog OpenFileDialog1
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _OpenFileDialog1;
            }

            [System.Diagnostics.DebuggerNonUserCode, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _OpenFileDialog1 = value;
            }
        }

        private SaveFileDialog _SaveFileDialog1;

        internal virtual SaveFileDialog SaveFileDialog1
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _SaveFileDialog1;
            }

            [System.Diagnostics.DebuggerNonUserCode, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _SaveFileDialog1 = value;
            }
        }

        /// <summary>
        /// Every edit, including a file load, sets DocumentText to the whole text, so the browser
        /// reloads the full page on each keystroke.
        /// </summary>
        private void RichTextBox1_TextChanged(object sender, EventArgs e)
        {
            this.WebBrowser1.DocumentText = this.RichTextBox1.Text;
        }

        private void NewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts htmleditor.exe minimized with focus, then closes this window; the process id
            // that Shell returns is ignored.
            Interaction.Shell("htmleditor.exe", AppWinStyle.MinimizedFocus);
            this.Close();
        }

        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh dialog is made on each click and disposed by using.
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Title = "Save";
                    // Only files ending in .html are listed in the dialog.
                    dialog.Filter = "HTML Files (*.html)|*.html";
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // PlainText writes the markup exactly as typed instead of saving it as
                        // RTF.
                        this.RichTextBox1.SaveFile(dialog.FileName, RichTextBoxStreamType.PlainText);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, from the dialog or from the write, is shown in a critical message
                // box titled Save, and the editor text is left unchanged.
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "Save");
            }
        }

        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Title = "Open";
                    // Uses the same filter as Save, so files saved here are listed again when
                    // opening.
                    dialog.Filter = "HTML Files (*.html)|*.html";
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // Replaces the whole editor text; this raises TextChanged, which refreshes
                        // the preview.
                        this.RichTextBox1.LoadFile(dialog.FileName, RichTextBoxStreamType.PlainText);
                    }
                }
            }
            catch (Exception ex)
            {
                // A load failure leaves the previous text in place and reports the exception
                // message in a box titled Open.
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical, "Open");
            }
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing disposes the form, which runs Dispose above.
            this.Close();
        }
    }
}
