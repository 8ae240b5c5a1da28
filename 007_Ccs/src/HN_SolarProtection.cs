/*
 * Ties a solar protection record, held through an unmanaged HP_SolarProtection pointer, to its
 * Dlg_WU_SolarProtection editing control. Edit, View and OpenAndReadObjectForEdit open the record
 * from the database and read its properties. They then either keep it open for an edit session or
 * close it at once for viewing. Save writes it back only after the dialog input passes validation.
 * The pointer starts null, is stored and returned through SetHPObject and GetHPObject, and is
 * reset to null by CloseCCSObject and by disposal.
 */
using System;
using System.Runtime.InteropServices;
using AI;
using AI.stdext;
using boost;
using kernel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Ccs;

public partial class HN_SolarProtection : HN_EditedObject
{
    /// <summary>
    /// While this is null, the native accessors below return null pointers instead of calling into
    /// Module1.
    /// </summary>
    private unsafe HP_SolarProtection* m_DatabaseObject;

    protected override void InitLocalForm()
    {
        base.InitLocalForm();
    }

    public unsafe HN_SolarProtection(string aCode, string aDescription, HN_Manager aManager)
        : base(aCode, "", aDescription, CCS_pt_type.SolarProtection, aManager)
    {
        m_DatabaseObject = null;
    }

    private unsafe void ReleaseDatabaseObject()
    {
        HP_SolarProtection* databaseObject = m_DatabaseObject;
        if (databaseObject != (HP_SolarProtection*)0L)
        {
            Module1.kpq((PtObject*)databaseObject, 0L);
            m_DatabaseObject = null;
        }
    }

    private void ReleaseNativeResources()
    {
    }

    public unsafe H_SolarProtection* NativeSolarProtection
    {
        get
        {
            HP_SolarProtection* databaseObject = m_DatabaseObject;
            if (databaseObject != (HP_SolarProtection*)0L)
            {
                return Module1.mio(databaseObject);
            }
            GC.KeepAlive(this);
            return (H_SolarProtection*)0L;
        }
    }

    public unsafe H_SolarProtection_ThermalData* ThermalData
    {
        get
        {
            HP_SolarProtection* databaseObject = m_DatabaseObject;
            if (databaseObject != (HP_SolarProtection*)0L)
            {
                return Module1.mim(databaseObject);
            }
            GC.KeepAlive(this);
            return (H_SolarProtection_ThermalData*)0L;
        }
    }


    public override IDlg_WU_ManagedAncestor LocalForm
    {
        get
        {
            // Created on first access and reused until Close disposes it and clears the field.
            if (m_LocalForm == null)
            {
                m_LocalForm = new Dlg_WU_SolarProtection(this, m_pManager);
            }
            return m_LocalForm;
        }
    }

    public bool Editing
    {
        [return: MarshalAs(UnmanagedType.I1)]
        get
        {
            return true;
        }
    }

    public override void Close()
    {
        CloseCCSObject();
        base.Close();
        if (m_LocalForm != null)
        {
            (m_LocalForm as IDisposable)?.Dispose();
            m_LocalForm = null;
        }
    }

    public override E_DB_ACCESS Edit()
    {
        // Opens with an edit session; the form is set up and enabled only when the open returns
        // Ok, and any other result is passed back as it is.
        E_DB_ACCESS result = OpenCCSObjectFromDB(true);
        if (result == E_DB_ACCESS.Ok)
        {
            ReadPropertyFromCCSObject();
            InitLocalForm();
            if (m_LocalForm != null)
            {
                ((UserControl)LocalForm).Enabled = true;
            }
        }
        GC.KeepAlive(this);
        return result;
    }

    public override E_DB_ACCESS OpenAndReadObjectForEdit([MarshalAs(UnmanagedType.I1)] bool viewMode)
    {
        // With viewMode true the record is opened without an edit session and closed right after
        // reading; an edit session stays open and is added to the history.
        bool editSession = !viewMode;
        E_DB_ACCESS result = OpenCCSObjectFromDB(editSession);
        if (result == E_DB_ACCESS.Ok)
        {
            ReadPropertyFromCCSObject();
            if (editSession)
            {
                AddMfcObjectInHistory();
            }
            else
            {
                CloseCCSObject();
            }
        }
        return result;
    }

    public override void InitAndEnableLocalForm([MarshalAs(UnmanagedType.I1)] bool enable)
    {
        InitLocalForm();
        Dlg_WU_SolarProtection dlg_WU_SolarProtection = (Dlg_WU_SolarProtection)(object)LocalForm;
        // Enabled is assigned only when it differs, but EnabledDisabledControls always runs so the
        // inner controls follow enable.
        if (dlg_WU_SolarProtection.Enabled != enable)
        {
            dlg_WU_SolarProtection.Enabled = enable;
        }
        dlg_WU_SolarProtection.EnabledDisabledControls(enable);
        GC.KeepAlive(this);
    }

    public override unsafe PermanentData* GetHPObject()
    {
        return (PermanentData*)(void*)m_DatabaseObject;
    }

    public override unsafe void SetHPObject(PermanentData* ccs)
    {
        m_DatabaseObject = (HP_SolarProtection*)(void*)ccs;
    }

    public override unsafe H_MemoryBufferWriter* GenerateMemoryBuffer([MarshalAs(UnmanagedType.I1)] bool useCompare)
    {
        return GenerateTypedMemoryBuffer(useCompare);
    }

    public override unsafe E_DB_ACCESS OpenCCSObjectFromMemory(H_Error* A_Error)
    {
        return OpenTypedCCSObjectFromMemory(A_Error);
    }

    [return: MarshalAs(UnmanagedType.I1)]
    public override bool MustUseOriginalHPObject()
    {
        return true;
    }

    public override void Save()
    {
        // Nothing is written when validation fails; otherwise base.Save runs before the record is
        // saved to the database.
        if (CheckValidityOfDialogInputData())
        {
            base.Save();
            SaveCCSObjectToDB();
        }
    }

    public override E_DB_ACCESS View()
    {
        // The record stays open only long enough to fill the form, which is left disabled, and is
        // closed before Ok is returned.
        E_DB_ACCESS result = OpenCCSObjectFromDB(false);
        if (result == E_DB_ACCESS.Ok)
        {
            ReadPropertyFromCCSObject();
            (LocalForm as UserControl).Enabled = false;
            InitLocalForm();
            CloseCCSObject();
            return E_DB_ACCESS.Ok;
        }
        return result;
    }

    public unsafe void CloseCCSObject()
    {
        HP_SolarProtection* databaseObject = m_DatabaseObject;
        if (databaseObject != (HP_SolarProtection*)0L)
        {
            // Module1.kpp gets the lock spec before Module1.kpq is called; ReleaseDatabaseObject
            // makes only the kpq call.
            Module1.kpp((PtObject*)databaseObject, m_pLockSpec);
            Module1.kpq((PtObject*)m_DatabaseObject, 0L);
            m_DatabaseObject = null;
        }
    }

    protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                // With disposing true the record pointer is released, with false
                // ReleaseNativeResources runs instead, and each branch ends in base.Dispose inside
                // a finally.
                ReleaseDatabaseObject();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            try
            {
                ReleaseNativeResources();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
