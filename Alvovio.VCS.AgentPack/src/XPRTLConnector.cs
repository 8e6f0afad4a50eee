/*
 * Runs the xprtlc command-line client as a child process to call scripts over HTTPS on a remote
 * system, and turns the result into an integer status. The static state is set first: the static
 * constructor finds the xprtlc path in the registry, and SetLogContext, SetUser and SetEatDataDir
 * supply the logger, the -u identity and the data directory. Each public instance method builds a
 * '?'-prefixed, ';'-separated list of name=value pairs and passes it to conectURL. conectURL turns
 * those pairs into -d arguments, launches xprtlc, collects its output, and maps the exit code or a
 * "number:message" reply to the status. Calls on one instance share the process, output builders
 * and wait event, so an instance should run one call at a time.
 */
using System;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.Win32;
namespace Alvovio.VCS.AgentPack
{
    /*this class is used as a xprtl http client to
      talk , execute Web url and get output using XPRTL
    */
    class XPRTLConnector
    {

        // *********************Error code returned by script*************
        public class ErrorCodes
        {
            /// <summary>
            /// Status values returned by the public calls. Success and script-defined codes such as
            /// TypeAlreadyExists come from ParseOutput, while URLDoesNotExist is set by conectURL
            /// itself when a failed run's output contains "401".
            /// </summary>
            public const int Failed = -1;
            public const int Success = 0;
            public const int ConnectionFailed = 4;
            public const int URLDoesNotExist = 7;
            public const int TypeAlreadyExists = 601;

        }

        private class ConfigURL
        {
            public const string GetVitalURL = "world/getvitals";
            public const string ValidateClientScript = "vcsone/pub/validate_client.pl";
            public const string DeployClientScript = "vcsone/pub/deploy_client.pl";
            public const string UpdateTypeScript = "vcsone/admin/update_types.pl";
        }
        /// <summary>
        /// Keys of the name=value pairs placed in scriptArgs. ClientRootPwd is also the key that
        /// conectURL sends through standard input and HideSecrets masks. TypeFile is used as the -f
        /// field name.
        /// </summary>
        private class URLArgument
        {
            public const string ClientName = "CLIENTNAME";
            public const string ClientPlatform = "CLIENTPLAT";
            public const string ClientRootUser = "CLIENT_ROOTUSER";
            public const string ClientRootPwd = "CLIENT_ROOT_PASSWORD";
            public const string PmIP = "PM_IP";
            public const string OU = "OU";
            public const string TypeName = "TYPE_NAME";
            public const string TypeFile = "TYPE_INFO_XML";



        }

        /// <summary>
        /// Shared by all instances. The instance methods call it without a null check, so
        /// SetLogContext must run before any of them.
        /// </summary>
        private static LogFrmWork.ILogContext logContex = null;

        /// <summary>
        /// The executable path is InstallDir + "bin\xprtlc.exe" with no separator inserted, so
        /// "C:\SFMH\" yields "C:\SFMH\bin\xprtlc.exe" and the registry value must end with a
        /// backslash.
        /// </summary>
        static string sfmhKeyName = @"SOFTWARE\Alvovio\SFMH";
        static string sfmhInstallKeyName = "InstallDir";
        static string xprtcExeName = @"bin\xprtlc.exe";
        static string xprtcPath = "";
        public const string EatDataDirEnv = "EAT_DATA_DIR";
        private const int xprtlPort = 5634;
        /// <summary>
        /// Must be non-empty before any non-anonymous call, or conectURL throws. Its value is
        /// copied into the child's EAT_DATA_DIR variable.
        /// </summary>
        private static string EatDataDir = "";

        /// <summary>
        /// With default DllImport marshaling the strings are passed as ANSI and the bool as a
        /// 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("XportlInterface.dll", EntryPoint = "AuthenticateUser")]
        static extern int vxAtAuthenticateUser(string brokerIP, UInt32 brokerPort, string userName, string password, string domainName, string domainType, bool setVxATEnvironment);

        public static void SetEatDataDir(string eatDataDirLocation)
        {
            EatDataDir = eatDataDirLocation;
        }

