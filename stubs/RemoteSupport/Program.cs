// STAND-IN: the remote-support tool that BELNOLIO/Helpers/RemoteAssistanceHelper.cs downloads and
// starts. It only shows that it was started (and writes a line to standard output).
using System;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main()
    {
        Console.WriteLine("Fjärrsupport (stand-in) startad");
        MessageBox.Show("Fjärrsupport (stand-in) startad", "Fjärrsupport");
    }
}
