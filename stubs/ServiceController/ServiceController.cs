// Stand-in for System.ServiceProcess.ServiceController (the Windows service manager, which Mono
// lacks). Each service's state is a file <name>.status holding "Running" or "Stopped", in the folder
// named by the environment variable WMS_SERVICE_STATE; a service without a file does not exist.
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
    public class ServiceController
    {
        private readonly string stateFile;

        public ServiceController(string name)
        {
            stateFile = Path.Combine(Environment.GetEnvironmentVariable("WMS_SERVICE_STATE"), name + ".status");
        }

        public ServiceControllerStatus Status
        {
            get
            {
                if (!File.Exists(stateFile))
                    throw new InvalidOperationException("Service " + Path.GetFileNameWithoutExtension(stateFile) + " was not found on computer '.'.");
                return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), File.ReadAllText(stateFile).Trim());
            }
        }

        public void Stop()
        {
            File.WriteAllText(stateFile, ServiceControllerStatus.Stopped.ToString());
        }

        public void Start()
        {
            File.WriteAllText(stateFile, ServiceControllerStatus.Running.ToString());
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            while (Status != desiredStatus)
                Thread.Sleep(250);
        }
    }
}
