/*
 * Keeps a code as a prefix, a separator and a sub-code, optionally backed by a pointer to a native
 * id block that is either allocated here and owned, or borrowed from the caller. While the pointer
 * is set, reading SubCode refreshes the stored sub-code from the native id through H_Export.kot.
 * Storing text through SetFields, Code or SubCode releases the pointer, so from then on the text
 * fields alone hold the code. Code is built from the three fields and cached until a setter clears
 * m_bIsUpToDate, and Dispose frees the native block only when this instance owns it.
 */
#pragma warning disable CS8955


using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Security;



public partial class HN_DbId : IDisposable
{
    /// <summary>
    /// Native id block; DeleteDbId frees it only when m_bIsDbIdOwner is true and otherwise just
    /// forgets it.
    /// </summary>
    unsafe private H_DbId* m_pDbId;
    private string m_sPrefix;
    private string m_sSubCode;
    private string m_sSeparator;
    /// <summary>
    /// Cached result of the Code getter, valid only while m_bIsUpToDate is true.
    /// </summary>
    private string m_code;

    /// <summary>
    /// OnDestroy, OnFinalize, SetFields and the SubCode setter all release through here; the
    /// pointer is cleared in both branches, so a second call finds null and frees nothing.
    /// </summary>
    unsafe void DeleteDbId()
    {
        if(m_pDbId != null && m_bIsDbIdOwner)
        {
            H_Export.delete(m_pDbId, 64L);
            m_pDbId = null;
        }
        else
        {
            m_pDbId = null;
        }
    }

    private bool m_bIsDbIdOwner = false;
    private bool m_bIsUpToDate = false;

    unsafe public HN_DbId(H_DbId* ADbId, CCS_pt_type AType)
    {
        Init(ADbId, AType);
    }

    unsafe public HN_DbId(string ACode)
    {
        m_bIsDbIdOwner = false;
        m_bIsUpToDate = false;

        m_pDbId = null;
        SetFields(ACode);
    }

    unsafe public HN_DbId()
    {
        m_bIsDbIdOwner = false;
        m_bIsUpToDate = false;

        m_pDbId = null;

        m_sPrefix = "";
        m_sSubCode = "";
        m_sSeparator = "/";
    }

    private void OnDestroy()
    {
        DeleteDbId();
    }

    private void OnFinalize()
    {
        DeleteDbId();
    }


    /// <summary>
    /// Copies the text parts of another code but keeps this instance's own native id, so while that
    /// pointer is set the SubCode getter still returns the native text rather than the copied one.
    /// </summary>
    public void Set(HN_DbId ADbId)
    {
        Prefix = ADbId.Prefix;
        m_sSubCode = ADbId.SubCode;
        m_sSeparator = ADbId.m_sSeparator;

        m_bIsUpToDate = false;

        GC.KeepAlive(this);
    }

    unsafe public void Init(H_DbId* ADbId)
    {
        H_DbId* pNewDbId, pKpn0;
        {
            if(m_pDbId != null && m_bIsDbIdOwner)
            {
                H_Export.delete(m_pDbId, 64L);
                m_pDbId = null;
            }
            pNewDbId = H_Export.@new(64L);
            bool constructed = false;
            try
            {
                if(pNewDbId != null)
                {
                    pKpn0 = H_Export.kpn(pNewDbId, ADbId);
                } 
                else {
                    pKpn0 = null;
                }
                constructed = true;
            }
            finally
            {
                if(!constructed)
                {
                    H_Export.delete(pNewDbId, 64L);
                }
            }
            m_pDbId = pKpn0;
        }
        m_bIsDbIdOwner = true;
        m_sPrefix = Prefix;
        m_sSubCode = SubCode;
        m_sSeparator = "/";
        m_bIsUpToDate = false;
    }

