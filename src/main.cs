/*
 * Asks for a source folder and then a destination parent folder through one reused folder dialog,
 * and copies the source under its own folder name into that parent, beeping on success or showing
 * the error message.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

using Microsoft.VisualBasic.FileIO;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

using System.Windows.Forms;


namespace SFolderCopy
{
    [StandardModule]
    static class Main
    {
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization), STAThread]
        public static void main()
        {

            var f = new FolderBrowserDialog();
            f.Description = "Zu Kopierenden Ordner Auswählen";
            String SrcDir = null, DstDir;
            if (f.ShowDialog() == DialogResult.OK)
            {
                SrcDir = f.SelectedPath;
            }else{
                // Cancelling the first dialog ends the application, so past this point SrcDir
                // holds a chosen path.
                ProjectData.EndApp();
            }
            f.Description = null;
            f.Description = "Ziel Ordner Auswählen";
            // Cancelling the second dialog skips the copy and simply returns.
            if (f.ShowDialog() == DialogResult.OK)
            {
                var dir = Path.GetFileName(SrcDir);
                // For example, source C:\Data\Photos and chosen parent D:\Backup give
                // D:\Backup\Photos.
                DstDir = Path.Combine(f.SelectedPath, dir);
                if (SrcDir == DstDir)
                {
                    Interaction.MsgBox("Quelle und Ziehl sind Gleich!" + "\r\n" + "Nicht Kopiert",  MsgBoxStyle.OkOnly);
                    ProjectData.EndApp();
                }
                try
                {
                    // The third argument true overwrites files that already exist in the target.
                    Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(SrcDir, DstDir, true);
                    Interaction.Beep();
                }
                catch (Exception ex)
                {
                    Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical);
                }
            }
        }
    }
}
