/*
 * Connects managed code with native code: it declares the native entry points the module calls,
 * keeps the module's startup and shutdown state, and turns native callbacks into managed updates
 * and events. Startup runs through StartNativeModule. It stores a failure message in a GCHandle
 * kept in the first word of the language-support block, increments es and runs kt. On failure it
 * undoes the count through OnStartupException before passing that message to ReportFailure, while
 * OnAppExit and OnProcessExit handle the exit side. A singly linked list of locale facets headed
 * by gw is filled by AddFacetNode and torn down by _Fac_tidy_m, which AddFacetNode registers as a
 * module-exit function. Iterator helpers keep a container binding and an element pointer in two
 * 32-bit words and check positions against a vector of 28-byte elements, while the On* callbacks
 * copy native host, domain and operation structures into CCalneVia calls or into
 * OperationEventArgs raised through CEventSinkManaged.
 */
using System;
using System.Reflection;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Data;
using System.Security;
using System.Threading;
using CalneVia;
internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these static value-type fields at one address for its
    /// whole lifetime, so a pointer taken to one of them stays valid. AppExitFlag starts at 0.
    /// OnAppExit sets it to 1 with Interlocked.Exchange, so only the first exit event after
    /// registration runs its body, and ResetExitFlag puts it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static System.Int32 AppExitFlag;
    /// <summary>
    /// ShutdownState, StartupState, ThreadState and DomainState are b.Progress.State values; each
    /// has a Reset*State method below that writes its default value and leaves the other three
    /// alone.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State ShutdownState;
    [FixedAddressValueType]
    internal static Boolean CallbacksRegistered;
    [FixedAddressValueType]
    internal static b.Progress.State StartupState;
    /// <summary>
    /// OnAppExit does nothing while this is 0. ResetExitCounter writes 0, so after that reset, exit
    /// events are ignored until something sets it nonzero again.
    /// </summary>
    [FixedAddressValueType]
    internal static System.Int32 UnloadRegistered;
    [FixedAddressValueType]
    internal static b.Progress.State ThreadState;
    [FixedAddressValueType]
    internal static b.Progress.State DomainState;
    /// <summary>
    /// Capacity of the app-domain exit list in entries. _initatexit_app_domain sets it to 32, which
    /// matches the 0x80-byte block it allocates at four bytes per entry.
    /// </summary>
    [FixedAddressValueType]
    internal static System.UInt32 __exit_list_size_app_domain;
    /// <summary>
    /// Begin and end of the app-domain exit list. _initatexit_app_domain stores the value returned
    /// by _encode_pointer in both, so they hold encoded values rather than raw addresses, and equal
    /// values mark the list as empty.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// GetThreadData rebuilds a GCHandle from this value only when it is non-null. SetThreadData
    /// sets it to null before handing the new object to mg.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* ThreadDataHandle;
    /// <summary>
    /// Nesting depth for EnsureThreadData: each call adds 1, each ExitLockScope or ExitLockScopeAlt
    /// subtracts 1, and mi runs when it comes back to 0. EnsureThreadData resets it to 0 only when
    /// it has just created a new lock object.
    /// </summary>
    [FixedAddressValueType]
    internal static System.Int32 LockDepth;
    /// <summary>
    /// _getFiberPtrId and __security_init_cookie carry no DllImport. MethodImplOptions.Unmanaged
    /// declares them as implemented in unmanaged code, and PreserveSig keeps the signature exactly
    /// as written, with no HRESULT translation.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe void* _getFiberPtrId();
    /// <summary>
    /// Every DllImport in this class takes its library name from CStrAdapter.s_str and sets
    /// SetLastError, so the runtime saves the native last-error value after each call for
    /// Marshal.GetLastWin32Error. ExactSpelling = false lets the loader also try a charset-suffixed
    /// variant of each entry-point name. Most imports are Cdecl; the other conventions are noted
    /// where they appear.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void _amsg_exit(System.Int32 p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void __security_init_cookie();
    /// <summary>
    /// Declared StdCall, unlike the Cdecl imports around it; _CxxThrowException is the only other
    /// StdCall import.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void Sleep(System.UInt32 p0);
    /// <summary>
    /// StartNativeModule calls this with the message read from the handle slot at report time. The
    /// exception argument is null when the caught object was not a System.Exception.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void ReportFailure(System.String p0, System.Exception p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void ReportMessage(System.String p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void ClearPendingError();
    /// <summary>
    /// OnStartupException passes the startup exception first and the cleanup exception second;
    /// either may be null there.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void ChainException(System.Exception p0, System.Exception p1);
    /// <summary>
    /// OnUnloadRegistrationFailed passes an EventHandler that wraps OnAppExit, so the OnAppExit
    /// signature must keep matching EventHandler.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void RegisterExitHandler(System.EventHandler p0);
    /// <summary>
    /// Called by OnProcessExit only while fa is set, after which fa is cleared.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void _cexit();
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void terminate();
    /// <summary>
    /// ThisCall passes the first argument as the this pointer of a native object.
    /// ReleaseLocaleFacet and the other ThisCall imports (AssignString, DestroyString,
    /// GetStringData, AssignException, DestroyException, AssignCString, GetCharData, ConcatStrings,
    /// GetExceptionMessage and CopyException) all take that object pointer as p0.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe Native.locale.facet* ReleaseLocaleFacet(Native.locale.facet* p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe Native.ac* AssignString(Native.ac* p0, Native.ac* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe void DestroyString(Native.ac* p0);
    /// <summary>
    /// GetLogicErrorText and GetRuntimeErrorText call this on the string object stored at offset 12
    /// inside an error object.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.SByte* GetStringData(Native.ac* p0);
    /// <summary>
    /// AddFacetNode requests 8 bytes here: one 4-byte pointer to the next node and one 4-byte facet
    /// pointer. Nodes are released later through delete.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe void* AllocateMemory(System.UInt32 p0);
    /// <summary>
    /// DestroyFacetNode calls this when bit 1 of its flags is set. AddFacetNode calls it when its
    /// try block did not reach the end.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe void delete(void* p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe void FreeMemory(void* p0);
    /// <summary>
    /// _Fac_tidy_m locks slot 0 around its walk of the facet list and unlocks it in a finally only
    /// if the lock was taken.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void LockSlot(System.Int32 p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void UnlockSlot(System.Int32 p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe Native.exception* AssignException(Native.exception* p0, Native.exception* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe void DestroyException(Native.exception* p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void abort();
    /// <summary>
    /// _initatexit_m and _initatexit_app_domain store the value returned here in their begin and
    /// end fields, not the raw block address.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe void* _encode_pointer(void* p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe void* _decode_pointer(void* p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe void* _encoded_null();
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static System.Int32 __CxxQueryExceptionSize();
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 __CxxDetectRethrow(void* p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe void __CxxUnregisterExceptionObject(void* p0, System.Int32 p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 __CxxExceptionFilter(void* p0, void* p1, System.Int32 p2, void* p3);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 __CxxRegisterExceptionObject(void* p0, void* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe Native.ac* AssignCString(Native.ac* p0, System.SByte* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Char* GetCharData(Native.co* p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe Native.NativeValue* ConcatStrings(Native.NativeValue* p0, Native.NativeValue* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.SByte* GetExceptionMessage(Native.exception* p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static System.Int32 _purecall();
    /// <summary>
    /// From here the helper imports pass text as Char* pointers to UTF-16 characters. Parameters
    /// typed Char** give native code a place to write a string pointer back, and Int32* or Boolean*
    /// parameters likewise give it a place to write a number or flag.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe void helperGetOptionSpecificWarningMessages(System.Int32 p0, System.Char** p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperStopServices(System.Char* p0, System.Char** p1);
    /// <summary>
    /// MarshalAs(UnmanagedType.U1) marshals the bool as one byte, so the native side must use a
    /// single-byte boolean rather than a four-byte BOOL. Every Boolean return and by-value Boolean
    /// parameter in these imports is marked the same way.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern static System.Boolean helperAllClusterNodesSelected();
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe IVPIJobManager* QueryJobManager();
    /// <summary>
    /// Follows the C runtime secure-copy signature: p0 is the destination, p1 its size in
    /// characters, and p2 the null-terminated source.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 wcscpy_s(System.Char* p0, System.UInt32 p1, System.Char* p2);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern static unsafe System.Boolean IsDDISolInstalled(System.Char* p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern static unsafe System.Boolean helperOptionValidForLicense(System.Char* p0, System.Char* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern static unsafe System.Boolean helperIsKeylessConfigured(System.Char* p0, System.Char* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern static unsafe System.Boolean helperIsKeylessEnabled(System.Char* p0, System.Char* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe void helperSetKeylessEnabled(System.Char* p0, System.Char* p1, [MarshalAs(UnmanagedType.U1)] System.Boolean p2);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperRemoveAllLicenseKeys(System.Char* p0, System.Char* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperRemoveLicenseKey(System.Char* p0, System.Char* p1);
    /// <summary>
    /// Takes four input strings and one Char** slot, and returns a one-byte bool.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern static unsafe System.Boolean helperLicenseKeyCanBeRemoved(System.Char* p0, System.Char* p1, System.Char* p2, System.Char* p3, System.Char** p4);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void helperUnRegisterLicenseKeyById();
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperRegisterLicenseKey(System.Char* p0, System.Char* p1, System.Char* p2, System.Char** p3);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe void helperAddEmbeddedPermanentLicenseKey(System.Char* p0, System.Char* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe void helperAddEmbeddedEvalLicenseKey(System.Char* p0, System.Char* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern static unsafe System.Boolean helperIsSFWBasic(System.Char* p0);
    /// <summary>
    /// Takes two input strings, six Char** slots and one Int32* slot, and returns a one-byte bool.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern static unsafe System.Boolean helperGetLicenseKeyDetailInfo(System.Char* p0, System.Char* p1, System.Char** p2, System.Char** p3, System.Char** p4, System.Char** p5, System.Char** p6, System.Char** p7, System.Int32* p8);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperIsLicenseKeyValid(System.Char* p0, System.Char* p1, System.Char* p2, System.Char** p3, [MarshalAs(UnmanagedType.U1)] System.Boolean p4);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperGetInstalledLicenses(System.Char* p0, System.Char* p1, System.Char** p2);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern static unsafe System.Boolean helperIsNodeAlive(System.Char* p0, System.Char* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperSetRebootStatus(System.Char* p0, System.Char* p1, System.Int32 p2);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperRebootNode(System.Char* p0, System.Char* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static System.Int32 helperGetMaxSystemsLimit();
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern static System.Boolean helperIsPreUpgradeTasksRequired();
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern static System.Boolean helperIsRebootRequired();
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperGetVALTARENSourceDir(System.Char** p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperGetVALTARENGuid(System.Char** p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperGetLocalHostLogDir(System.Char** p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperGetProcessDir(System.Char** p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperValidate(System.Char* p0, System.Char* p1, System.Char** p2, System.Int32* p3);
    /// <summary>
    /// helperDiscover, helperDiscoverCachedInfo, helperDiscoverWMI and helperDiscoverRegistry share
    /// one signature: two input strings followed by six Char** slots, with an Int32 result.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperDiscover(System.Char* p0, System.Char* p1, System.Char** p2, System.Char** p3, System.Char** p4, System.Char** p5, System.Char** p6, System.Char** p7);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperDiscoverCachedInfo(System.Char* p0, System.Char* p1, System.Char** p2, System.Char** p3, System.Char** p4, System.Char** p5, System.Char** p6, System.Char** p7);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperDiscoverWMI(System.Char* p0, System.Char* p1, System.Char** p2, System.Char** p3, System.Char** p4, System.Char** p5, System.Char** p6, System.Char** p7);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperDiscoverRegistry(System.Char* p0, System.Char* p1, System.Char** p2, System.Char** p3, System.Char** p4, System.Char** p5, System.Char** p6, System.Char** p7);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperGetSelectedNodes(System.Char** p0, System.Char** p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static System.Int32 helperExecuteOperation();
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperPerformInstallation(System.Char* p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static System.Int32 helperIntializeExecuteOperation();
    /// <summary>
    /// The two Xml summary-report imports take four strings and the two plain summary-report
    /// imports take two; all four return an Int32.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperGenreratePostXmlSummaryReport(System.Char* p0, System.Char* p1, System.Char* p2, System.Char* p3);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperGenreratePreXmlSummaryReport(System.Char* p0, System.Char* p1, System.Char* p2, System.Char* p3);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperGenreratePostSummaryReport(System.Char* p0, System.Char* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperGenreratePreSummaryReport(System.Char* p0, System.Char* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static System.Int32 helperSetRemoteNodesAutoReboot([MarshalAs(UnmanagedType.U1)] System.Boolean p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static System.Int32 helperSetIgnoreOnFailure([MarshalAs(UnmanagedType.U1)] System.Boolean p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static System.Int32 helperSetToReboot([MarshalAs(UnmanagedType.U1)] System.Boolean p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperSetHostInstallPath(System.Char* p0, System.Char* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperRemoveHost(System.Char* p0, System.Char* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperSetHosts(System.Char* p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperAddHost(System.Char* p0, System.Char* p1, [MarshalAs(UnmanagedType.U1)] System.Boolean p2);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperRemoveSolOption(System.Char* p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperAddSolOption(System.Char* p0, System.Char* p1, [MarshalAs(UnmanagedType.U1)] System.Boolean p2);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperRemoveSolution(System.Char* p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperAddSolution(System.Char* p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperRemoveLicKey(System.Char* p0, System.Char* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperAddLicKey(System.Char* p0, System.Char* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static System.Int32 helperSetInstallerLang(System.Int32 p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static System.Int32 helperSetInstallMode(System.Int32 p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static System.Int32 helperPopulateProductInfo();
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static System.Int32 helperInit();
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static System.Int32 helperUnInit();
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperDoSilentInstall(System.Char* p0, System.Char* p1, System.Char* p2, System.Char* p3);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperFreeMem(void* p0);
    /// <summary>
    /// Takes three strings, the _EVENT_TYPE, _STAGE and INSTALL_MODE values, three UInt32 values,
    /// and four pointers (Char**, Boolean*, Int32*, Boolean*) that native code can write through.
    /// The Boolean* parameters are raw pointers to one-byte managed bools, so the U1 marshaling
    /// used for by-value bools does not apply to them.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe void helperUpdateProgressStatus(System.Char* p0, System.Char* p1, System.Char* p2, _EVENT_TYPE p3, _STAGE p4, System.UInt32 p5, System.UInt32 p6, INSTALL_MODE p7, System.UInt32 p8, System.Char** p9, System.Boolean* p10, System.Int32* p11, System.Boolean* p12);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static System.Int32 helperDiscoverDomainsAndNodes();
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 helperDiscoverDomainNodes(System.Char* p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static System.Int32 helperDiscoverDomains();
    /// <summary>
    /// C runtime case-insensitive comparison of two null-terminated wide strings; 0 means they
    /// match.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Int32 wcsicmp(System.Char* p0, System.Char* p1);
    /// <summary>
    /// DereferenceIterator, SetIteratorTarget and AdvanceIterator call this when a binding or range
    /// check fails.
    /// </summary>
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void _invalid_parameter_noinfo();
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe void* AllocateMemoryBlock(System.UInt32 p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe Native.exception* CopyException(Native.exception* p0);
    [DllImport(CStrAdapter.s_str, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe System.Char* wcsstr(System.Char* p0, System.Char* p1);
    /// <summary>
    /// IsDllMainProcessAttach, IsDllMainProcessDetach and ShouldSkipNativeShutdown read the same
    /// __native_dllmain_reason field, comparing it with uint.MaxValue, 1 and 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean IsDllMainNotFired()
    {
        // All bits set (uint.MaxValue) marks a reason that has never been recorded.
        return __native_dllmain_reason == uint.MaxValue;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean IsDllMainProcessAttach()
    {
        return __native_dllmain_reason == 1u;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean IsDllMainProcessDetach()
    {
        return __native_dllmain_reason == 0u;
    }
    /// <summary>
    /// Any value other than uint.MaxValue counts as fired, including 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean IsVcclritFired()
    {
        return __native_vcclrit_reason != uint.MaxValue;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean ShouldSkipNativeShutdown()
    {
        // Native shutdown is skipped when DllMain never recorded a reason (all bits set), when the
        // vcclrit reason has been set, or when the recorded reason is neither process attach (1)
        // nor process detach (0).
        if (__native_dllmain_reason == uint.MaxValue)
            return true;
        if (__native_vcclrit_reason != uint.MaxValue)
            return true;
        // For example, a recorded DllMain reason of 2 with the vcclrit reason still at
        // uint.MaxValue gives true, while 1 or 0 gives false.
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }
    /// <summary>
    /// Always returns 0.
    /// </summary>
    internal unsafe static System.Int32 KeepAliveCookie(void* cookie)
    {
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean ShouldRunStartup()
    {
        // Startup runs when kb holds and ep is clear, or when kc holds, er is clear and the native
        // startup state is still at its default.
        if ((kb() && !ep) || (kc() && (!er && (__native_startup_state == default(__enative_startup_state)))))
            return true;
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean IsInitialized()
    {
        return eq;
    }
    /// <summary>
    /// Writing 0 to UnloadRegistered makes OnAppExit skip its body until the field is set nonzero
    /// again.
    /// </summary>
    internal static void ResetExitCounter()
    {
        UnloadRegistered = 0;
    }
    /// <summary>
    /// Lets the next OnAppExit after a reset pass its Interlocked.Exchange check again, as long as
    /// UnloadRegistered is nonzero.
    /// </summary>
    internal static void ResetExitFlag()
    {
        AppExitFlag = 0;
    }
    internal static void ResetCallbacksRegistered()
    {
        CallbacksRegistered = false;
    }
    /// <summary>
    /// Each Reset*State method writes the default b.Progress.State value to its own field only;
    /// none of them touches the flags or counters.
    /// </summary>
    internal static void ResetThreadState()
    {
        ThreadState = default(b.Progress.State);
    }
    internal static void ResetStartupState()
    {
        StartupState = default(b.Progress.State);
    }
    internal static void ResetDomainState()
    {
        DomainState = default(b.Progress.State);
    }
    internal static void ResetShutdownState()
    {
        ShutdownState = default(b.Progress.State);
    }
    /// <summary>
    /// The language-support pointer is treated as a GcHandleSlot, so its first 32-bit word must
    /// already hold a handle from AllocateGcHandle before this runs.
    /// </summary>
    internal unsafe static void OnAppDomainInitFailed(b.LanguageSupport* languageSupport)
    {
        // The message is stored in the handle before kf runs, so the failure report names
        // default-appdomain initialization.
        SetHandleMessage((GcHandleSlot*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        kf();
    }
    /// <summary>
    /// The registered handler is OnAppExit, whose body still runs only while UnloadRegistered is
    /// nonzero and only for the first exit event.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void OnUnloadRegistrationFailed(b.LanguageSupport* languageSupport)
    {
        // Even when this step fails, OnAppExit is still registered as an exit handler.
        SetHandleMessage((GcHandleSlot*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
        RegisterExitHandler(new EventHandler(OnAppExit));
    }
    /// <summary>
    /// OnStartupException calls this, while OnAppExit calls _app_exit_callback directly, so both
    /// paths run the same callback.
    /// </summary>
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }
    internal unsafe static System.Int32 OnProcessExit(void* cookie)
    {
        _exit_callback();
        // The exit callback runs before the flags are cleared. _cexit runs only when fa is set,
        // and the startup state goes back to its default so that ShouldRunStartup can see a fresh
        // state later.
        ep = false;
        // fa guards the native cleanup. Once _cexit has run and fa is cleared, a second
        // OnProcessExit only runs _exit_callback and clears ep and er again.
        if (fa)
        {
            _cexit();
            __native_startup_state = default(__enative_startup_state);
            fa = false;
        }
        er = false;
        // Always returns 0.
        return 0;
    }
    /// <summary>
    /// The signature matches EventHandler so that OnUnloadRegistrationFailed can register it.
    /// PrePrepareMethod and the ReliabilityContract mark it for preparation ahead of time as part
    /// of constrained execution.
    /// </summary>
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnAppExit(object source, EventArgs arguments)
    {
        // The body runs only if unload registration happened, and Interlocked.Exchange lets just
        // the first caller through, even if several exit events fire at once. Whether this is the
        // last reference is captured before the callback runs, so kw runs only for the caller that
        // took the count to zero.
        if (UnloadRegistered != 0 && Interlocked.Exchange(ref AppExitFlag, 1) == 0)
        {
            // For example, if es is 1 here, the decrement gives 0 and kw runs after the callback;
            // if es is 2, it gives 1 and kw is skipped.
            Boolean lastReference = Interlocked.Decrement(ref es) == 0;
            _app_exit_callback();
            if (lastReference)
                kw();
        }
    }
    /// <summary>
    /// Only the catch blocks of StartNativeModule call this, and only after their increment of es
    /// has happened. innerException is null when the caught object was not a System.Exception.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void OnStartupException(b.LanguageSupport* languageSupport, Exception innerException)
    {
        try
        {
            // This decrement balances the increment in StartNativeModule, so it is only reached
            // when that increment happened. Only the caller that reaches zero runs kw.
            Boolean lastReference = Interlocked.Decrement(ref es) == 0;
            RunAppExitCallback();
            if (lastReference)
                kw();
        }
        catch (Exception exception)
        {
            // Chaining keeps the original startup exception together with any failure raised while
            // cleaning up after it; a non-CLS exception is chained as null.
            ChainException(innerException, exception);
        }
        catch
        {
            ChainException(innerException, null);
        }
    }
    /// <summary>
    /// Runs kt for the given language-support block after storing a default failure message and
    /// incrementing es. Any exception from kt is handled here: es is balanced through
    /// OnStartupException, and ReportFailure then gets the message from the handle slot. The
    /// block's handle must already exist from AllocateGcHandle.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void StartNativeModule(b.LanguageSupport* languageSupport)
    {
        Boolean counted = false;
        // The increment sits in the finally of an empty try, so a thread abort cannot land between
        // the increment and setting counted. The catch blocks then undo the count only when it
        // really happened.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The message is stored before any work starts, so a failure during kt is reported
            // with this text through GetHandleMessage.
            SetHandleMessage((GcHandleSlot*)languageSupport, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref es);
                counted = true;
            }
            // kt receives the same language-support block whose first word holds the message
            // handle.
            kt(languageSupport);
        }
        catch (Exception exception)
        {
            // The count is undone and the exit callback run before the failure is reported, so the
            // reference count is already balanced when ReportFailure runs.
            if (counted)
                OnStartupException(languageSupport, exception);
            // GetHandleMessage reads the slot when the failure is reported, so if a later message
            // has replaced the default one in the slot, that later message is the one reported.
            ReportFailure(GetHandleMessage((GcHandleSlot*)languageSupport), exception);
        }
        catch
        {
            if (counted)
                OnStartupException(languageSupport, null);
            // Objects that are not a System.Exception get the same cleanup and are reported with a
            // null exception.
            ReportFailure(GetHandleMessage((GcHandleSlot*)languageSupport), (Exception)null);
        }
    }
    /// <summary>
    /// The first 32-bit word of the language-support block serves as the handle slot. Call this
    /// before StartNativeModule or any SetHandleMessage on the block, and pair it with
    /// FreeGcHandle.
    /// </summary>
    internal unsafe static b.LanguageSupport* AllocateGcHandle(b.LanguageSupport* languageSupport)
    {
        AllocateHandleSlot((GcHandleSlot*)languageSupport);
        return languageSupport;
    }
    internal unsafe static void FreeGcHandle(b.LanguageSupport* languageSupport)
    {
        FreeHandleSlot((GcHandleSlot*)languageSupport);
    }
    [DebuggerStepThrough]
    internal unsafe static GcHandleSlot* AllocateHandleSlot(GcHandleSlot* slot)
    {
        GCHandle handle;
        IntPtr handlePtr;
        // The handle starts with a null target; SetHandleMessage fills it in later. The slot holds
        // the handle value as a 32-bit integer, and FreeHandleSlot sets the slot back to zero
        // after freeing.
        handle = GCHandle.Alloc(null);
        handlePtr = (IntPtr)handle;
        (*((Int32*)slot)) = (Int32)handlePtr;
        return slot;
    }
    /// <summary>
    /// After the handle is freed the slot is set to zero, so it no longer holds a usable handle and
    /// any stored message is no longer held by it. Another SetHandleMessage or GetHandleMessage on
    /// that slot needs a fresh AllocateHandleSlot first.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void FreeHandleSlot(GcHandleSlot* slot)
    {
        IntPtr handlePtr;
        GCHandle handle;
        handlePtr = new IntPtr(*((Int32*)slot));
        handle = (GCHandle)handlePtr;
        handle.Free();
        (*((Int32*)slot)) = 0;
    }
    /// <summary>
    /// Replaces any earlier message held by the handle. The same slot pointer is returned so the
    /// call can be chained.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static GcHandleSlot* SetHandleMessage(GcHandleSlot* slot, System.String message)
    {
        IntPtr handlePtr;
        GCHandle handle;
        handlePtr = new IntPtr(*((Int32*)slot));
        handle = (GCHandle)handlePtr;
        (handle).Target = message;
        return slot;
    }
    internal unsafe static System.String GetHandleMessage(GcHandleSlot* slot)
    {
        IntPtr handlePtr;
        GCHandle handle;
        handlePtr = new IntPtr(*((Int32*)slot));
        handle = (GCHandle)handlePtr;
        // Returns null if no message was ever stored in the handle.
        return (System.String)(handle).Target;
    }
    [SpecialName]
    internal static unsafe Native._Container_base_aux* ContainerAssign(Native._Container_base_aux* target, Native._Container_base_aux* source)
    {
        return target;
    }
    internal unsafe static System.SByte* GetLogicErrorText(Native.logic_error* error)
    {
        System.SByte* text;
        // The error text is a native string object stored at offset 12 inside the error object.
        text = GetStringData((Native.ac*)((byte*)error + 12));
        return text;
    }
    /// <summary>
    /// Reads the same layout as GetLogicErrorText: the text is the native string object at offset
    /// 12 of the error.
    /// </summary>
    internal unsafe static System.SByte* GetRuntimeErrorText(Native.runtime_error* error)
    {
        System.SByte* text;
        text = GetStringData((Native.ac*)((byte*)error + 12));
        return text;
    }
    /// <summary>
    /// A result of 0 from _atexit_m_appdomain counts as success; any other value ends the process
    /// through abort.
    /// </summary>
    internal unsafe static void _AtModuleExit_m(delegate*<void> pf)
    {
        // If the exit function cannot be registered, the process aborts instead of carrying on
        // without the cleanup.
        if (_atexit_m_appdomain(pf) != 0)
            abort();
    }
    /// <summary>
    /// A facet node is 8 bytes: the next-node pointer at offset 0 and the facet pointer at offset
    /// 4. AddFacetNode writes the same layout directly into memory from AllocateMemory(8u).
    /// </summary>
    internal unsafe static Native._Fac_node* InitFacetNode(Native._Fac_node* node, Native._Fac_node* _Nextarg, Native.locale.facet* _Facptrarg)
    {
        (*((Native._Fac_node**)node)) = _Nextarg;
        (*((Native.locale.facet**)((byte*)node + 4))) = _Facptrarg;
        return node;
    }
    /// <summary>
    /// Empties the facet list headed by gw, destroying and freeing each node under lock slot 0.
    /// AddFacetNode registers this routine through _AtModuleExit_m when it finds the list empty.
    /// Because gw is null afterwards, the next AddFacetNode registers it again.
    /// </summary>
    internal unsafe static void _Fac_tidy_m()
    {
        Native._Fac_node* node;
        System.Int32 slot;
        Boolean locked = false;
        slot = 0;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // The lock is taken inside the finally of an empty try, so locked is true exactly
                // when LockSlot has returned. The outer finally then unlocks only in that case.
                LockSlot(slot);
                locked = true;
            }
            // For example, with three nodes in the list the loop runs three times, calls
            // DestroyFacetNode three times and ends with gw null.
            while (gw != null)
            {
                node = gw;
                // The head is moved on before the node is destroyed, so the list never points at
                // freed memory.
                gw = (*((Native._Fac_node**)gw));
                DestroyFacetNode(node, 1u);
            }
        }
        finally
        {
            if (locked)
                UnlockSlot(slot);
        }
    }
    /// <summary>
    /// lz runs on every node. The returned pointer is the same node, which refers to freed memory
    /// when bit 1 of flags was set.
    /// </summary>
    internal unsafe static void* DestroyFacetNode(Native._Fac_node* node, System.UInt32 flags)
    {
        lz(node);
        // Bit 1 of flags also frees the node's memory; _Fac_tidy_m always passes 1.
        if ((flags & 1u) != 0u)
            delete(node);
        return node;
    }
    internal unsafe static void AddFacetNode(Native.locale.facet* facet)
    {
        Native._Fac_node* node;
        Boolean assigned;
        Native._Fac_node* head;
        // The tidy routine is registered only when the list is empty, that is, on the first add
        // since the last tidy.
        if (gw == null)
            _AtModuleExit_m(&_Fac_tidy_m);
        // The 8-byte node takes the current head as its next pointer at offset 0 and the facet at
        // offset 4, the layout InitFacetNode also writes.
        node = (Native._Fac_node*)AllocateMemory(8u);
        assigned = false;
        try
        {
            if (node != null)
            {
                (*((Native._Fac_node**)node)) = gw;
                (*((Native.locale.facet**)((byte*)node + 4))) = facet;
                head = node;
            }
            else
                head = null;
            assigned = true;
        }
        finally
        {
            // If the block did not reach the end, the allocated node is freed, so it is not
            // leaked.
            if (!assigned)
                delete(node);
        }
        // The new node is pushed onto the front of the list.
        gw = head;
    }
    [SpecialName]
    internal unsafe static Native.NativeRecord* AssignAx(Native.NativeRecord* target, Native.NativeRecord* source)
    {
        return target;
    }
    /// <summary>
    /// Wraps a non-null ThreadDataHandle in a GCHandle and returns that handle boxed as a
    /// ValueType; returns null when no handle is stored.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static System.ValueType GetThreadData()
    {
        IntPtr handlePtr;
        if (ThreadDataHandle != null)
        {
            handlePtr = new IntPtr(ThreadDataHandle);
            return (System.ValueType)GCHandle.FromIntPtr(handlePtr);
        }
        return null;
    }
    [DebuggerStepThrough]
    internal unsafe static void SetThreadData(System.Object value)
    {
        // The stored handle is cleared before mg receives the new value.
        ThreadDataHandle = null;
        mg(value);
    }
    /// <summary>
    /// True when mh returns a non-null object. EnterLock, ExitLock, TryEnterLock and TryExitLock
    /// all use that same object as the monitor.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean HasThreadData()
    {
        return mh() != null;
    }
    [DebuggerStepThrough]
    internal unsafe static void EnsureThreadData()
    {
        Object lockObject;
        // The lock object is created only the first time. After that, only the nesting depth
        // grows, and every EnsureThreadData must be matched by ExitLockScope, which calls mi when
        // the depth returns to zero.
        if (!HasThreadData())
        {
            lockObject = new Object();
            SetThreadData(lockObject);
            LockDepth = 0;
        }
        // For example, the first call creates the lock object and leaves LockDepth at 1, a nested
        // second call makes it 2, and two ExitLockScope calls bring it back to 0, at which point
        // mi runs.
        ++(LockDepth);
    }
    /// <summary>
    /// Must be matched one-for-one with EnsureThreadData; only the call that brings LockDepth to
    /// exactly 0 runs mi.
    /// </summary>
    [DebuggerStepThrough]
    internal static void ExitLockScope()
    {
        --(LockDepth);
        if (LockDepth == 0)
            mi();
    }
    /// <summary>
    /// Unlike TryEnterLock, this does not check HasThreadData first. Monitor.Enter throws
    /// ArgumentNullException if mh returns null.
    /// </summary>
    [DebuggerStepThrough]
    internal static void EnterLock()
    {
        System.Threading.Monitor.Enter(mh());
    }
    /// <summary>
    /// Monitor.Exit throws SynchronizationLockException if the calling thread does not hold the
    /// monitor, so this must follow a matching EnterLock on the same thread.
    /// </summary>
    [DebuggerStepThrough]
    internal static void ExitLock()
    {
        System.Threading.Monitor.Exit(mh());
    }
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean TryEnterLock()
    {
        Boolean entered;
        entered = false;
        // When there is no thread data this does nothing and returns false; callers should exit
        // the lock only if this returned true.
        if (HasThreadData())
        {
            System.Threading.Monitor.Enter(mh());
            entered = true;
        }
        return entered;
    }
    /// <summary>
    /// Checks only that the lock object exists, not that this thread holds it. A true result still
    /// needs a prior entry by the same thread, or Monitor.Exit throws.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean TryExitLock()
    {
        Boolean exited;
        exited = false;
        if (HasThreadData())
        {
            System.Threading.Monitor.Exit(mh());
            exited = true;
        }
        return exited;
    }
    /// <summary>
    /// _initatexit_m and _initatexit_app_domain call this. Each call raises LockDepth by 1, so each
    /// one needs a matching ExitLockScope or ExitLockScopeAlt.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static Boolean EnsureAndCheckThreadData()
    {
        EnsureThreadData();
        return HasThreadData();
    }
    /// <summary>
    /// Same body as ExitLockScope, sharing LockDepth with it, so the two can be mixed freely when
    /// balancing EnsureThreadData calls.
    /// </summary>
    [DebuggerStepThrough]
    internal static void ExitLockScopeAlt()
    {
        --(LockDepth);
        if (LockDepth == 0)
            mi();
    }
    /// <summary>
    /// Returns 1 after setting up il, im and ik, and 0 when the thread-data check fails.
    /// Marshal.AllocHGlobal throws OutOfMemoryException if the 0x80-byte block cannot be allocated.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static System.Int32 _initatexit_m()
    {
        Boolean expected = true;
        System.Int32 result = 0;
        if (EnsureAndCheckThreadData() == expected)
        {
            // 0x80 bytes hold 32 four-byte function pointers, which is why the capacity is set to
            // 32. Begin equal to end marks an empty list, and the pointer is kept in encoded form.
            IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(0x80);
            il = (delegate*<void>*)_encode_pointer(block.ToPointer());
            im = il;
            ik = 32u;
            result = 1;
        }
        return result;
    }
    /// <summary>
    /// Sets up the app-domain exit list the same way _initatexit_m sets up il, im and ik, but
    /// stores into __onexitbegin_app_domain, __onexitend_app_domain and
    /// __exit_list_size_app_domain.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static System.Int32 _initatexit_app_domain()
    {
        Boolean expected = true;
        if (EnsureAndCheckThreadData() == expected)
        {
            IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(0x80);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(block.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        // Always returns 1, even when the thread-data check fails and no list is set up.
        return 1;
    }
    /// <summary>
    /// Returns the handle of the module that defines b.ThisModule; ResolveMethodPointer resolves
    /// tokens against this module.
    /// </summary>
    [DebuggerStepThrough]
    internal static System.ModuleHandle GetModuleHandle()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }
    /// <summary>
    /// ModuleHandle.ResolveMethodHandle throws if the value is not a method token in this module,
    /// so only tokens from this module may be passed.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        IntPtr functionPointer;
        RuntimeMethodHandle methodHandle;
        ModuleHandle module = GetModuleHandle();
        // The function pointer value is treated as a metadata token and resolved against this
        // module to get a callable address.
        methodHandle = (module).ResolveMethodHandle((System.Int32)(void*)methodToken);
        functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
    /// <summary>
    /// Reads the pointer stored in the first word of the container object.
    /// </summary>
    internal unsafe static Native._Container_base_aux* GetContainerBase(Native._Aux_cont* container)
    {
        Native._Container_base_aux* containerBase;
        containerBase = (*((Native._Container_base_aux**)container));
        return containerBase;
    }
    /// <summary>
    /// Writes 0 only to the first word. The element pointer at offset 4 keeps its old value until
    /// SetIteratorTarget or AdvanceIterator writes it.
    /// </summary>
    internal unsafe static Native._Iterator_base_aux* ResetIterator(Native._Iterator_base_aux* iterator)
    {
        (*((Int32*)iterator)) = 0;
        return iterator;
    }
    /// <summary>
    /// Copies the container's first 32-bit word into the iterator, so whether IsIteratorBound
    /// reports the iterator as bound depends on that word being nonzero. For example, a container
    /// whose first word is 0 leaves the iterator unbound even after this call.
    /// </summary>
    internal unsafe static void BindIterator(Native._Iterator_base_aux* iterator, Native._Container_base_aux* _Pcont)
    {
        (*((Int32*)iterator)) = (*((Int32*)_Pcont));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static Boolean IsIteratorBound(Native._Iterator_base_aux* iterator)
    {
        Int32 bound;
        // A nonzero first word means the iterator is bound to a container; ResetIterator writes
        // zero to make it unbound.
        if ((*((Int32*)iterator)) != 0)
            bound = (1);
        else
            bound = (0);
        Boolean result;
        result = (bound != 0);
        return result;
    }
    /// <summary>
    /// Builds a fresh CCalneVia for each message and passes the event to UpdateDataSet. Entry and
    /// exit are logged with 2 as the second LogDebugMsg argument, and a caught exception is logged
    /// with 0 and its full ToString text.
    /// </summary>
    internal static void OnMessage(CalneViaListenerEvent valtarenEvent)
    {
        CCalneVia calneViaEvent = null;
        System.Exception excep;
        DataSet set = null;
        excep = null;
        calneViaEvent = new CCalneVia();
        calneViaEvent.GetLogObject().LogDebugMsg(0, 2, "OnMessage", "Entered");
        calneViaEvent.GetDataRW(ref set);
        try
        {
            // An exception from the update is logged and swallowed, so it never leaves this
            // callback.
            calneViaEvent.UpdateDataSet(valtarenEvent);
        }
        catch (System.Exception excpLocal)
        {
            excep = excpLocal;
            calneViaEvent.GetLogObject().LogDebugMsg(0, 0, "OnMessage", excep.ToString());
        }
        calneViaEvent.GetLogObject().LogDebugMsg(0, 2, "OnMessage", "Exiting");
    }
    /// <summary>
    /// Each of the three pointers is optional, and a null one is skipped. Monitor.Enter runs before
    /// the try, so set must be non-null after GetDataRW; otherwise Monitor.Enter throws
    /// ArgumentNullException and the method exits before any update.
    /// </summary>
    internal unsafe static void OnDiscovery(HostInfo* pHostInfo, HostSolutionInfo* pSolutionInfo, HostOptionInfo* pOptionInfo)
    {
        CCalneVia calneViaEvent = null;
        System.Int32 isKeylessConfigured;
        DataSet set = null;
        calneViaEvent = new CCalneVia();
        calneViaEvent.GetDataRW(ref set);
        // Locking the shared data set serializes discovery callbacks that update it at the same
        // time; the finally always releases the lock.
        Monitor.Enter(set);
        try
        {

            if (pHostInfo != null)
            {
                calneViaEvent.UpdateHostInfo(pHostInfo);

                // License data is refreshed only in silent or license mode, or in advanced mode
                // when the host is already copied and DDI is not present.
                if (((IInstaller.INSTALLER_MODES.SILENT == calneViaEvent.getInstallMode()) ||
                     (IInstaller.INSTALLER_MODES.LICENSE_MODE == calneViaEvent.getInstallMode())) ||
                    ((IInstaller.INSTALLER_MODES.ADVANCED_MODE == calneViaEvent.getInstallMode()) && (pHostInfo->bAlreadyCopied) && (!pHostInfo->bDDIExists)))
                {
                    // Example: in ADVANCED_MODE, a host with bAlreadyCopied true and bDDIExists
                    // false gets its license data refreshed, while the same host with bDDIExists
                    // true does not.
                    calneViaEvent.UpdateLicenseKeyInfo(pHostInfo);
                    // The license type value is reversed from the check: a keyless-configured host
                    // gives 0, while any other host gives 1 and also has keyless turned off first.
                    if (calneViaEvent.isKeylessConfigured(new String(pHostInfo->sHostName), new String(pHostInfo->sDomainName)))
                        isKeylessConfigured = 0;
                    else
                    {
                        isKeylessConfigured = 1;
                        calneViaEvent.setKeylessEnabled(new String(pHostInfo->sHostName), new String(pHostInfo->sDomainName), false);
                    }
                    calneViaEvent.updateLicenseType(new String(pHostInfo->sHostName), new String(pHostInfo->sDomainName), isKeylessConfigured);
                }
            }

            // Solution and option info are applied independently of host info. If an earlier
            // update throws, the empty catch ends the try, so the remaining updates are skipped
            // for this call.
            if (pSolutionInfo != null)
                calneViaEvent.UpdateHostSolutionInfo(pSolutionInfo);

            if (pOptionInfo != null)
                calneViaEvent.UpdateHostOptionInfo(pOptionInfo);
        }
        catch (Exception)
        {
        }
        finally
        {
            Monitor.Exit(set);
        }
    }
    /// <summary>
    /// Each pointer is optional and a null one is skipped. There is no try here, so an exception
    /// from UpdateProdSolutionInfo leaves the option info unapplied and reaches the caller.
    /// </summary>
    internal unsafe static void OnPopulateProdInfo(ProdSolutionInfo* pSolutionInfo, ProdOptionInfo* pOptionInfo)
    {
        CCalneVia calneViaEvent = null;
        calneViaEvent = new CCalneVia();

        if (pSolutionInfo != null)
            calneViaEvent.UpdateProdSolutionInfo(pSolutionInfo);

        if (pOptionInfo != null)
            calneViaEvent.UpdateProdOptionInfo(pOptionInfo);

    }
    /// <summary>
    /// Domain and node updates are independent, and a null pointer skips its update. As in
    /// OnPopulateProdInfo, an exception from the first update stops the second.
    /// </summary>
    internal unsafe static void OnDomainDiscovery(Domain* pDomain, Node* pNode)
    {
        CCalneVia calneViaEvent = null;
        calneViaEvent = new CCalneVia();
        if (pDomain != null)
            calneViaEvent.UpdateDomainInfo(pDomain);

        if (pNode != null)
            calneViaEvent.UpdateNodeInfo(pNode);

    }
    /// <summary>
    /// Discovery start is reported as DISCOVERY_START, and the handler tells the events apart only
    /// by currentOperation. Always returns 0.
    /// </summary>
    internal unsafe static System.Int32 OnDiscoveryStarted(CEventSink* eventSink, COperationResult* pDiscoveryStartedResult)
    {
        CalneVia.OperationEventArgs opArgs = null;
        opArgs = new OperationEventArgs();
        // new String(char*) copies up to the first null character and gives an empty string for a
        // null pointer, so hostname and domain must be null-terminated or null.
        opArgs.hostName = new String(pDiscoveryStartedResult->hostname);
        opArgs.domainName = new String(pDiscoveryStartedResult->domain);
        opArgs.currentOperation = (CalneVialib.COMMANDS.DISCOVERY_START);
        CEventSinkManaged.m_dgOnDisc(opArgs);
        System.Int32 hr = 0;
        return hr;
    }
    /// <summary>
    /// Discovery stop is reported as DISCOVERY_START_CACHED_INFO, the value handlers must check for
    /// this event. Always returns 0.
    /// </summary>
    internal unsafe static System.Int32 OnDiscoveryStopped(CEventSink* eventSink, COperationResult* pDiscoveryStartedResult)
    {
        CalneVia.OperationEventArgs opArgs = null;
        opArgs = new OperationEventArgs();
        opArgs.hostName = new String(pDiscoveryStartedResult->hostname);
        opArgs.domainName = new String(pDiscoveryStartedResult->domain);
        opArgs.currentOperation = (CalneVialib.COMMANDS.DISCOVERY_START_CACHED_INFO);
        CEventSinkManaged.m_dgOnDisc(opArgs);
        System.Int32 hr = 0;
        return hr;
    }
    internal unsafe static System.Int32 OnDiscoveryCompleted(CEventSink* eventSink, COperationResult* pAsynchResult)
    {
        CalneVia.OperationEventArgs opArgs = null;
        String strPostValtarenSols;
        String strPostValtarenCmsComps = null;
        strPostValtarenSols = null;
        opArgs = new OperationEventArgs();
        // Some argument fields are filled from differently named sources: defaultPath comes from
        // installStatusString and discoveryFailureReason from bstrOpMsg. The local
        // strPostValtarenCmsComps is reused, first for postVALTARENSols and then for
        // postVALTARENComps.
        opArgs.osType = new String(pAsynchResult->osType);
        strPostValtarenCmsComps = new String(pAsynchResult->postVALTARENSols);
        // The native list strings are split into the argument arrays through
        // CCalneVia.splitValues.
        CalneVia.CCalneVia.splitValues(strPostValtarenCmsComps, ref opArgs.installedSolutions);
        strPostValtarenCmsComps = new String(pAsynchResult->postVALTARENComps);
        CalneVia.CCalneVia.splitValues(strPostValtarenCmsComps, ref opArgs.installedComponents);
        opArgs.installDir = new String(pAsynchResult->installDir);
        opArgs.defaultPath = new String(pAsynchResult->installStatusString);
        opArgs.discoveryFailureReason = new String(pAsynchResult->bstrOpMsg);
        opArgs.hostName = new String(pAsynchResult->hostname);
        opArgs.domainName = new String(pAsynchResult->domain);
        opArgs.discoveryResult = pAsynchResult->operationResult;
        opArgs.validationFailureReason = new String(pAsynchResult->validationFailureReason);
        opArgs.validationResult = pAsynchResult->validationResult;
        // A completed discovery is reported as DISCOVERY and a failed one (below) as
        // DISCOVERY_CACHED_INFO. Both carry the same fields, so handlers must tell them apart by
        // this value.
        opArgs.currentOperation = (CalneVialib.COMMANDS.DISCOVERY);
        CEventSinkManaged.m_dgOnDisc(opArgs);
        System.Int32 hr = 0;
        return hr;
    }
    /// <summary>
    /// Fills exactly the same fields from the same sources as OnDiscoveryCompleted; only
    /// currentOperation differs.
    /// </summary>
    internal unsafe static System.Int32 OnDiscoveryFailed(CEventSink* eventSink, COperationResult* pAsynchResult)
    {
        CalneVia.OperationEventArgs opArgs = null;
        String strPostValtarenSols;
        String strPostValtarenCmsComps = null;
        strPostValtarenSols = null;
        opArgs = new OperationEventArgs();
        opArgs.osType = new String(pAsynchResult->osType);
        strPostValtarenCmsComps = new String(pAsynchResult->postVALTARENSols);
        CalneVia.CCalneVia.splitValues(strPostValtarenCmsComps, ref opArgs.installedSolutions);
        strPostValtarenCmsComps = new String(pAsynchResult->postVALTARENComps);
        CalneVia.CCalneVia.splitValues(strPostValtarenCmsComps, ref opArgs.installedComponents);
        opArgs.installDir = new String(pAsynchResult->installDir);
        opArgs.defaultPath = new String(pAsynchResult->installStatusString);
        opArgs.discoveryFailureReason = new String(pAsynchResult->bstrOpMsg);
        opArgs.hostName = new String(pAsynchResult->hostname);
        opArgs.domainName = new String(pAsynchResult->domain);
        opArgs.discoveryResult = pAsynchResult->operationResult;
        opArgs.validationFailureReason = new String(pAsynchResult->validationFailureReason);
        opArgs.validationResult = pAsynchResult->validationResult;
        opArgs.currentOperation = (CalneVialib.COMMANDS.DISCOVERY_CACHED_INFO);
        CEventSinkManaged.m_dgOnDisc(opArgs);
        System.Int32 hr = 0;
        return hr;
    }
    internal unsafe static System.Int32 OnOperationAborted(CEventSink* eventSink, COperationResult* pAbortResult)
    {
        CalneVia.OperationEventArgs opArgs = null;
        CalneVia.CCalneVia calneVia = null;
        opArgs = new OperationEventArgs();
        opArgs.hostName = new String(pAbortResult->hostname);
        opArgs.domainName = new String(pAbortResult->domain);
        // Handlers are notified before the host is removed, so they can still find its data during
        // the event.
        CEventSinkManaged.m_dgOnAbort(opArgs);
        calneVia = new CCalneVia();
        // removeHost reads hostName and domainName from opArgs after the handlers have run, so any
        // value a handler writes to those fields is what gets removed.
        calneVia.removeHost(opArgs.hostName, opArgs.domainName);
        System.Int32 hr = 0;
        return hr;
    }
    internal unsafe static System.UInt32 GetVectorCount(Native.cy* vector)
    {
        System.UInt32 count;
        // Element count is (end - begin) / 28, with begin at offset 12 and end at offset 16. For
        // example, a span of 84 bytes gives 3 elements. The 28 must match the element size used in
        // AdvanceIterator.
        count = (System.UInt32)(((*(Int32*)((byte*)vector + 16)) - (*(Int32*)((byte*)vector + 12))) / (28));
        return count;
    }
    /// <summary>
    /// Points the iterator at the vector's begin (offset 12) and binds it to the vector. For an
    /// empty vector, begin equals end: SetIteratorTarget accepts that position, but
    /// DereferenceIterator rejects it.
    /// </summary>
    internal unsafe static Native.db* CopyVectorToIterator(Native.cy* vector, Native.db* iterator)
    {
        SetIteratorPointer(iterator, (*(Native.co**)((byte*)vector + 12)), (Native._Container_base_aux*)(vector));
        Native.db* result = iterator;
        return result;
    }
    /// <summary>
    /// Goes through DereferenceIterator, so the iterator must be bound and below the container's
    /// end.
    /// </summary>
    internal unsafe static Native.co* GetIteratorPointer(Native.db* iterator)
    {
        Native.co* current;
        current = DereferenceIterator((Native.df*)(iterator));
        return current;
    }
    /// <summary>
    /// Passes the same pointer on under a different type, so the binding at offset 0 and the
    /// element pointer at offset 4 are the words SetIteratorTarget writes.
    /// </summary>
    internal unsafe static Native.db* SetIteratorPointer(Native.db* iterator, Native.co* _Ptr, Native._Container_base_aux* _Pvector)
    {
        SetIteratorTarget((Native.df*)(iterator), _Ptr, _Pvector);
        return iterator;
    }
    /// <summary>
    /// Forwards to AdvanceIterator on the same memory, so the offset is counted in 28-byte elements
    /// and range-checked there.
    /// </summary>
    internal unsafe static Native.db* OffsetIterator(Native.db* iterator, System.Int32 _Off)
    {
        AdvanceIterator((Native.df*)(iterator), _Off);
        Native.db* result = iterator;
        return result;
    }
    internal unsafe static Native.co* DereferenceIterator(Native.df* iterator)
    {
        if (!IsIteratorBound((Native._Iterator_base_aux*)(iterator)))
            _invalid_parameter_noinfo();
        // Dereferencing needs a bound iterator and a pointer strictly below the container's end
        // (offset 16). An iterator sitting at end is rejected even though SetIteratorTarget
        // accepts it.
        if (((System.UInt32)(*(Int32*)((byte*)iterator + 4))) >= ((System.UInt32)(*(Int32*)((byte*)mx((Native._Iterator_base_aux*)(iterator)) + 16))))
            _invalid_parameter_noinfo();
        Native.co* current = (*(Native.co**)((byte*)iterator + 4));
        return current;
    }
    internal unsafe static Native.df* SetIteratorTarget(Native.df* iterator, Native.co* _Ptr, Native._Container_base_aux* _Pvector)
    {
        // The binding is cleared first, so the iterator only takes on the new container after the
        // range check has run.
        ResetIteratorBase((Native.dg*)(iterator));
        // The pointer must lie between the vector's begin (offset 12) and end (offset 16), with
        // both ends allowed, so an end iterator is valid here. Anything outside that range, or a
        // null vector, goes to the invalid-parameter handler.
        if ((_Pvector != null) && (((System.UInt32)(*(Int32*)((byte*)_Pvector + 12))) <= ((System.UInt32)_Ptr))
            && (((System.UInt32)_Ptr) <= ((System.UInt32)(*(Int32*)((byte*)_Pvector + 16)))))
        {
        }
        else
            _invalid_parameter_noinfo();
        // The container binding is written to the first word and the element pointer to offset 4;
        // DereferenceIterator and AdvanceIterator read them from the same places.
        BindIterator((Native._Iterator_base_aux*)(iterator), _Pvector);
        (*(Native.co**)((byte*)iterator + 4)) = _Ptr;
        return iterator;
    }
    /// <summary>
    /// A negative _Off moves toward begin; for example, _Off = -1 moves the pointer back 28 bytes
    /// and passes the check only if the result is still at or above begin. The iterator must be
    /// bound first, or the invalid-parameter handler is called.
    /// </summary>
    internal unsafe static Native.df* AdvanceIterator(Native.df* iterator, System.Int32 _Off)
    {
        if (!IsIteratorBound((Native._Iterator_base_aux*)(iterator)))
            _invalid_parameter_noinfo();
        // The offset is counted in 28-byte elements, so _Off = 2 moves the pointer 56 bytes. The
        // new position must stay between begin and end, both included; otherwise the
        // invalid-parameter handler is called.
        if ((((System.UInt32)((*(Int32*)((byte*)iterator + 4)) + (_Off * 28))) <= ((System.UInt32)(*(Int32*)((byte*)mx((Native._Iterator_base_aux*)(iterator)) + 16))))
            && (((System.UInt32)((*(Int32*)((byte*)iterator + 4)) + (_Off * 28))) >= ((System.UInt32)(*(Int32*)((byte*)mx((Native._Iterator_base_aux*)(iterator)) + 12)))))
        {
        }
        else
            _invalid_parameter_noinfo();
        (*(Int32*)((byte*)iterator + 4)) = (*(Int32*)((byte*)iterator + 4)) + (_Off * 28);
        Native.df* result = iterator;
        return result;
    }
    /// <summary>
    /// Together with ResetIteratorAux this passes down to ResetIterator, which zeroes only the
    /// binding word and leaves the element pointer at offset 4 as it was.
    /// </summary>
    internal unsafe static Native.dg* ResetIteratorBase(Native.dg* iterator)
    {
        ResetIteratorAux((Native.dh*)(iterator));
        return iterator;
    }
    internal unsafe static Native.dh* ResetIteratorAux(Native.dh* iterator)
    {
        ResetIterator((Native._Iterator_base_aux*)(iterator));
        return iterator;
    }
}
