/*
 * Gives the SQL wizard pages two helpers: a wrapper that lets a detail-monitor database row appear
 * in a list control under its database name, and a static lookup for localized message text. The
 * lookup creates one shared ResourceManager on first use. Every message property and Format method
 * reads through that manager on each call, using the culture held in a single static field.
 * Callers can set Culture at any time, and the next read uses it.
 */
using System.Text;
using System.Windows.Forms;
using Alvovio.VCS.Wizards.SQLWizard;
using System.Security.Principal;
using System.Diagnostics;
using Alvovio.VCS.Wizards.WizardCore;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using Alvovio.VCS.Wrappers.SysCommonDlgsWrapper;
using Alvovio.VCS.Wizards.UTILClass;
using Alvovio.VCS.SystemProvider;
using Alvovio.CCF.UMIFramework;

namespace Alvovio.VCS.Wizards.SQLDMPage
{
    // used to make combobox display nicely for the detail monitor db
    class DetailMonitorRowItem
    {
        /// <summary>
        /// The wrapped typed row. ToString reads its database name on every call, so the text shown
        /// always tracks the row's current value rather than a copy taken at construction.
        /// </summary>
        public SQLWizardStepRep.DBListDetailMonitorRow detailMonitorRow;

        /// <summary>
        /// Keeps a reference to the row the caller passed in. Later edits to that row show up the
        /// next time the control asks for the item's text.
        /// </summary>
        public DetailMonitorRowItem(SQLWizardStepRep.DBListDetailMonitorRow _detailMonitorRow)
        {
            detailMonitorRow = _detailMonitorRow;
        }

        public override string ToString()
        {
            // List controls call ToString to get each item's label. If the row has been removed
            // from its table, reading the column raises RowNotInTableException. The item then
            // shows an empty label instead of letting the exception reach the control.
            try
            {
                return detailMonitorRow.DataBaseName;
            }
            catch (System.Data.RowNotInTableException)
            {
                return "";
            }
        }
    }
}

