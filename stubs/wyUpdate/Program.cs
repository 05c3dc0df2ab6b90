// Stand-in for wyUpdate.exe (the updater that the install folder holds): it updates nothing, it
// appends its arguments and working folder to wyUpdate.log beside itself and exits with 0.
using System;
using System.IO;
using System.Reflection;

namespace WyUpdateStandIn
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            string log = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "wyUpdate.log");
            File.AppendAllText(log, "args: " + string.Join(" ", args) + Environment.NewLine
                + "folder: " + Environment.CurrentDirectory + Environment.NewLine);
        }
    }
}
