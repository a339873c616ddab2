// Stand-in for the Windows system installer (msiexec.exe) that UnInstall hands over to.
// UnInstall starts "<SystemDirectory>\msiexec.exe"; under Mono on Linux the system directory is empty
// and Mono turns the backslash round, so the program it starts is /msiexec.exe (README: how to put it
// there). There is no installer database here: it reports what it was asked to do and removes nothing.
using System;

static class MsiExec
{
    static int Main(string[] args)
    {
        Console.WriteLine("msiexec stand-in: asked for \"" + string.Join(" ", args) + "\"; no system installer here, nothing removed.");
        return 0;
    }
}