        public int AuthenticateUser(string brokerIP, UInt32 brokerPort, string userName, string password, string domainName, string domainType, bool setVxATEnvironment)
        {
            int status = vxAtAuthenticateUser(brokerIP, brokerPort, userName, password, domainName, domainType, setVxATEnvironment);
            return status;
        }
        public static void SetLogContext(LogFrmWork.ILogContext context)
        {
            XPRTLConnector.logContex = context;
        }

        /// <summary>
        /// Recreated at the start of every conectURL call and filled while xprtlc runs. The public
        /// methods log them after the call, so they hold only the latest call's output.
        /// </summary>
        private StringBuilder xprtcOutPut;
        private StringBuilder xprtcErrorOutPut;
        /// <summary>
        /// Set by ParseOutput or by conectURL's failure branch; each public method copies it into
        /// its out parameter after conectURL returns.
        /// </summary>
        private string errorMessage;
        private Process xprtlcProcess = null;
        private AutoResetEvent processDoneEvent = null;

        /// <summary>
        /// Runs once before the type is first used and fills xprtcPath. When the key or value is
        /// missing, xprtcPath stays empty or incomplete and the failure shows up only when
        /// conectURL starts the process.
        /// </summary>
        static XPRTLConnector()
        {
            string tempXprtPath = null;
            try
            {
                RegistryKey installKey = Registry.LocalMachine;
                if (installKey != null)
                {
                    RegistryKey tempKey = installKey.OpenSubKey(sfmhKeyName);
                    if (tempKey != null)
                    {
                        tempXprtPath = tempKey.GetValue(sfmhInstallKeyName) as string;
                        xprtcPath = tempXprtPath + xprtcExeName;
                    }
                    else
                    {
                        if (logContex != null) logContex.LogError("XPRTLConnector", "failed to open sfmh base key " + sfmhKeyName);
                    }
                }
                else
                {
                    if (logContex != null) logContex.LogError("XPRTLConnector", "failed to open HKLM ");
                }
            }
            catch (Exception e)
            {
                if (logContex != null) logContex.LogError("XPRTLConnector", "Exception in finding sfmh install dir. Exception is " + e.ToString());
            }
        }

        static string userDetails = "";
        public static void SetUser(string userName, string domainName, string domainType, string brokerIP, int brokerPort)
        {
            userDetails = "vxss://" + brokerIP + ":" + brokerPort + "/" + userName + "/" + domainName + "/" + domainType;
        }

        public int IsXPRTLAlive(string systemName, out string errorMessage)
        {
            logContex.LogInfo("IsXPRTLAlive", "calling for " + systemName);
            errorMessage = "";
            // No pairs and no parsing, so the status is xprtlc's raw exit code, or URLDoesNotExist
            // when the failure output contains "401".
            int status = conectURL(systemName, ConfigURL.GetVitalURL, null, null, null, true, /* parseOutput */false);
            errorMessage = this.errorMessage;
            return status;
        }

        public int IsValidClient(string clientName, string pmIP, out string errorMessage)
        {
            logContex.LogInfo("IsValidClient", "calling for " + clientName);
            errorMessage = "";
            // Example: client "c1", pmIP "pm1" give "?CLIENTNAME=c1;PM_IP=pm1", which conectURL
            // splits into two -d arguments.
            string scriptArgs = "?" + URLArgument.ClientName + "=" + clientName + ";" + URLArgument.PmIP + "=" + pmIP;
            int status = conectURL(pmIP, ConfigURL.ValidateClientScript, scriptArgs, null, null, /* isAnonymus */false, /* parseOutput*/true);
            errorMessage = this.errorMessage;
            logContex.LogInfo("IsValidClient", "output of validation for system" + clientName + " : " + xprtcErrorOutPut.ToString() + xprtcOutPut.ToString());
            return status;
        }

