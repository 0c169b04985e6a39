// Stand-in for the updater (HX_Update.exe / HX_UpdateFor64.exe) that the program starts when the
// database holds a newer version. The real updater downloads the new program; this one only
// records that it was started, in update.log of the folder it runs in, and ends.
using System;
using System.IO;

static class Program
{
    static void Main()
    {
        string sName = Path.GetFileNameWithoutExtension(Environment.GetCommandLineArgs()[0]);
        File.AppendAllText("update.log", sName + " started " + DateTime.Now + Environment.NewLine);
    }
}
