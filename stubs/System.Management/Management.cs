// Stands in for WMI (the framework's System.Management): the members Alvovio.CCF.Controls, Alvovio.VCS.Wizards and Alvovio.VCSControl call.
// A query or class path is answered by the WmiProvider that names its class; a provider is any
// subclass of WmiProvider in this assembly, so a new class is one more file beside this one.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace System.Management
{
    public enum ImpersonationLevel { Default, Anonymous, Identify, Impersonate, Delegate }

    public class ConnectionOptions
    {
        /// <summary>
        /// Defaults to Default here, whereas the framework's ConnectionOptions defaults to
        /// Impersonate.
        /// </summary>
        public ImpersonationLevel Impersonation { get; set; }
        public bool EnablePrivileges { get; set; }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }

    /// <summary>\\machine\namespace; only this machine is reachable.</summary>
    public class ManagementScope
    {
        internal string Machine = ".";
        internal string Namespace;

        public ManagementScope(string path) : this(path, new ConnectionOptions()) { }

        /// <summary>
        /// The options are ignored in this stub, unlike the framework, which keeps them as the
        /// scope's Options.
        /// </summary>
        public ManagementScope(string path, ConnectionOptions options)
        {
            Namespace = WmiProvider.SplitMachine(path, ref Machine);
        }

        public bool IsConnected { get; private set; }

        /// <summary>
        /// Any machine other than this one throws a COMException (RPC server unavailable) here,
        /// where the framework would connect to it.
        /// </summary>
        public void Connect()
        {
            WmiProvider.CheckReachable(Machine);
            IsConnected = true;
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string query) { QueryString = query; }
        public string QueryString { get; }
    }

    public class ManagementObjectSearcher
    {
        static readonly Regex s_select = new Regex(@"^\s*select\s+(?<p>.+?)\s+from\s+(?<c>\w+)(?:\s+where\s+(?<w>.*?))?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex s_cond = new Regex(@"\G\s*(?<n>\w+)\s*=\s*(?:'(?<s>(?:\\.|[^'\\])*)'|(?<v>[\w.]+))\s*(?:and\b|$)", RegexOptions.IgnoreCase);
        ManagementScope m_scope;
        ObjectQuery m_query;

        public ManagementObjectSearcher(string scope, string query) : this(new ManagementScope(scope), new ObjectQuery(query)) { }

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            m_scope = scope;
            m_query = query;
        }

        /// <summary>Runs the WQL "SELECT props FROM class [WHERE a = 'x' AND b = y ...]".</summary>
        public ManagementObjectCollection Get()
        {
            // Only SELECT with a plain class name and an optional WHERE of equality tests joined
            // by AND is understood. Other WQL that the framework accepts, such as OR, LIKE or <,
            // raises ManagementException here.
            Match m = s_select.Match(m_query.QueryString);
            if (!m.Success)
                throw new ManagementException("Invalid query");
            var where = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string w = m.Groups["w"].Value;
            int pos = 0;
            for (Match c = s_cond.Match(w); c.Success && c.Length > 0; c = s_cond.Match(w, pos))
            {
                where[c.Groups["n"].Value] = c.Groups["s"].Success ? Regex.Replace(c.Groups["s"].Value, @"\\(.)", "$1") : c.Groups["v"].Value;
                pos = c.Index + c.Length;
            }
            if (pos != w.Length)
                throw new ManagementException("Invalid query");
            WmiProvider provider = WmiProvider.Find(m_scope.Namespace, m.Groups["c"].Value);
            WmiProvider.CheckReachable(m_scope.Machine);
            string[] props = m.Groups["p"].Value.Split(',').Select(p => p.Trim()).ToArray();
            var found = new List<ManagementObject>();
            foreach (IDictionary<string, object> inst in provider.GetInstances(m_scope.Machine, where))
            {
                if (where.All(c => inst.ContainsKey(c.Key) && string.Equals(Convert.ToString(inst[c.Key], CultureInfo.InvariantCulture), c.Value, StringComparison.OrdinalIgnoreCase)))
                {
                    var shown = props.Contains("*") ? inst : props.Where(inst.ContainsKey).ToDictionary(p => p, p => inst[p], StringComparer.OrdinalIgnoreCase);
                    found.Add(new ManagementObject(provider, m_scope.Machine, shown));
                }
            }
            return new ManagementObjectCollection(found);
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        readonly List<ManagementObject> m_items;

        internal ManagementObjectCollection(List<ManagementObject> items) { m_items = items; }

        public ManagementObjectEnumerator GetEnumerator() { return new ManagementObjectEnumerator(m_items.GetEnumerator()); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        /// <summary>
        /// Does nothing here, whereas the framework's Dispose releases the underlying COM objects.
        /// </summary>
        public void Dispose() { }

        /// <summary>The framework's enumerator type, so callers compile to the framework's signatures.</summary>
        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            List<ManagementObject>.Enumerator m_items;

            internal ManagementObjectEnumerator(List<ManagementObject>.Enumerator items) { m_items = items; }

            public ManagementBaseObject Current { get { return m_items.Current; } }

            object IEnumerator.Current { get { return Current; } }

            public bool MoveNext() { return m_items.MoveNext(); }

            /// <summary>
            /// Throws here, unlike the framework's enumerator, which rewinds a rewindable
            /// collection.
            /// </summary>
            public void Reset() { throw new NotSupportedException(); }

            public void Dispose() { }
        }
    }

    public class ManagementBaseObject
    {
        internal IDictionary<string, object> m_props;

        public object this[string propertyName]
        {
            get
            {
                if (!m_props.ContainsKey(propertyName))
                    throw new ManagementException("Not found");
                return m_props[propertyName];
            }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        readonly WmiProvider m_provider;
        readonly string m_machine;

        internal ManagementObject(WmiProvider provider, string machine, IDictionary<string, object> props)
        {
            m_provider = provider;
            m_machine = machine;
            m_props = props;
        }

        public object InvokeMethod(string methodName, object[] args)
        {
            return m_provider.InvokeMethod(m_machine, m_props, methodName, args);
        }
    }

    /// <summary>A class path \\machine\namespace:class.</summary>
    public class ManagementClass
    {
        readonly string m_machine = ".";
        readonly WmiProvider m_provider;

        /// <summary>
        /// The class is looked up during construction, so an unknown class throws here, whereas the
        /// framework's ManagementClass binds to WMI only on first use.
        /// </summary>
        public ManagementClass(string path)
        {
            string[] nsClass = WmiProvider.SplitMachine(path, ref m_machine).Split(':');
            if (nsClass.Length != 2)
                throw new ManagementException("Invalid object path");
            m_provider = WmiProvider.Find(nsClass[0], nsClass[1]);
        }

        public ManagementObjectCollection GetInstances()
        {
            // A remote machine throws a COMException here instead of being queried.
            WmiProvider.CheckReachable(m_machine);
            var found = m_provider.GetInstances(m_machine, new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase))
                .Select(p => new ManagementObject(m_provider, m_machine, p)).ToList();
            return new ManagementObjectCollection(found);
        }
    }

    /// <summary>
    /// Answers one WMI class from facts of this machine. Where holds the query's equality
    /// conditions (the searcher applies them to the result again, so a provider may ignore them).
    /// </summary>
    internal abstract class WmiProvider
    {
        static List<WmiProvider> s_providers;

        public virtual string Namespace { get { return @"root\CIMV2"; } }

        public abstract string ClassName { get; }

        public abstract IEnumerable<IDictionary<string, object>> GetInstances(string machine, IDictionary<string, string> where);

        public virtual object InvokeMethod(string machine, IDictionary<string, object> instance, string methodName, object[] args)
        {
            throw new ManagementException("Method not found");
        }

        internal static WmiProvider Find(string ns, string className)
        {
            if (s_providers == null)
                s_providers = typeof(WmiProvider).Assembly.GetTypes()
                    .Where(t => t.IsSubclassOf(typeof(WmiProvider)) && !t.IsAbstract)
                    .Select(t => (WmiProvider)Activator.CreateInstance(t)).ToList();
            WmiProvider provider = s_providers.FirstOrDefault(p => string.Equals(p.ClassName, className, StringComparison.OrdinalIgnoreCase)
                && string.Equals(p.Namespace, ns.Trim('\\'), StringComparison.OrdinalIgnoreCase));
            if (provider == null)
                throw new ManagementException("Invalid class");
            return provider;
        }

        /// <summary>Takes a leading \\machine off a path; returns the rest without its leading '\'.</summary>
        internal static string SplitMachine(string path, ref string machine)
        {
            if (path.StartsWith(@"\\"))
            {
                int end = path.IndexOf('\\', 2);
                machine = end < 0 ? path.Substring(2) : path.Substring(2, end - 2);
                path = end < 0 ? "" : path.Substring(end);
            }
            return path.TrimStart('\\');
        }

        internal static void CheckReachable(string machine)
        {
            string[] local = { ".", "localhost", "127.0.0.1", Environment.MachineName };
            if (!local.Contains(machine, StringComparer.OrdinalIgnoreCase))
                throw new COMException("The RPC server is unavailable.", unchecked((int)0x800706BA));
        }
    }
}
