// A plain stand-in for the external Windows tools the program starts (FTMW2K(E).exe,
// MPCED2K(E).exe), for running here. It appends the line "<name it was started as> started: <args>"
// to ExternalTool.log in its own folder and exits. The lock keeps lines of starts at the same
// moment apart (mono's append mode does not).
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

static class ExternalTool
{
    static void Main(string[] args)
    {
        string exe = Assembly.GetEntryAssembly().Location;
        byte[] line = Encoding.UTF8.GetBytes(Path.GetFileName(exe) + " started: " + string.Join(" ", args) + Environment.NewLine);
        using (var log = new FileStream(Path.Combine(Path.GetDirectoryName(exe), "ExternalTool.log"), FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
        {
            while (true)
            {
                try { log.Lock(0, 1); break; }
                catch (IOException) { Thread.Sleep(10); }
            }
            log.Seek(0, SeekOrigin.End);
            log.Write(line, 0, line.Length);
            log.Flush();
            log.Unlock(0, 1);
        }
    }
}
