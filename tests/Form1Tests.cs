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
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            timer.Stop();
            var main = Application.OpenForms.OfType<Form1>().Single();
            visible = main.Visible;
            title = main.Text;
            icon = main.Icon;
            text = main.RichTextBox1.Text;
            main.Close();
        };
        timer.Start();
        MyProject.Application.Run(new string[0]);
        Assert.True(visible);
        Assert.EndsWith("HTML Editor", title);
        Assert.NotSame(new Form().Icon, icon);
        Assert.Equal("<html>\n<title></title>\n<body></body>\n</html>", text);
    }
}