    /// <summary>
    /// Borrows ADbId and picks the separator from the object type: "," for jobs and access keys,
    /// none for groups, phases, kit articles, insert points and items, and "/" for every other
    /// type.
    /// </summary>
    unsafe public void Init(H_DbId* ADbId, CCS_pt_type AType)
    {
        if(m_pDbId != null && m_bIsDbIdOwner)
        {
            H_Export.delete(m_pDbId, 64L);
            m_pDbId = null;
        }

        // The pointer is stored as borrowed; m_bIsDbIdOwner is cleared so DeleteDbId never frees
        // a block this instance did not allocate.
        m_pDbId = ADbId;
        m_bIsDbIdOwner = false;
        m_sPrefix = Prefix;
        m_sSubCode = SubCode;
        m_sSeparator = "/";
        switch(AType)
        {
        case CCS_pt_type.CCS_pt_type_Job:
        case CCS_pt_type.CCS_pt_type_AccessKey:
            m_sSeparator = ",";
            break;
        case CCS_pt_type.CCS_pt_type_Group:
        case CCS_pt_type.CCS_pt_type_Phase:
        case CCS_pt_type.CCS_pt_type_KitDef_Articles:
        case CCS_pt_type.CCS_pt_type_InsertPoint:
        case CCS_pt_type.CCS_pt_type_Item:
            m_sSeparator = "";
            break;
        }

        m_bIsUpToDate = false;
    }

    
    [return: MarshalAs(UnmanagedType.U1)]
    /// <summary>The native id of the code; null when the code is held as text only.</summary>
    unsafe public H_DbId* GetDbId()
    {
        return m_pDbId;
    }

    /// <summary>
    /// Returns true only when both prefix and sub-code are empty; reading SubCode may first refresh
    /// the sub-code from the native id.
    /// </summary>
    public bool isInitialized()
    {
        bool isInitialized;
        if(Prefix.Length == 0 && SubCode.Length == 0)
        {
            isInitialized = true;
        }   
        else
        {
            isInitialized = false;
        }
        GC.KeepAlive(this);
        return isInitialized;
    }

    
    /// <summary>
    /// A slash takes precedence over a comma: "A,B/C" gives prefix "A,B" and sub-code "C". With
    /// neither, the whole text becomes the sub-code with an empty prefix and separator, so Code
    /// returns it unchanged. A null argument leaves every field as it was.
    /// </summary>
    public void SetFields(string ACode)
    {
        if(ACode == null)
        {
            GC.KeepAlive(this);
            return;
        }

        int pos = ACode.IndexOf("/");
        m_sSeparator = "";
        m_bIsUpToDate = false;
        if(pos > -1)
        {
            m_sSeparator = "/";
            m_bIsUpToDate = false;
        }
        else
        {
            pos = ACode.IndexOf(",");
            if(pos > -1)
            {
                m_sSeparator = ",";
                m_bIsUpToDate = false;
            }
            else
            {
                Prefix = "";
                m_sSubCode = ACode;
                DeleteDbId();
                return;
            }
        }
        Prefix = ACode.Substring(0, pos);
        // "A/" gives pos 1 and Substring(2, 0), an empty sub-code; "AB/CD" gives prefix "AB" and
        // sub-code "CD".
        int lenPrefix = pos + 1;
        if(lenPrefix <= ACode.Length)
        {
            m_sSubCode = ACode.Substring(lenPrefix, ACode.Length - pos - 1);
        }
        else
        {
            m_sSubCode = "";
        }
        DeleteDbId();
    }

    
    public string Prefix
    {
        set
        {
            m_sPrefix = value;
            m_bIsUpToDate = false;
        }
        get
        {
            return m_sPrefix;
        }
    }

    
    public string Separator
    {
        set
        {
            m_sSeparator = value;
            m_bIsUpToDate = false;
        }
        get
        {
            return m_sSeparator;
        }
    }

    
    unsafe public string SubCode
    {
        get
        {
            if(m_pDbId != null)
            {
                m_sSubCode = new string(H_Export.kot(m_pDbId));
            }
            GC.KeepAlive(this);
            return m_sSubCode;
        }
        set
        {
            // As in SetFields: the text set here is the sub-code, so a native id is released
            // rather than read over it.
            m_sSubCode = value;
            m_bIsUpToDate = false;
            DeleteDbId();
        }
    }

    public string Code
    {
        get
        {
            // Built from the fields directly, not through SubCode, so it holds whatever m_sSubCode
            // last stored; prefix "A", separator "," and sub-code "7" give "A,7".
            if(!m_bIsUpToDate)
            {
                m_code = m_sPrefix;
                
                m_code = m_code + m_sSeparator + m_sSubCode;
                   
                m_bIsUpToDate = true;
            }

            return m_code;
        }
        set
        {
            SetFields(value);
        }
    }

    /// <summary>
    /// Both branches end in DeleteDbId, so the owned block is freed the same way however disposal
    /// is reached.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if(disposing)
        {
            OnDestroy();
        }
        else
        {
            OnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

}