/// <summary>
/// Namespace that holds all the added classes for custom pages of the wizard.
/// You should add all your defined classes and files in this namespace to prevent
//  possible collisions.
/// </summary>
namespace Alvovio.VCS.Wizards
{
    /// <summary>
    /// Typed access to the localized strings in the resource set named below, held in this class's
    /// own assembly. Nothing is cached per string. Each property does a fresh lookup, so a change
    /// to Culture applies to the next read.
    /// </summary>
    [global::System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.7.0.0")]
    internal class Messages
    {
        /// <summary>
        /// Key names as constants, so callers can pass a key without typing the literal. Each value
        /// equals its constant's name and matches the key the matching property below looks up.
        /// </summary>
        internal class ResourceNames
        {
            internal const string Err_40002_EmptyDMDatabaseList = "Err_40002_EmptyDMDatabaseList";
            internal const string Err_40003_EmptyDMScriptPath = "Err_40003_EmptyDMScriptPath";
            internal const string Err_40004_EmptyDMUserName = "Err_40004_EmptyDMUserName";
            internal const string Err_40005_EmptyInstanceSelection = "Err_40005_EmptyInstanceSelection";
            internal const string Err_40006_EmptyReplicationPath = "Err_40006_EmptyReplicationPath";
            internal const string Err_40009_SpecifyFullQualifiedUserName = "Err_40009_SpecifyFullQualifiedUserName";
            internal const string Err_40010_UserAuthenticationFailed = "Err_40010_UserAuthenticationFailed";
            internal const string Err_40011_MultipleOlapSelectedError = "Err_40011_MultipleOlapSelectedError";
            internal const string Info_40001_ClickNextDatabaseDetailPage = "Info_40001_ClickNextDatabaseDetailPage";
            internal const string Info_40007_EnabledFilestreamUncheckStatus = "Info_40007_EnabledFilestreamUncheckStatus";
            internal const string Info_40008_OnlineServiceUncheckStatus = "Info_40008_OnlineServiceUncheckStatus";
            internal const string Warn_40012_MultipleOlapSelectedWarning = "Warn_40012_MultipleOlapSelectedWarning";
        }

        /// <summary>
        /// Stays null until ResourceManager is first read. It is then set once and reused by every
        /// lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        /// <summary>
        /// Lock object for creating the manager. It is also created lazily, through
        /// InternalSyncObject.
        /// </summary>
        private static object _internalSyncObject;

        /// <summary>
        /// When this is null, ResourceManager.GetString uses the current thread's UI culture. A
        /// non-null value overrides that for every message in this class, on all threads.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;

        /// <summary>
        /// An instance has no state of its own, because every member is static.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages()
        {
        }

        internal static object InternalSyncObject
        {
            get
            {
                // CompareExchange stores the new object only if the field is still null. Threads
                // racing on first use therefore all return the same lock, and any extra objects
                // are discarded.
                if ((object.ReferenceEquals(_internalSyncObject, null)))
                {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Double-checked creation. The outer test skips the lock once the manager exists.
                // The inner test, made under the lock, stops two threads that both saw null from
                // each building a manager.
                if ((object.ReferenceEquals(_resourceManager, null)))
                {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try
                    {
                        if (object.ReferenceEquals(_resourceManager, null))
                        {
                            // The manager is built first and then stored in one atomic exchange.
                            // Other threads see either null or the finished instance.
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("Alvovio.VCS.Wizards.Messages", typeof(Messages).Assembly));
                        }
                    }
                    finally
                    {
                        // Releasing the lock in finally means that if the ResourceManager
                        // constructor throws, the lock is still freed. The field stays null, so
                        // the next caller tries again.
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resourceCulture;
            }
            set
            {
                // The setting is shared by the whole process, not kept per thread. Setting it on
                // one thread changes the language of messages fetched on every other thread.
                _resourceCulture = value;
            }
        }

        internal static string Err_40002_EmptyDMDatabaseList
        {
            get
            {
                // GetString returns null when the key is missing from the chosen culture and from
                // all of its fallbacks. Callers of these properties can therefore get null rather
                // than an exception.
                return ResourceManager.GetString("Err_40002_EmptyDMDatabaseList", _resourceCulture);
            }
        }
        internal static string Err_40003_EmptyDMScriptPath
        {
            get
            {
                return ResourceManager.GetString("Err_40003_EmptyDMScriptPath", _resourceCulture);
            }
        }
        internal static string Err_40004_EmptyDMUserName
        {
            get
            {
                return ResourceManager.GetString("Err_40004_EmptyDMUserName", _resourceCulture);
            }
        }
        internal static string Err_40005_EmptyInstanceSelection
        {
            get
            {
                return ResourceManager.GetString("Err_40005_EmptyInstanceSelection", _resourceCulture);
            }
        }
        internal static string Err_40006_EmptyReplicationPath
        {
            get
            {
                return ResourceManager.GetString("Err_40006_EmptyReplicationPath", _resourceCulture);
            }
        }
        internal static string Err_40009_SpecifyFullQualifiedUserName
        {
            get
            {
                return ResourceManager.GetString("Err_40009_SpecifyFullQualifiedUserName", _resourceCulture);
            }
        }
        internal static string Err_40010_UserAuthenticationFailed
        {
            get
            {
                return ResourceManager.GetString("Err_40010_UserAuthenticationFailed", _resourceCulture);
            }
        }
        internal static string Err_40011_MultipleOlapSelectedError
        {
            get
            {
                return ResourceManager.GetString("Err_40011_MultipleOlapSelectedError", _resourceCulture);
            }
        }
        internal static string Info_40001_ClickNextDatabaseDetailPage
        {
            get
            {
                return ResourceManager.GetString("Info_40001_ClickNextDatabaseDetailPage", _resourceCulture);
            }
        }
        internal static string Info_40007_EnabledFilestreamUncheckStatus
        {
            get
            {
                return ResourceManager.GetString("Info_40007_EnabledFilestreamUncheckStatus", _resourceCulture);
            }
        }
        internal static string Info_40008_OnlineServiceUncheckStatus
        {
            get
            {
                return ResourceManager.GetString("Info_40008_OnlineServiceUncheckStatus", _resourceCulture);
            }
        }
        internal static string Warn_40012_MultipleOlapSelectedWarning
        {
            get
            {
                return ResourceManager.GetString("Warn_40012_MultipleOlapSelectedWarning", _resourceCulture);
            }
        }
        /// <summary>
        /// Gets the message template through its property, then replaces {0} with arg0. For
        /// example, with arg0 set to "SRV1", a {0} in the template becomes "SRV1". If the template
        /// lookup returns null, string.Format throws ArgumentNullException.
        /// </summary>
        internal static string Err_40011_MultipleOlapSelectedErrorFormat(object arg0)
        {
            return string.Format(_resourceCulture, Err_40011_MultipleOlapSelectedError, arg0);
        }
        // The messages of the SQL wizard step.
        internal static string Err_30001_SQLDATA_REGREPDATA_SAME
        {
            get
            {
                return ResourceManager.GetString("Err_30001_SQLDATA_REGREPDATA_SAME", _resourceCulture);
            }
        }
        internal static string Err_30005_UNEXPECTED_ERROR
        {
            get
            {
                return ResourceManager.GetString("Err_30005_UNEXPECTED_ERROR", _resourceCulture);
            }
        }
        internal static string Err_30007_STORAGE_NOT_SHARED
        {
            get
            {
                return ResourceManager.GetString("Err_30007_STORAGE_NOT_SHARED", _resourceCulture);
            }
        }
        internal static string Err_30015_NO_COMMON_INSTANCE
        {
            get
            {
                return ResourceManager.GetString("Err_30015_NO_COMMON_INSTANCE", _resourceCulture);
            }
        }
        internal static string Err_30016_MountCreationFailedForRegRep
        {
            get
            {
                return ResourceManager.GetString("Err_30016_MountCreationFailedForRegRep", _resourceCulture);
            }
        }
        /// <summary>
        /// Unlike the 4001x method, this one looks the template up by key directly.
        /// _resourceCulture is also the format provider, so a number or date in arg0 is written
        /// using that culture's rules. When it is null, the current thread culture applies.
        /// </summary>
        internal static string Err_30002_SQL_DISCOVER_FAILEDFormat(object arg0)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("Err_30002_SQL_DISCOVER_FAILED", _resourceCulture), arg0);
        }
        internal static string Err_30004_FAILED_INSTANCESFormat(object arg0)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("Err_30004_FAILED_INSTANCES", _resourceCulture), arg0);
        }
        internal static string Err_30006_SQL_DEEP_DISCOVERY_FAILEDFormat(object arg0)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("Err_30006_SQL_DEEP_DISCOVERY_FAILED", _resourceCulture), arg0);
        }
        /// <summary>
        /// arg0 is typed as object, so any value can be passed. Its ToString output, formatted with
        /// the culture when the value supports that, is placed into the template.
        /// </summary>
        internal static string Err_30011_UNCOMMON_ONLINE_INSTANCE_PRESENTFormat(object arg0)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("Err_30011_UNCOMMON_ONLINE_INSTANCE_PRESENT", _resourceCulture), arg0);
        }
        internal static string Err_30012_DBMOUNT_DELETED_WARNINGFormat(object arg0)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("Err_30012_DBMOUNT_DELETED_WARNING", _resourceCulture), arg0);
        }
        internal static string Err_30014_INVALID_FILESTREAM_SHARESFormat(object arg0)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("Err_30014_INVALID_FILESTREAM_SHARES", _resourceCulture), arg0);
        }
        internal static string Err_30017_UNCOMMON_OLAP_ONLINE_INSTANCESFormat(object arg0)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("Err_30017_UNCOMMON_OLAP_ONLINE_INSTANCES", _resourceCulture), arg0);
        }
        /// <summary>
        /// Warning texts go through the same lookup-then-format path as the error texts. Only the
        /// prefix of the key differs.
        /// </summary>
        internal static string Warn_30008_INSTANCES_WITH_DIFF_DATA_PATHSFormat(object arg0)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("Warn_30008_INSTANCES_WITH_DIFF_DATA_PATHS", _resourceCulture), arg0);
        }
        internal static string Warn_30013_DEL_OFFLINE_INST_WARNINGFormat(object arg0)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("Warn_30013_DEL_OFFLINE_INST_WARNING", _resourceCulture), arg0);
        }
        internal static string Warn_30018_UNCOMMON_OLAP_OFFLINE_INSTANCESFormat(object arg0)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("Warn_30018_UNCOMMON_OLAP_OFFLINE_INSTANCES", _resourceCulture), arg0);
        }
        /// <summary>
        /// The only two-argument template here. arg0 fills {0} and arg1 fills {1}. If the template
        /// refers to an index above 1, string.Format throws FormatException.
        /// </summary>
        internal static string Err_30010_MOUNT_FAILED_FOR_USERDBFormat(object arg0, object arg1)
        {
            return string.Format(_resourceCulture, ResourceManager.GetString("Err_30010_MOUNT_FAILED_FOR_USERDB", _resourceCulture), arg0, arg1);
        }
    }
}
