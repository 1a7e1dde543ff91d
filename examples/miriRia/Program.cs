using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using miriRia;

/// <summary>
/// Asks the F3 projector named by the argument for its source before and after setting it to
/// DVI, then shows a Form on which NetGraphics draws a few lines.
/// </summary>
class Program
{
    static void Main(string[] args)
    {
        var projector = new ProjectionDesignF3ProjectorControl();
        projector.Initialize(args.Length > 0 ? args[0] : "localhost");
        projector.m_Operation.SetGetSource();
        projector.OperationSend();
        Console.Write("Before: " + projector.m_Result);
        projector.m_Operation.SetSetSource("DVI");
        projector.OperationSend();
        projector.m_Operation.SetGetSource();
        projector.OperationSend();
        Console.Write("After: " + projector.m_Result);

        var form = new Form { Text = "NetGraphics", Width = 320, Height = 240 };
        var graphics = new NetGraphics(form);
        graphics.PostRequest(miriRia.Task.Clear, null);
        graphics.PostRequest(miriRia.Task.Draw, new GDILine(Color.Yellow, 20, 20, 280, 20));
        graphics.PostRequest(miriRia.Task.DrawArray, new ArrayList
        {
            new GDILine(Color.Red, 20, 40, 280, 180),
            new GDILine(Color.Lime, 20, 180, 280, 40),
            new GDILine(Color.Cyan, 150, 40, 150, 180)
        });
        form.Shown += (sender, e) => graphics.RenderGraphics(Point.Empty);
        Application.Run(form);
    }
}
