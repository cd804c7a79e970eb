/*
 * Creates one folder from a command line of the form parent|name, so "C:\Data|New" becomes
 * C:\Data\New. The parent must already exist, and a name that is already taken, a folder that is
 * still missing afterwards or any exception is reported in a message box.
 */
namespace CreateFolder
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    internal static class Module1
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        [System.STAThread]
        public static void Main()
        {
            try
            {
                // Splitting on the pipe gives exactly two parts only when the command line holds
                // one pipe. An empty command line still gives one empty part.
                string[] arguments = Microsoft.VisualBasic.Interaction.Command().Split('|');
                if (arguments is object)
                {
                    // A wrong count shows a message and ends the program, like every other message.
                    if (Microsoft.VisualBasic.Information.UBound(arguments, 1) != 1)
                    {
                        _ = Microsoft.VisualBasic.Interaction.MsgBox("Es wurden keine 2 Argumente übergeben.");
                        Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
                    }

                    // Trimming lets spaces around the pipe through, so "C:\Data | New" still gives
                    // C:\Data and New.
                    for (int i = 0; i <= Microsoft.VisualBasic.Information.UBound(arguments); i++)
                        arguments[i] = arguments[i].Trim();
                }

                // This is a case-sensitive comparison of the last character. A parent without a
                // trailing backslash gets one, so the concatenation below forms a path.
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Strings.Right(arguments[0], 1), @"\", false) != 0)
                {
                    arguments[0] += @"\";
                }

                string newFolder = arguments[0] + arguments[1];
                // When the parent is missing, nothing is created and the check below reports it.
                if (My.MyProject.Computer.FileSystem.DirectoryExists(arguments[0]))
                {
                    if (!My.MyProject.Computer.FileSystem.DirectoryExists(newFolder))
                    {
                        My.MyProject.Computer.FileSystem.CreateDirectory(newFolder);
                    }
                    else
                    {
                        _ = Microsoft.VisualBasic.Interaction.MsgBox("Angegebener Ordner existiert bereits.");
                        Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
                    }
                }

                // The disk is checked again after creating the folder or skipping a missing
                // parent, so the message rests on what actually exists.
                if (!My.MyProject.Computer.FileSystem.DirectoryExists(newFolder))
                {
                    _ = Microsoft.VisualBasic.Interaction.MsgBox("Ordner wurde nicht erstellt.");
                }

                Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
            }
            catch (System.Exception ex)
            {
                // The exception is stored in the Err object, its text is shown, and then it is
                // cleared. The program then ends by returning from Main.
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                _ = Microsoft.VisualBasic.Interaction.MsgBox(ex.Message);
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }
    }
}