        /*
         * Added OU and PlatformType parameters as per new UI design.
         */
        public int DeployClient(string clientName, string platform, string OUValue, string pmIP, string clientUser, string clientPassword, out string errorMessage)
        {
            logContex.LogInfo("DeployClient", "calling for " + clientName);
            errorMessage = "";

            string scriptArgs = "?" + URLArgument.ClientName + "=" + clientName
                                + ";" + URLArgument.ClientPlatform + "=" + platform
                                + ";" + URLArgument.OU + "=" + OUValue
                                + ";" + URLArgument.PmIP + "=" + pmIP;

            // Root credentials are added only when both are non-empty. The password pair is then
            // routed to xprtlc's standard input by conectURL.
            if (!string.IsNullOrEmpty(clientUser) && !string.IsNullOrEmpty(clientPassword))
            {
                scriptArgs = scriptArgs + ";" + URLArgument.ClientRootUser + "=" + clientUser
                                        + ";" + URLArgument.ClientRootPwd + "=" + clientPassword;
            }

            int status = conectURL(pmIP, ConfigURL.DeployClientScript, scriptArgs, null, null, /* isAnonymus */false, /* parseOutput*/true);
            errorMessage = this.errorMessage;
            logContex.LogInfo("DeployClient", "output of DeployClient for system" + clientName + " : " + xprtcErrorOutPut.ToString() + xprtcOutPut.ToString());
            return status;
        }

        public int UpdateType(string pmIP, string typeFileName, string typeName, out string errorMessage)
        {
            logContex.LogInfo("UpdateType", "Entered");
            errorMessage = "";
            string scriptArgs = "?" + URLArgument.TypeName + "=" + typeName ;
            // TYPE_INFO_XML with the file name becomes the -f upload argument; the type name
            // travels as a -d pair.
            int status = conectURL(pmIP, ConfigURL.UpdateTypeScript, scriptArgs, URLArgument.TypeFile, typeFileName, false, true);
            errorMessage = this.errorMessage;
            logContex.LogInfo("UpdateType", "output is " + xprtcErrorOutPut.ToString() + xprtcOutPut.ToString());
            return status;
        }

