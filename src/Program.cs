/*
 * Entry point that passes control to SFolderCopy.Main.main on a single-threaded apartment thread.
 */
using System;

namespace SFolderCopy
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Qualified because plain "Main" here would resolve to this method.
            SFolderCopy.Main.main();
        }
    }
}
