/*
 * Drives Form1 end to end by clicking its menu items and answering the dialogs they open from
 * polling timers. Shown builds a visible form, Answer queues one step per expected dialog, and
 * Choose and Click act on a dialog by searching its whole control tree. Each test must call Answer
 * before the click that opens a dialog, because the modal loop blocks the test until a step closes
 * that dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NorvoLia;
using NorvoLia.My;
using Xunit;

public class Form1Tests
{
    [Fact]
    public void StartShowsForm1WithTitleIconAndTemplate()
    {
        bool visible = false;
        string title = null, text = null;
        System.Drawing.Icon icon = null;
        // With a null owner any open form matches, so the step gets the main form once Run shows
        // it; closing it ends Run so the assertions below can execute.
        Answer(null, form =>
        {
            var main = (Form1)form;
            visible = main.Visible;
            title = main.Text;
            icon = main.Icon;
            text = main.RichTextBox1.Text;
            main.Close();
        });
        MyProject.Application.Run(new string[0]);
        Assert.True(visible);
        Assert.EndsWith("HTML Editor", title);
        // A fresh Form carries the default icon, so this checks that Form1 sets an icon of its
        // own.
        Assert.NotSame(new Form().Icon, icon);
        Assert.Equal("<html>\n<title></title>\n<body></body>\n</html>", text);
    }

    [Fact]
    public void SaveWritesTheEditorTextOrReportsTheFailure()
    {
        string path = TempHtml();
        using (var form = Shown())
        {
            form.RichTextBox1.Text = "<html>\n<body>saved</body>\n</html>";
            Answer(form, Choose(path, "Save"));
            form.SaveToolStripMenuItem.PerformClick();
            Assert.Equal(form.RichTextBox1.Text, File.ReadAllText(path));
            string reported = null;
            // Writing a file under /proc is expected to fail; the dialog that reports it must be
            // titled Save and is dismissed with OK.
            Answer(form, Choose("/proc/" + Path.GetFileName(path), "Save"), dialog => { reported = dialog.Text; Click("OK")(dialog); });
            form.SaveToolStripMenuItem.PerformClick();
            Assert.Equal("Save", reported);
        }
    }

    [Fact]
    public void OpenLoadsTheChosenFile()
    {
        string path = TempHtml();
        File.WriteAllText(path, "<html>\n<body>opened</body>\n</html>");
        using (var form = Shown())
        {
            Answer(form, Choose(path, "Open"));
            form.OpenToolStripMenuItem.PerformClick();
            Assert.Equal(File.ReadAllText(path), form.RichTextBox1.Text);
        }
    }

    [Fact]
    public void CancelledSaveAndMissingOpenChangeNothing()
    {
        string path = TempHtml();
        using (var form = Shown())
        {
            string text = form.RichTextBox1.Text;
            Answer(form, Choose(path, "Cancel"));
            form.SaveToolStripMenuItem.PerformClick();
            Assert.False(File.Exists(path));
            // Three dialogs are answered in order: the chooser gets the path and Open, the next
            // gets OK and the last gets Cancel.
            Answer(form, Choose(path, "Open"), Click("OK"), Click("Cancel"));
            form.OpenToolStripMenuItem.PerformClick();
            Assert.Equal(text, form.RichTextBox1.Text);
            Assert.False(File.Exists(path));
        }
    }

    [Fact]
    public void NewStartsAnotherEditorAndClosesThisOne()
    {
        Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(Form1).Assembly.Location));
        // Ids taken before the click let only processes started afterwards count.
        var before = new HashSet<int>(Process.GetProcesses().Select(p => p.Id));
        var form = Shown();
        form.NewToolStripMenuItem.PerformClick();
        Assert.True(form.IsDisposed);
        var started = Process.GetProcesses().Where(p => !before.Contains(p.Id) && p.ProcessName.StartsWith("mono")).ToList();
        Assert.Single(started);
        started[0].Kill();
    }

    [Fact]
    public void ExitClosesTheWindow()
    {
        var form = Shown();
        form.ExitToolStripMenuItem.PerformClick();
        Assert.True(form.IsDisposed);
    }

    private static Form1 Shown()
    {
        var form = new Form1();
        form.Show();
        return form;
    }

    private static string TempHtml()
    {
        return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".html");
    }

    // Under Mono a modal dialog is a form of this thread, and a timer does not tick again while its handler runs:
    // a timer a step hands the newest other form to it, and starts the next step's timer first.
    private static void Answer(Form owner, params Action<Form>[] steps)
    {
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // The last other form is the newest one opened; if none exists yet the tick returns
            // and the timer tries again.
            var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != owner);
            if (dialog == null)
            {
                return;
            }
            // Disposing first keeps this step from running a second time on the same dialog.
            timer.Dispose();
            if (steps.Length > 1)
            {
                Answer(owner, steps.Skip(1).ToArray());
            }
            steps[0](dialog);
        };
        timer.Start();
    }

    private static Action<Form> Choose(string path, string button)
    {
        return dialog =>
        {
            // The path goes into the first editable drop-down combo box found in the dialog.
            Controls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Click(button)(dialog);
        };
    }

    private static Action<Form> Click(string button)
    {
        // Ampersands mark access keys in button text, so they are dropped before comparing with
        // the plain label.
        return dialog => Controls(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
    }

    private static IEnumerable<Control> Controls(Control parent)
    {
        // Each control comes before its descendants, so nested panels are searched depth first.
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
    }
}
