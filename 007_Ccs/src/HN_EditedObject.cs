/*
 * Base record for a permanent-data item that is edited through a Windows Forms control. It holds
 * an identity code and a parent code, a description, a record kind, display values (geometry,
 * price, colour, sort order) and a flags word. An edit session runs Edit or View, then
 * InitLocalForm fills the attached form, then Exit: with save it runs SaveChildObject, Save, Close
 * and DeleteChildList, and without save it runs Close, DeleteChildObject and DeleteChildList. Many
 * lifecycle hooks here do nothing or return success, and the virtual ones can be overridden per
 * record kind. Dispose(true) detaches and disposes the tree nodes, the form, the codes and the
 * translation, then resets the flags and the lock spec.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ccs;


/// !! CLASSE DE BASE POUR TOUS LES OBJETS PERMANENT DATA  !!
public partial class HN_EditedObject : IDisposable
{
    /// <summary>
    /// Manager that ReadOnly consults for access mode. It stays null after the manager-less
    /// constructors.
    /// </summary>
    protected HN_Manager m_pManager;
    protected bool m_bDeleted;
    /// <summary>
    /// Identity code behind Code, Prefix, SubCode and Separator. Every constructor creates it, so
    /// those properties can read it directly.
    /// </summary>
    protected HN_DbId m_rIdCode;
    protected HN_DbId m_rParentIdCode;
    protected string m_sDescription;
    /// <summary>
    /// Record kind. It decides ReadOnly, the icon index and the SortId fallback, and together with
    /// Code it is what Contains compares.
    /// </summary>
    protected CCS_pt_type fTypeObject;
    /// <summary>
    /// Translation table that the Translation property creates on first use and DisposeBegin
    /// disposes.
    /// </summary>
    protected HN_Translation rih;
    protected bool m_bDoNotAskToDelete;
    protected bool m_sColorAndDataSetInRow;
    protected double m_sIx;
    protected double m_sIy;
    protected double m_sWx;
    protected double m_sWy;
    protected string m_sPrice;
    protected FILTER_LIST_ITEM_TYPE enumType;
    protected H_EdgeTypePrecalculatedDataStatics pETPD;
    protected H_EStaticsStates eItemState;
    protected Color m_sColor;
    protected int m_iColorSortOrder;
    /// <summary>
    /// Backing field of Responsible.
    /// </summary>
    protected string rii;
    protected string m_supplierArticle;
    protected ushort m_typeArticle;
    protected bool m_bIsChecked;
    /// <summary>
    /// A value of zero or less means unset; for formula records the SortId getter then derives it
    /// from SubCode.
    /// </summary>
    protected int m_SortId;
    protected bool m_bIsSelected;
    /// <summary>
    /// HasImage reads and writes entry 4 of this word, and HasDrawing reads and writes entry 2.
    /// </summary>
    protected H_Flags32 m_Flags;
    /// <summary>
    /// Set only by InitLocalForm, to read-only or new-item.
    /// </summary>
    protected FORM_STATE formState;
    protected PtLockSpec m_pLockSpec;
    /// <summary>
    /// Attached edit form. The LocalForm setter keeps only the first one, so it must be cleared
    /// before another can be attached.
    /// </summary>
    protected IDlg_WU_ManagedAncestor m_LocalForm;

    /// CONSTRUCTEUR ET DESTRUCTEUR

    /// A record whose constructor names no manager or code yet: the record types that fill them
    /// themselves (order articles, specific articles, edited infills, ...) start from it.
    protected HN_EditedObject() : this(null)
    {
    }  // HN_EditedObject  constructor

    /// <summary>
    /// Builds an empty record of undefined kind for the given manager; the codes are created
    /// without a value and the description is empty.
    /// </summary>
    public HN_EditedObject(HN_Manager apManager)
    {
        fTypeObject = CCS_pt_type.PT_UNDEFINED;
        m_rIdCode = new HN_DbId();
        m_rParentIdCode = new HN_DbId();
        m_sDescription = "";

        m_pManager = apManager;
        InitData();
        m_SortId = 0;
        m_sColorAndDataSetInRow = false;
        m_supplierArticle = "";
        m_typeArticle = 0;
        m_bIsChecked = false;
        m_Flags = new H_Flags32(0);
        // GC.KeepAlive(this), used throughout the class, keeps this instance reachable up to that
        // point of the call.
        GC.KeepAlive(this);

    }  // HN_EditedObject  constructor

    /// <summary>
    /// Builds the codes from the given strings; the kind stays undefined until TypeObject is set.
    /// </summary>
    public HN_EditedObject(string aCode, string aParentCode, string aDescription, HN_Manager aManager)
    {
        fTypeObject = CCS_pt_type.PT_UNDEFINED;
        m_sDescription = aDescription;
        
        m_rIdCode = new HN_DbId(aCode);
        m_rParentIdCode = new HN_DbId( aParentCode );

        m_pManager = aManager;
        InitData();
        m_SortId = 0;
        m_sColorAndDataSetInRow = false;
        m_supplierArticle = "";
        m_typeArticle = 0;
        m_bIsChecked = false;
        m_Flags = new H_Flags32(0);
        GC.KeepAlive(this);

    }  // HN_EditedObject  constructor
   
    /// <summary>
    /// Sets the kind but not the manager, so m_pManager stays null.
    /// </summary>
    protected HN_EditedObject(string aCode, string aParentCode, string aDescription, CCS_pt_type aTypeObject)
    {
        fTypeObject = aTypeObject;
        m_sDescription = aDescription;

        m_rIdCode = new HN_DbId(aCode);
        m_rParentIdCode = new HN_DbId(aParentCode);
        InitData();
        m_SortId = 0;
        m_sColorAndDataSetInRow = false;
        m_supplierArticle = "";
        m_typeArticle = 0;
        m_bIsChecked = false;
    }  // HN_EditedObject  constructor

    /// <summary>
    /// A positive SortId given here keeps the SortId getter from deriving the value from SubCode.
    /// </summary>
    protected HN_EditedObject(string aCode, string aParentCode, string aDescription,
                              CCS_pt_type aTypeObject, HN_Manager aManager, int SortId)
    {
        fTypeObject = aTypeObject;
        m_sDescription = aDescription;

        m_rIdCode = new HN_DbId(aCode);
        m_rParentIdCode = new HN_DbId(aParentCode);

        m_pManager = aManager;
        m_SortId = SortId;
        InitData();
        m_sColorAndDataSetInRow = false;
        m_supplierArticle = "";
        m_typeArticle = 0;
        m_bIsChecked = false;
    }  // HN_EditedObject  constructor

    protected HN_EditedObject(string aCode, string aParentCode, string aDescription, 
                              CCS_pt_type aTypeObject, HN_Manager aManager)
    {
        fTypeObject = aTypeObject;
        m_sDescription = aDescription;

        m_rIdCode = new HN_DbId(aCode);
        m_rParentIdCode = new HN_DbId(aParentCode);

        m_pManager = aManager;
        InitData();
        m_SortId = 0;
        m_sColorAndDataSetInRow = false;
        m_supplierArticle = "";
        m_typeArticle = 0;
        m_bIsChecked = false;
    }  // HN_EditedObject  constructor

    /// <summary>
    /// Tree nodes that display this record. InsertedInTreeView is true while the list is non-empty,
    /// and DisposeBegin empties it.
    /// </summary>
    protected List<HN_TreeNode> m_lTreeNodes = new List<HN_TreeNode>();

    /// <summary>
    /// The base always reports true, so Modified is true unless a derived kind overrides this.
    /// </summary>
    protected virtual bool isModified()
    {
        return true;
    } // isModified

    /// <summary>
    /// Resets form, translation, lock spec, geometry, price, state and colour (white). Every
    /// constructor calls it before setting the remaining fields.
    /// </summary>
    protected void InitData()
    {
        m_LocalForm = null;
        rih = null;
        m_bDoNotAskToDelete = false;
        m_pLockSpec = new PtLockSpec();
        m_sIx = 0d;
        m_sIy = 0d;
        m_sWx = 0d;
        m_sWy = 0d;
        m_sPrice = "";
        enumType = 0;
        pETPD = null;
        eItemState = H_EStaticsStates.UNDEFINED;
        m_sColorAndDataSetInRow = false;
        rii = "";
        m_sColor = Color.FromArgb(255, 255, 255);
        GC.KeepAlive(this);
    } // InitData

    // DESTRUCTEUR
    #region IDisposable Members

    protected virtual void Dispose(bool disposing)
    {
        // A true argument runs the full release, which ends in DisposeEnd itself. A false argument
        // only resets the flags and the lock spec and touches no other object.
        if (disposing)
        {
            DisposeBegin();
        }
        else
        {
            DisposeEnd();
        }

    } // Dispose(bool disposing)

    public void Dispose()
    {
        this.Dispose(true);
        // Cleanup is complete after Dispose(true), so finalization is suppressed.
        GC.SuppressFinalize(this);
        GC.KeepAlive( this );
    } // Dispose()

    #endregion

    private void DisposeBegin()
    {
        HN_TreeNode item;

        if (m_lTreeNodes.Count > 0)
        {
            // Takes the last node each pass. The loop ends only when the list is empty, so it
            // relies on Remove taking the node out of m_lTreeNodes.
            do
            {
                item = m_lTreeNodes[m_lTreeNodes.Count - 1];

                item.Remove();

                if (item != null)
                    item.Dispose();

            } while (m_lTreeNodes.Count > 0);
        }

        IDisposable disposable;

        // The form is disposed only if it implements IDisposable. It is then dropped so that the
        // LocalForm setter will accept a new one.
        if (m_LocalForm != null)
        {
            disposable = m_LocalForm as IDisposable;
            if (disposable != null)
                disposable.Dispose();

            m_LocalForm = null;
        }

        HN_DbId code = m_rIdCode;
        if (code != null)
            code.Dispose();

        HN_DbId parentCode = m_rParentIdCode;
        if (parentCode != null)
            parentCode.Dispose();

        HN_Translation translation = rih;
        if (translation != null)
        {
            disposable = translation;
            if (disposable != null)
                disposable.Dispose();

            rih = null;
        }

        // Runs last, after all owned objects are released.
        DisposeEnd();
    } // DisposeBegin()

    private void DisposeEnd()
    {
        // The flags and the lock spec are native values held in the object itself: disposing
        // resets them.
        m_Flags = default;
        m_pLockSpec = default;
    } // DisposeEnd()

    /// METHODES
    public HN_DbId IdCodeP()
    {
        return m_rIdCode;
    }    //  IdCode

    public HN_DbId ParentIdCodeP()
    {
        return m_rParentIdCode;
    }   //  ParentIdCode

    public HN_Translation Translation
    {
        get
        {
            // Created on first use with a fixed table key; later calls reuse it.
            if (rih == null)
                rih = new HN_Translation("HN_EDTOBJ");
            return rih;
        }
    }    //  Translation

    public virtual void SaveBackupState(MelneRen.PermanentDataTabControl.BackupState state)
    { 
        /// virtual
    } // SaveBackupState

    public virtual void SaveConstructionToFile()
    {
        /// virtual
    }   //  SaveConstructionToFile
   
    public virtual bool LockDataInDatabase()
    {
        /// virtual
        return true;
    }   /// LockDataInDatabase

    public virtual E_DB_ACCESS Edit()
    {
        // Records the object in history before touching the form. The form must implement
        // IDlg_WU_ManagedAncestorEdit, or the cast below throws.
        AddMfcObjectInHistory();

        if (LocalForm != null)
        {
            ((IDlg_WU_ManagedAncestorEdit)LocalForm).EnabledDisabledControls(false);

            IDlg_WU_SaveControlsConfiguration saveControls = LocalForm as IDlg_WU_SaveControlsConfiguration;
            if (saveControls != null)
            {
                // Restores the saved control layout after the controls are disabled. The method
                // always reports read-write access.
                saveControls.LoadControlsConfiguration();
            }
        }
        GC.KeepAlive( this );
        return E_DB_ACCESS.DB_AC_READ_WRITE;
    }    //  Edit

    public virtual bool ShrinkBeforeSave()
    {
        // Forces a full collection and waits for pending finalizers. It always returns true.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.KeepAlive( this );
        return true;
    }   //  ShrinkBeforeSave

    public virtual void Edited()
    {
    }    //  Edited

    public virtual void ReleaseForm()
    {
        /// virtual
    } // ReleaseForm

    public virtual bool ReadPropertyFromCCSObject()
    {
        /// virtual
        return true;
    }  // ReadPropertyFromCCSObject

    public virtual bool WritePropertyToCCSObject()
    {
        /// virtual
        return true;
    } // WritePropertyToCCSObject
    
    protected virtual void InitLocalForm()
    {
        // The form state below compares ReadOnly() with true: read-only records get FORM_READ_ONLY
        // and all others get FORM_NEW_ITEM.
        bool bMachineFic = true;
        UserControl us = LocalForm as UserControl;
        // Only a form that is a UserControl is filled from the object and gets a form state.
        if (us != null)
        {
            ((IDlg_WU_ManagedAncestorEdit)LocalForm).InitControlsFromObject();

            if (ReadOnly() == bMachineFic)
                formState = FORM_STATE.FORM_READ_ONLY;
            else
                formState = FORM_STATE.FORM_NEW_ITEM;
        }

        // The layout configuration loads for any form that supports it, whether or not it is a
        // UserControl.
        IDlg_WU_SaveControlsConfiguration saveControls = LocalForm as IDlg_WU_SaveControlsConfiguration;
        if (saveControls != null)
        {
            saveControls.LoadControlsConfiguration();
        }

        GC.KeepAlive( this );
    }   //  InitLocalForm

    public virtual bool ReadOnly()
    {
        //  On a le droit de faire des modif dans la base local seulement

        switch (fTypeObject)
        {
            // The root and all listed directory kinds fall through to the same result: never
            // read-only.
            case CCS_pt_type.PT_ROOT_DIRECTORY:

            case CCS_pt_type.PT_DIRECTORY:
            case CCS_pt_type.PT_TXTDIRECTORY:
            case CCS_pt_type.PT_JOBLIB_DIRECTORY:
            case CCS_pt_type.PT_JOB_DIRECTORY:
            case CCS_pt_type.PT_IMGDIRECTORY:
            case CCS_pt_type.PT_DWGDIRECTORY:
            case CCS_pt_type.PT_USER_DIRECTORY:
            case CCS_pt_type.PT_SYSTEM_DIRECTORY:

            case CCS_pt_type.PT_HTMLDIRECTORY:
                return false;
        };

        // Only kinds with a non-empty prefix separator can be read-only.
        if ( HN_PermanentDataListItem.PermanentDataItemList.PrefixSeparatorByID(fTypeObject) != "" )
        {
            // A SYS code is read-only when IsAccessImplemMode returns 0. This test comes first, so
            // it applies whatever ContainsDirectXpress returns.
            if (Code.StartsWith("SYS") && m_pManager.IsAccessImplemMode() == 0)
                return true;

            if (m_pManager.ContainsDirectXpress() != 0)
            {
                // With ContainsDirectXpress non-zero, only K codes stay editable. Example: "K12"
                // gives false and "A12" gives true.
                bool isLocalCode = (!Code.StartsWith("K"));
                GC.KeepAlive(this);
                return (isLocalCode);
            }
        }

        return false;
    } // ReadOnly

    public virtual E_DB_ACCESS View()
    {
        /// virtual
        InitLocalForm();
        return E_DB_ACCESS.DB_AC_READ_WRITE;
    } // View

    public virtual string NodeText()
    {
        // Pads the code to 15 characters, left aligned. Example: code "AB" with description
        // "Door\nLeft" gives "AB" plus 13 spaces, then "-  Door".
        string sReturn = string.Format( "{0, -15}-  {1}", Code, ShortNodeText() );
        GC.KeepAlive(this);
        return sReturn;

    } // NodeText

    public virtual string ShortNodeText()
    {
        /// premiere ligne de Description

        string sDesc = Description;
        // Cuts at the first line feed, and Trim then drops a trailing carriage return. An empty
        // description gives "".
        int indexOfNewLine = sDesc.IndexOf("\n");
        if (indexOfNewLine > -1)
            sDesc = sDesc.Substring(0, indexOfNewLine);

        string text = sDesc.Trim();
        GC.KeepAlive( this );

        return text;
        
    }  // ShortNodeText

    public virtual bool Delete()
    {
        /// virtual
        if (DoNotAskToDelete == true)
        {
            return DeleteDatabase();
        }

        if (AskToDelete() == DialogResult.Yes)
        {
            return DeleteDatabase();
        }

        return false;
    } // Delete

    public virtual int RemoveObjectDependenciesLinks()
    {
        return 1;
    } // RemoveObjectDependenciesLinks

    public virtual DialogResult AskToDelete()
    {
        DialogResult iReturn = DialogResult.No;

        // The message joins the numbered translated texts with the code and description.
        iReturn = MessageBox.Show(Translation.Get(2, "Are you sure to delete this element from database") +   " "
                                                      + Code 
                                                      + " "
                                                      + Description,
                                     Translation.Get(3, "Delete element from database"),
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

        GC.KeepAlive( this );
        return iReturn;
    }   //  AskToDelete

    public virtual void Save()
    {
        /// virtual
        if (m_LocalForm != null)
        {
            ((IDlg_WU_ManagedAncestorEdit)LocalForm).SaveControlsToObjects();
        }

        WritePropertyToCCSObject();
    } // Save

    public virtual void SaveChildObject(bool bUpdateListe)
    {
        /// virtual
    }    //  SaveChildObject

    public virtual void DeleteChildObject()
    {
        /// virtual
    }    //  DeleteChildObject

    public virtual void DeleteChildList()
    {
        /// virtual
    }    //  DeleteChildList

    public virtual void InitControls()
    {
        if (LocalForm != null)
        {
            ((IDlg_WU_ManagedAncestorEdit)LocalForm).InitControlsFromObject();
        }
        GC.KeepAlive( this );
    }  // InitControls

    public virtual void Close()
    {
        /// virtual
        if (m_LocalForm != null)
        {
            // The cast throws if the attached form is not a UserControl. Layout is suspended while
            // its configuration is saved.
            UserControl uc = (UserControl)m_LocalForm;
            uc.SuspendLayout();

            IDlg_WU_SaveControlsConfiguration saveControls = LocalForm as IDlg_WU_SaveControlsConfiguration;
            if (saveControls != null)
            {
                saveControls.SaveControlsConfiguration();
            }

            uc.ResumeLayout();
        }
        GC.KeepAlive( this );
    } // Close

    public virtual E_EDIT_VALID Exit(bool save)
    {
        // Saving stores child objects before the record itself, closes the form, then clears the
        // child list. Leaving without saving closes and then discards the child objects and the
        // list.
        if (save)
        {
            SaveChildObject(true);
            Save();
            Close();
            DeleteChildList();
            return E_EDIT_VALID.EDIT_VALID_SAVE;
        }
        else
        {
            Close();
            DeleteChildObject();
            DeleteChildList();
            return E_EDIT_VALID.EDIT_VALID_EXIT;
        }
    }    //  Exit

    public string ConvertOldRtf(string AString)
    {
        string sTicket = "";
        string sReturn = "";
        // Removes the first "\#" together with the single character after it, then the first "\>".
        // A "\>" alone is left as it is. Example: "a\#1b\>c" becomes "ab\>c", then "abc".
        int iLoc = AString.IndexOf("\\#");
        if (iLoc > -1)
        {
            sTicket = AString.Substring(0, iLoc);
            // "\#" must be followed by at least one character, or Substring throws.
            sTicket = sTicket + AString.Substring(iLoc + 3);

            iLoc = sTicket.IndexOf("\\>");
            if (iLoc > -1)
            {
                sReturn = sTicket.Substring(0, iLoc);
                sReturn = sReturn + sTicket.Substring(iLoc + 2);
            }
            else
                sReturn = sTicket;
        }
        else
        {
            sReturn = AString;
        }

        GC.KeepAlive( this );
        return sReturn;


    }   //  ConvertOldRtf

    public virtual void LoadJobFromFile()
    {
        /// virtual
    }    //  LoadJobFromFile

    public virtual void SaveJobToFile()
    {
        /// virtual
    }    //  SaveJobToFile

    public virtual void SaveItemToFile()
    {
        /// virtual
    }   //  SaveItemToFile

    public void DeleteObjectContent()
    {
        // Only shows the stop message and changes no state.
        MessageBox.Show(Translation.Get(16, "The permanent data is unknow in database.") + " " + Code + " " + Description + "\n " + Translation.Get(17, "The current database browser will be completely refreshed."),
                        Translation.Get(15, "Database problem access"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
        GC.KeepAlive( this );
    }   //  DeleteObjectContent

    public virtual E_DB_ACCESS LockDB(int mode, HN_PtObjectList locked)
    {
        HN_PtObject pDBObject;
        E_DB_ACCESS status;
        // Opens a lock object for this code and kind. On read-write access the locked list takes
        // ownership of it; on any other status it is disposed here.
        pDBObject = new HN_PtObject(Code, fTypeObject);
        status = pDBObject.Lock(mode);
        if (status == E_DB_ACCESS.DB_AC_READ_WRITE)
            locked.push_back(pDBObject);
        else if (pDBObject != null)
            pDBObject.Dispose();
        GC.KeepAlive( this );
        return status;

    }    //  LockDB

    public virtual E_DB_ACCESS LockDBGroup(int mode, HN_PtObjectList locked)
    {
        /// virtual
        return E_DB_ACCESS.DB_AC_READ_WRITE;
    }    //  LockDBGroup

    public virtual unsafe PermanentData* GetHPObject()
    {
        // The base has no native record.
        return null;
    }   //  GetHPObject

    public virtual bool MustUseOriginalHPObject()
    {
        return false;
    }// MustUseOriginalHPObject

    public virtual void InitAndEnableLocalForm(bool enable)
    {
    }    //  InitAndEnableLocalForm

    public virtual unsafe E_DB_ACCESS OpenCCSObjectFromDB(bool lockWrite, H_Error A_Error)
    {
        // The kernel's record of the code and kind; a record it does not hold yet keeps its object.
        PermanentData* stored = Module1.ptObject_OpenWithLock(Code, fTypeObject, lockWrite ? 1 : 0, null);
        if (stored != null)
            SetHPObject(stored);
        return E_DB_ACCESS.DB_AC_READ_WRITE;
    }   //  OpenCCSObjectFromDB

    public void SaveCCSObjectToDB()
    {
        SaveCCSObjectToDB(true);
    }    //  SaveCCSObjectToDB

    public virtual bool Contains(string aCode, CCS_pt_type aType, bool recursive)
    {
        // The base compares code and kind only, and ignores recursive.
        return ((aCode == Code) && (aType == fTypeObject));
    } // Contains

    public virtual bool Contains(HN_EditedObject @object, bool recursive)
    {
        return Contains(@object);
    } // Contains

    public virtual bool Contains(HN_EditedObject @object)
    {
        // A null argument throws when its Code is read.
        return  (   (@object.Code == Code) 
                 && (@object.fTypeObject == fTypeObject)    );
    } // Contains

    public virtual void Refresh()
    {
    } //  Refresh

    public virtual bool CheckValidityOfDialogInputData()
    {
        return true;
    } //  CheckValidityOfDialogInputData

    public FORM_STATE GetFormState()
    {
        return formState;
    } // GetFormState

    public bool IsBrandData()
    {
        // True unless the code starts with 'K'. Example: "K100" gives false, and "" gives true.
        bool isBrand = (Code.Length != 0 && Code[0] == 'K') ? false : true;
        GC.KeepAlive( this );
        return isBrand;
    }   //  IsBrandData

    public virtual int GetImageIndex()
    {
        CCS_pt_type pt_type = this.fTypeObject;

        // Icon comes from the kind's entry in the permanent-data item list.
        int imageIndex = HN_PermanentDataListItem.PermanentDataItemList.IconByID(pt_type);
        GC.KeepAlive( this );
        return imageIndex;
    } // GetImageIndex()

    public virtual int GetImageIndexWithLockCheck()
    {
        CCS_pt_type pt_type = this.fTypeObject;

        // The base returns the same icon as GetImageIndex.
        int imageIndex = HN_PermanentDataListItem.PermanentDataItemList.IconByID(pt_type);
        GC.KeepAlive( this );
        return imageIndex;
    }  //  GetImageIndexWithLockCheck

    public int SortId
    {
        get
        {
            // For formula records with no positive SortId, the value is parsed from SubCode and
            // cached. Example: SubCode "12" gives 12. A non-numeric SubCode throws, and a result
            // of 0 is parsed again on the next read.
            if (m_SortId <= 0 && fTypeObject == CCS_pt_type.PT_FORMULAS)
                m_SortId = Convert.ToInt32(SubCode);
            GC.KeepAlive( this );
            return m_SortId;
        }
        set
        {
            m_SortId = value;
        }
    }    //  SortId

    public HN_Manager Manager
    {
        get
        {
            return m_pManager;
        }
        set
        {
            m_pManager = value;
        }
    }    //  Manager

    public bool DoNotAskToDelete
    {
        get
        {
            return m_bDoNotAskToDelete;
        }
        set
        {
            m_bDoNotAskToDelete = value;
        }
    }    //  DoNotAskToDelete

    public virtual string Code
    {
        get
        {
            String ret = m_rIdCode.Code;
            GC.KeepAlive(this);
            return ret;
        }
        set
        {
            // Writes through to the identity code object.
            m_rIdCode.Code = value;
            GC.KeepAlive(this);
        }
    }   //  Code

    public virtual string Prefix
    {
        get
        {
            String ret = m_rIdCode.Prefix;
            GC.KeepAlive(this);
            return ret;
        }
        set
        {
            m_rIdCode.Prefix = value;
            GC.KeepAlive(this);
        }
    }   //  Prefix

    public virtual string SubCode
    {
        get
        {
            string ret = m_rIdCode.SubCode;
            GC.KeepAlive(this);
            return ret;
        }
        set
        {
            m_rIdCode.SubCode = value;
            GC.KeepAlive(this);
        }
    }   //  SubCode

    public string Separator
    {
        get
        {
            string ret = m_rIdCode.Separator;
            GC.KeepAlive(this);
            return ret;
        }
        set
        {
            m_rIdCode.Separator = value;
            GC.KeepAlive(this);
        }
    }   //  Separator

    public virtual string Description
    {
        get
        {
            return m_sDescription;
        }
        set
        {
            // Stores the trimmed text, so a null value throws.
            m_sDescription = value.Trim();
            GC.KeepAlive( this );
        }
    }    //  Description

    public bool ColorAndDataSetInRow
    {
        get
        {
            return m_sColorAndDataSetInRow;
        }
        set
        {
            m_sColorAndDataSetInRow = value;
        }
    } // ColorAndDataSetInRow

    public virtual Color Color
    {
        get
        {
            return m_sColor;
        }
        set
        {
            m_sColor = value;
        }
    }   //  Color

    public virtual int ColorSortOrder
    {
        get
        {
            return m_iColorSortOrder;
        }
        set
        {
            m_iColorSortOrder = value;
        }
    } // ColorSortOrder

    public virtual double Ix
    {
        get
        {
            return m_sIx;
        }
        set
        {
            m_sIx = value;
        }
    }    //  Ix

    public virtual double Iy
    {
        get
        {
            return m_sIy;
        }
        set
        {
            m_sIy = value;
        }
    }    //  Iy

    public virtual double Wx
    {
        get
        {
            return m_sWx;
        }
        set
        {
            m_sWx = value;
        }
    }    //  Wx

    public virtual double Wy
    {
        get
        {
            return m_sWy;
        }
        set
        {
            m_sWy = value;
        }
    }    //  Wy

    public virtual string Price
    {
        get
        {
            return m_sPrice;
        }
        set
        {
            m_sPrice = value;
        }
    }   //  Price

    public virtual FILTER_LIST_ITEM_TYPE NumType
    {
        get
        {
            return enumType;
        }
        set
        {
            enumType = value;
        }
    }    //  NumType

    public virtual H_EdgeTypePrecalculatedDataStatics ETPD
    {
        get
        {
            return pETPD;
        }
        set
        {
            pETPD = value;
        }
    }    //  ETPD

    public virtual H_EStaticsStates ItemState
    {
       get
       {
            return eItemState;
       }
       set
       {
            eItemState = value;
       }
    }    //  ItemState

    public virtual IDlg_WU_ManagedAncestor LocalForm
    {
        set
        {
            // Only the first form is kept. A later form is disposed, if disposable, and not
            // attached. Setting null while a form is attached changes nothing.
            if (m_LocalForm == null)
            {
                m_LocalForm = value;
            }
            else if (value is IDisposable)
            {
                ((IDisposable)value).Dispose();
            }

            GC.KeepAlive( this );
        }
        get
        {
            return m_LocalForm;
        }
    }    //  LocalForm

    public bool Deleted
    {
        get
        {
            return m_bDeleted;
        }
        set
        {
            m_bDeleted = value;
        }
    }    //  Deleted

    public bool Modified
    {
        get
        {
            return isModified();
        }
    }    //  Modified

    public bool InsertedInTreeView
    {
        get
        {
            bool ret = (m_lTreeNodes.Count > 0);
            GC.KeepAlive(this);
            return ret;
        }
    }    //  InsertedInTreeView

    public CCS_pt_type TypeObject
    {
        get
        {
            return fTypeObject;
        }
        set
        {
            fTypeObject = value;
        }
    }    //  TypeObject

    public List<HN_TreeNode> TreeNodeList
    {
        get
        {
            return m_lTreeNodes;
        }
    }    //  TreeNodeList

    public string Responsible
    {
        get
        {
            return rii;
        }
        set
        {
            rii = value;
        }
    }    //  Responsible

    public bool IsSelected
    {
        get
        {
            return m_bIsSelected;
        }
        set
        {
            m_bIsSelected = value;
        }
    }    //  IsSelected

    public bool HasImage
    {
        get
        {
            // True only when the flag entry reads exactly 1.
            bool bMask = ( 1 == m_Flags.Get(4) );
            GC.KeepAlive(this);
            return bMask;
        }
        set
        {
            // Stores true as 1 and false as 0.
            m_Flags.Put(4, ((value) ? 1 : 0));
            GC.KeepAlive(this);
        }
    }    //  HasImage

    public bool HasDrawing
    {
        get
        {
            bool ret = ( 1 == m_Flags.Get(2) );
            GC.KeepAlive(this);
            return ret;
        }
        set
        {
            m_Flags.Put(2, ((value) ? 1 : 0));
            GC.KeepAlive(this);
        }
    }    //  HasDrawing

    public virtual string SupplierArticle
    {
        get
        {
            return m_supplierArticle;
        }
        set
        {
            // Stores the trimmed text, so a null value throws.
            m_supplierArticle = value.Trim();
            GC.KeepAlive( this );
        }
    }    //  SupplierArticle

    public ushort TypeArticle
    {
        get
        {
            return m_typeArticle;
        }
        set
        {
            m_typeArticle = value;
        }
    } //  TypeArticle

    public bool IsChecked
    {
        get
        {
            return m_bIsChecked;
        }
        set
        {
            m_bIsChecked = value;
        }
    }  //  IsChecked

}  // class HN_EditedObject
