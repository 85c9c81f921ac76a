// Stand-in for the reader's driver installer that the update website serves as GarbeVo_Setup.exe.
// It installs nothing: it notes in GarbeVo_Setup.log, in the folder it was started from, that it ran.
using System;
using System.IO;

class GarbeVo_Setup
{
    static void Main()
    {
        File.AppendAllText("GarbeVo_Setup.log", DateTime.Now.ToString("s") + " driver installed\n");
    }
}
