// Stands in for the framework's System.ServiceProcess (Windows services; Mono's ServiceController
// throws NotImplementedException). A service of this machine exists when its state file is in the
// folder $CC_SERVICES_DIR (file name: the service name in lower case; first word: its status,
// e.g. Running or Stopped). Start and Stop change the state at once.
using System;
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1, StartPending, StopPending, Running, ContinuePending, PausePending, Paused
    }

    public class TimeoutException : SystemException
    {
        public TimeoutException(string message) : base(message) { }
    }

    public class ServiceController : IDisposable
    {
        private readonly string m_strMachineName;

        public ServiceController(string name) : this(name, ".")
        {
        }

        public ServiceController(string name, string machineName)
        {
            ServiceName = name;
            m_strMachineName = machineName;
        }

        public string ServiceName { get; set; }

        private string StateFile
        {
            get
            {
                string strDir = Environment.GetEnvironmentVariable("CC_SERVICES_DIR");
                bool bLocal = m_strMachineName == "." || string.Equals(m_strMachineName, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(m_strMachineName, "localhost", StringComparison.OrdinalIgnoreCase);
                string strFile = (strDir == null || !bLocal) ? null : Path.Combine(strDir, ServiceName.ToLowerInvariant());
                if (strFile == null || !File.Exists(strFile))
                {
                    throw new InvalidOperationException(string.Format("Cannot open {0} service on computer '{1}'.", ServiceName, m_strMachineName));
                }
                return strFile;
            }
        }

        /// <summary>
        /// Reads the state file on every get, unlike the framework class, which caches the status
        /// until Refresh is called.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                string[] words = File.ReadAllText(StateFile).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), words[0]);
            }
        }

        private void SetStatus(ServiceControllerStatus status)
        {
            string strFile = StateFile;
            string[] lines = File.ReadAllLines(strFile);
            lines[0] = status.ToString();
            File.WriteAllLines(strFile, lines);
        }

        /// <summary>
        /// Sets Running at once, whereas the framework's Start only sends the start request and
        /// returns, often while the service is still StartPending.
        /// </summary>
        public void Start()
        {
            if (Status != ServiceControllerStatus.Stopped)
            {
                throw new InvalidOperationException(string.Format("Cannot start service {0}: it is not stopped.", ServiceName));
            }
            SetStatus(ServiceControllerStatus.Running);
        }

        public void Stop()
        {
            if (Status == ServiceControllerStatus.Stopped)
            {
                throw new InvalidOperationException(string.Format("Cannot stop service {0}: it is not started.", ServiceName));
            }
            SetStatus(ServiceControllerStatus.Stopped);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime dtEnd = DateTime.UtcNow + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.UtcNow >= dtEnd)
                {
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                }
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
        }
    }
}
