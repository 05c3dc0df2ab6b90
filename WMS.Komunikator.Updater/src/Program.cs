/*
 * Runs a one-shot update of an installed service-based program: given its folder as the first
 * argument, it stops the listed Windows services, runs wyUpdate.exe from that folder with
 * /fromservice and waits for it to exit, then starts the services again. The service list comes
 * from services.txt in that folder, one name per line, or defaults to wmskomunikator. Stop and
 * start each read the list on their own. Every outcome, including any exception, is appended to
 * updaterLog.txt beside the updater executable, and nothing escapes Main.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;

namespace WMS.Komunikator.Updater
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            try
            {
                StartLog();

                string wyUpdateFileName = "wyUpdate.exe";                
                
                if(args == null || args.Length == 0)
                {
                    WriteToLog("Podana mora biti pot do komunikatorja!");
                    return;
                }

                // Trailing backslashes are removed so the later "\\" joins give a single
                // separator; for example C:\App\ becomes C:\App and the check looks for
                // C:\App\wyUpdate.exe.
                var WorkingDirectory = args[0].TrimEnd('\\');

                if(!Directory.Exists(WorkingDirectory))
                {
                    WriteToLog("Pot do komunikatorja ne obstaja!");
                    return;
                }

                if(!File.Exists(WorkingDirectory + "\\" + wyUpdateFileName))
                {
                    WriteToLog("wyUpdate datoteka ne obstaja v mapi!");
                    return;
                }

                // Najprej vse storitve
                StopKomunikator(WorkingDirectory);

                System.Threading.Thread.Sleep(2000);

                // Zaženem wyUpdate
                using (System.Diagnostics.Process myProcess = new System.Diagnostics.Process())
                {
                    myProcess.StartInfo.WorkingDirectory = WorkingDirectory;
                    myProcess.StartInfo.FileName = wyUpdateFileName;
                    myProcess.StartInfo.Arguments = "/fromservice";
                    try
                    {
                        myProcess.Start();
                        myProcess.WaitForExit();
                    }
                    catch
                    {
                        StartKomunikator(WorkingDirectory);
                        throw;
                    }
                }

                System.Threading.Thread.Sleep(2000);

                // Vse storitve
                StartKomunikator(WorkingDirectory);
                                
                WriteToLog(DateTime.Now.ToString("yyyy_MM_dd HH:mm:ss") + "   ****** Uspešno posodobljeno ********");
            }
            catch (Exception ex)
            {
                WriteToLog("Napaka: " + ex.Message);
            }
        }

        private static void StopKomunikator(string workingDirectory)
        {
            List<string> services = new List<string>
            {
                "wmskomunikator"
            };

            string servicesFile = workingDirectory + "\\services.txt";

            // V datoteki je lahko tudi seznam vseh storitev ki jih je potrebno ugasniti in prižgati, če ne datoteke, potem samo wms komunikator storitev
            if (File.Exists(servicesFile))
            {
                // Each line is used as a service name without trimming or filtering, and an
                // existing file replaces the default list rather than adding to it.
                services = File.ReadAllLines(servicesFile).ToList();
            }

            foreach (var service in services)
            {
                var sc = new ServiceController(service);
                // Only running services are stopped, and other states are left alone.
                // WaitForStatus has no timeout, so the loop blocks until each service is Stopped,
                // in list order.
                if (sc.Status == ServiceControllerStatus.Running)
                {
                    sc.Stop();
                    sc.WaitForStatus(ServiceControllerStatus.Stopped);
                }
            }
        }

        private static void StartKomunikator(string workingDirectory)
        {
            List<string> services = new List<string>
            {
                "wmskomunikator"
            };

            string servicesFile = workingDirectory + "\\services.txt";

            // V datoteki je lahko tudi seznam vseh storitev ki jih je potrebno ugasniti in prižgati, če ne datoteke, potem samo wms komunikator storitev
            if (File.Exists(servicesFile))
            {
                services = File.ReadAllLines(servicesFile).ToList();
            }

            foreach (var service in services)
            {
                var sc = new ServiceController(service);
                // Mirrors StopKomunikator: only services reported Stopped are started, each
                // blocking without timeout until Running.
                if (sc.Status == ServiceControllerStatus.Stopped)
                {
                    sc.Start();
                    sc.WaitForStatus(ServiceControllerStatus.Running);
                }
            }            
        }

        /// <summary>
        /// Opens and closes the log for each call, appending one line, and swallows any I/O failure
        /// so logging never ends the run.
        /// </summary>
        private static void WriteToLog(string text)
        {
            try
            {
                using (StreamWriter outfile = new StreamWriter(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location).TrimEnd('\\') + "\\updaterLog.txt", true))
                {
                    outfile.WriteLine(text);                    
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Main calls this first, so each run's messages follow a timestamped start line.
        /// </summary>
        private static void StartLog()
        {
            try
            {
                using (StreamWriter outfile = new StreamWriter(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location).TrimEnd('\\') + "\\updaterLog.txt", true))
                {
                    outfile.WriteLine(DateTime.Now.ToString("yyyy_MM_dd HH:mm:ss") + "   ****** Začetek posodabljanja ********");
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