        //This function launches another process and uses xprtlc to get output from URL
        private int conectURL(string systemName, string scriptName, string scriptArgs, string fileArg, string filePath, bool isAnonymus, bool parseOutput)
        {
            string fName = "conectURL";
            logContex.LogFunctionEntry(fName);
            xprtcOutPut = new StringBuilder("");
            xprtcErrorOutPut= new StringBuilder("");
            xprtlcProcess = new Process();
            xprtlcProcess.StartInfo.FileName = xprtcPath;
            // Quoted as one argument; the -d arguments are appended to this same string, so "-l "
            // + url carries them all.
            string url = QuoteArgument("https://" + systemName + ":" + xprtlPort + "/" + scriptName);
            string standardInput = null;
            logContex.LogInfo(fName, "URL is " + url);
            try
            {
                // scriptArgs starts with "?", so a length of 1 means there are no pairs. Each
                // ';'-separated pair becomes its own quoted -d argument, so a value containing ';'
                // is split into two arguments. The client's root password pair is written to
                // xprtlc's standard input instead (-d @-), so it is not on the command line, where
                // other local processes could read it.
                if (scriptArgs != null && scriptArgs.Length > 1)
                {
                    char[] separator = { ';' };
                    // Splitting on ';' without escaping means a value holding ';' becomes two
                    // arguments.
                    string[] argArray = scriptArgs.Substring(1).Split(separator);
                    /* skip first char as it always contains ? */
                    foreach (string argument in argArray)
                    {
                        if (argument.StartsWith(URLArgument.ClientRootPwd + "="))
                        {
                            standardInput = argument;
                            // "@-" makes xprtlc read this pair from standard input, which is
                            // written after Start.
                            url += " -d @-";
                            continue;
                        }
                        url += " -d " + QuoteArgument(argument);
                    }
                }
            }
            catch (Exception ex)
            {
                logContex.LogError(fName, ex.Message);
            }

            if (isAnonymus)
            {
                xprtlcProcess.StartInfo.Arguments = "-l " + url;
            }
            else
            {
                if (userDetails == "")
                {
                    throw new Exception("User details cannot be empty for secure connection.");
                }
                //if env var EAT_DATA_DIR is not already set then set it
                if (EatDataDir == "")
                {
                    throw new Exception("EAT_DATA_DIR should be set for secure connection.");
                }
                // StartInfo.EnvironmentVariables starts as a copy of this process's environment,
                // so setting it here changes only the child's variable.
                string envVarValue = xprtlcProcess.StartInfo.EnvironmentVariables[EatDataDirEnv];
                if (envVarValue == null)
                {
                    xprtlcProcess.StartInfo.EnvironmentVariables.Add(EatDataDirEnv, EatDataDir);
                }
                else if (envVarValue != EatDataDir)
                {
                    xprtlcProcess.StartInfo.EnvironmentVariables[EatDataDirEnv] = EatDataDir;
                }
                string extraArgs = "";
                if (fileArg != null )
                {
                    // Example: fileArg TYPE_INFO_XML and filePath C:\t.xml give -f
                    // TYPE_INFO_XML=@"C:\t.xml".
                    extraArgs = " -f " + fileArg + "=@\"" + filePath + "\"";
                }
                xprtlcProcess.StartInfo.Arguments = "-u " + QuoteArgument(userDetails) + extraArgs + " -l " + url;
            }
            xprtlcProcess.StartInfo.CreateNoWindow = true;
            xprtlcProcess.StartInfo.UseShellExecute = false;
            xprtlcProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            xprtlcProcess.StartInfo.RedirectStandardOutput = true;
            xprtlcProcess.StartInfo.RedirectStandardError = true;
            // Standard input is redirected only when a password pair must be written to it.
            xprtlcProcess.StartInfo.RedirectStandardInput = standardInput != null;
            xprtlcProcess.EnableRaisingEvents = true;
            // Exited fires only when EnableRaisingEvents is true; its handler releases the wait on
            // processDoneEvent.
            xprtlcProcess.Exited += new EventHandler(XprtlcExited);
            logContex.LogError(fName, "launching " + HideSecrets(xprtlcProcess.StartInfo.Arguments));
            // Created before Start so that XprtlcExited finds the event even if xprtlc exits at
            // once.
            processDoneEvent = new AutoResetEvent(false);
            xprtlcProcess.ErrorDataReceived += new DataReceivedEventHandler(XprtlcErrorOutputHandler);
            xprtlcProcess.Start();
            if (standardInput != null)
            {
                xprtlcProcess.StandardInput.Write(standardInput);
                // Closing the stream ends xprtlc's input, so it can finish reading the pair and
                // proceed.
                xprtlcProcess.StandardInput.Close();
            }
            // Standard error is read asynchronously while standard output is read to its end on
            // this thread, so neither pipe can fill and block the child.
            xprtlcProcess.BeginErrorReadLine();
            logContex.LogError(fName, "waiting for " + HideSecrets(xprtlcProcess.StartInfo.Arguments));
            /* wait unitil XprtlcExited is called. https://support.microsoft.com/default.aspx?scid=kb;EN-US;324572 */
            xprtcOutPut.Append( xprtlcProcess.StandardOutput.ReadToEnd());
            // Waits for the Exited handler. WaitForExit without a timeout then also waits until
            // the asynchronous error handler has received the end of the stream, so
            // xprtcErrorOutPut is complete.
            processDoneEvent.WaitOne();
            xprtlcProcess.WaitForExit();
            logContex.LogError(fName, "completed" + HideSecrets(xprtlcProcess.StartInfo.Arguments));
            int exitCode = xprtlcProcess.ExitCode;
            // On exit code 0, a non-empty reply is parsed only when parseOutput is set; otherwise
            // 0 is returned as is.
            if (xprtlcProcess.ExitCode == 0)
            {
                if (parseOutput && xprtcOutPut.Length > 0)
                {
                    exitCode = ParseOutput(xprtcOutPut.ToString());
                }
            }
            else
            {
                // Error message is parse from output only if there is an error.
                errorMessage = xprtcErrorOutPut.ToString() + xprtcOutPut.ToString();
                // "401" anywhere in the combined error and output text turns any non-zero exit
                // into URLDoesNotExist (7). Otherwise xprtlc's exit code is returned unchanged.
                if (errorMessage.Contains("401"))
                {
                    logContex.LogError(fName, "Required URL " + scriptName + " does not exist on " + systemName);
                    exitCode = ErrorCodes.URLDoesNotExist;
                }
            }
            // Close releases the process handles, and clearing the field makes the next call start
            // a fresh Process.
            xprtlcProcess.Close();
            xprtlcProcess = null;
            logContex.LogFunctionExit(fName);
            return exitCode;
        }

