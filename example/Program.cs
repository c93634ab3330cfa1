using System;
using System.Windows.Forms;
using Erp.UI.Proc.Proc1099;

namespace Example
{
    /// <summary>Does the host's part: creates the screen's Transaction and form, and runs the form.</summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Transaction trans = new Transaction(null);
            Application.Run(new Proc1099Form(trans));
        }
    }
}
