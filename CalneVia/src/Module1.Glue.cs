using System;
using System.Runtime.InteropServices;
using CalneVia;

/// <summary>
/// Names the installer core library every import of Module1 binds to: the stand-in built from
/// stubs/native/calneviacore (Mono finds it as libcalneviacore.so beside the assemblies).
/// </summary>
internal static class CStrAdapter
{
    internal const string s_str = "calneviacore";
}

/// <summary>
/// Types of the C++ start-up code Module1 carries; in a managed build they are only layouts.
/// </summary>
internal static class b
{
    internal static class Progress
    {
        internal enum State
        {
            Uninitialized,
            Initializing,
            Initialized
        }
    }

    internal struct LanguageSupport
    {
        internal int m_iHandle;
    }

    internal class ThisModule
    {
    }
}

internal struct GcHandleSlot
{
    internal int m_iHandle;
}

internal struct _EXCEPTION_POINTERS
{
}

internal struct _s__ThrowInfo
{
}

internal enum __enative_startup_state
{
    __uninitialized,
    __initializing,
    __initialized
}

/// <summary>
/// Opaque native objects Module1 handles only through pointers.
/// </summary>
internal static class Native
{
    internal static class locale
    {
        internal struct facet { }
    }
    internal struct ac { }
    internal struct co { }
    internal struct NativeValue { }
    internal struct exception { }
    internal struct logic_error { }
    internal struct runtime_error { }
    internal struct _Container_base_aux { }
    internal struct _Iterator_base_aux { }
    internal struct _Aux_cont { }
    internal struct _Fac_node { }
    internal struct NativeRecord { }
    internal struct cy { }
    internal struct db { }
    internal struct df { }
    internal struct dg { }
    internal struct dh { }
}

internal struct IVPIJobManager
{
}

internal struct CEventSink
{
}

internal enum _EVENT_TYPE
{
    EVENT_NONE
}

internal enum _STAGE
{
    STAGE_NONE
}

internal enum INSTALL_MODE
{
    INSTALL_MODE_NONE
}

/// <summary>
/// The rest of Module1: the state its start-up and shutdown glue keeps. No native start-up runs
/// in this managed build, so the checks answer "not started" and the hooks do nothing.
/// </summary>
internal partial class Module1
{
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;

    internal static bool ep;
    internal static bool er;
    internal static bool eq;
    internal static bool fa;
    internal static int es;
    internal static unsafe Native._Fac_node* gw;
    internal static unsafe delegate*<void>* il;
    internal static unsafe delegate*<void>* im;
    internal static uint ik;

    [ThreadStatic]
    private static object s_objThreadData;

    internal static bool kb()
    {
        return false;
    }

    internal static bool kc()
    {
        return false;
    }

    internal static void kf()
    {
    }

    internal static unsafe void kt(b.LanguageSupport* languageSupport)
    {
        eq = true;
    }

    internal static void kw()
    {
        eq = false;
    }

    internal static unsafe void lz(Native._Fac_node* node)
    {
    }

    internal static void mg(object value)
    {
        s_objThreadData = value;
    }

    internal static object mh()
    {
        return s_objThreadData;
    }

    internal static void mi()
    {
        s_objThreadData = null;
    }

    internal static unsafe Native._Container_base_aux* mx(Native._Iterator_base_aux* iterator)
    {
        return (*((Native._Container_base_aux**)iterator));
    }

    internal static void _app_exit_callback()
    {
    }

    internal static void _exit_callback()
    {
    }

    internal static unsafe int _atexit_m_appdomain(delegate*<void> pf)
    {
        return 0;
    }
}