        //Wraps a value in quotes so that it reaches xprtlc as a single argument
        private static string QuoteArgument(string argument)
        {
            // Applies the Windows command-line rules. Backslashes before a quote are doubled plus
            // one, and other backslashes stay literal. Example: a\"b becomes "a\\\"b", and null
            // becomes "".
            StringBuilder quoted = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in argument ?? "")
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                // The counted backslashes are written only when a non-backslash follows, doubled
                // plus one before '"' so the quote is escaped.
                quoted.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                quoted.Append(c);
            }
            // Trailing backslashes are doubled so that the closing quote is not escaped. Example:
            // C:\d\ becomes "C:\d\\".
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }

        //Removes the client password from arguments before they are logged
        private static string HideSecrets(string arguments)
        {
            string passwordKey = URLArgument.ClientRootPwd + "=";
            // A null argument string is returned unchanged as null.
            int index = arguments == null ? -1 : arguments.IndexOf(passwordKey);
            if (index == -1)
            {
                return arguments;
            }
            // Everything after CLIENT_ROOT_PASSWORD= is cut off, not just the value. conectURL
            // sends the password through standard input, so it does not reach the arguments.
            return arguments.Substring(0, index + passwordKey.Length) + "*****";
        }

        private void XprtlcExited(object sender, EventArgs e)
        {
            // Runs on a thread-pool thread. xprtlcProcess is still set here because conectURL
            // clears it only after this handler signals the event.
            logContex.LogError("XprtlcExited", HideSecrets(xprtlcProcess.StartInfo.Arguments));
            processDoneEvent.Set();
        }

        private void XprtlcOutputHandler(object sendingProcess,
        DataReceivedEventArgs outLine)
        {
            // Collect the output line.
            if (!String.IsNullOrEmpty(outLine.Data))
            {
                xprtcOutPut.Append(outLine.Data);
            }
        }
        /// <summary>
        /// Subscribed by conectURL for standard error. Lines are appended without separators, and
        /// the null Data at end of stream is skipped.
        /// </summary>
        private void XprtlcErrorOutputHandler(object sendingProcess,
        DataReceivedEventArgs outLine)
        {
            // Collect the output line.
            if (!String.IsNullOrEmpty(outLine.Data))
            {
                xprtcErrorOutPut.Append(outLine.Data);
            }
        }

        //Parsing output received by URL,output is
        //ErrorNumber:Message
        private int ParseOutput(string urlOutPut)
        {
            // Example: "601:Type exists" gives 601 (TypeAlreadyExists) and errorMessage "Type
            // exists". Text without ':' returns Success and leaves errorMessage as it was. A
            // non-numeric prefix makes int.Parse throw FormatException out of conectURL.
            int exitCode = ErrorCodes.Success;
            int index = urlOutPut.IndexOf(":");
            if (index != -1)
            {
                string errorNumberStr = urlOutPut.Substring(0, index);
                exitCode = int.Parse(errorNumberStr);
                errorMessage = urlOutPut.Substring(index + 1);
            }
            return exitCode;
        }

        public string GetErrorString(int errorCode)
        {
            // Looks up a resource named "_" plus the code, for example "_601" or "_-1". A missing
            // or empty entry falls back to UnknownError.
            string errorMessage = ConfigurationErrorStrings.ResourceManager.GetString("_" + errorCode.ToString());
            if (String.IsNullOrEmpty(errorMessage))
            {
                errorMessage = ConfigurationErrorStrings.UnknownError;
            }
            return errorMessage;
        }
    }
}
