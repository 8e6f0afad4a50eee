using System;
using System.Collections;

/// <summary>
/// Never used; the context holder is guarded by a Monitor.
/// </summary>
internal struct CCriticalSection
{
}

internal partial class CContextHolder
{
    public CContextHolder()
    {
        m_htContext = new Hashtable();
    }

    public void AddValue(int hSession, string strValName, object val)
    {
        Hashtable htContext = (Hashtable)m_htContext[hSession];
        if (htContext == null)
        {
            htContext = new Hashtable();
            m_htContext[hSession] = htContext;
        }
        htContext[strValName] = val;
    }
}
