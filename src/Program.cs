/*
 * Runs the Main form on the message loop until it closes.
 */
using System.Windows.Forms;

namespace LF_DEMO
{
    static class Program
    {
        [System.STAThread]
        static void Main()
        {
            Application.Run(new Main());
        }
    }
}
