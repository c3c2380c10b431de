using System;
using System.Windows.Forms;

namespace AslCmdBuilder
{
    /// <summary>
    /// Starts the program with its main window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.Run(new HauptFormular());
        }
    }
}
