/*
 * Holds an action record through a native pointer and mirrors its description, ids, type and flags
 * in managed fields. Edit, View and OpenAndReadObjectForEdit open the native object from the
 * database and read its properties. The edit paths keep the object open, while the view paths
 * close it again at once. Save writes only after the dialog's input checks pass. Close and managed
 * disposal both release the native object through CloseCCSObject.
 */
using System;
using System.Runtime.ExceptionServices;
using Kernel.dotnet;

	public partial class HN_Action : HN_EditedObject
	{
		/// <summary>
		/// Null whenever no native object is open; CloseCCSObject resets it so later closes do
		/// nothing.
		/// </summary>
		private unsafe HP_Action* m_pHPAction;

		/// <summary>
		/// ordered id according to action.dbid and actioninstance.dbid
		/// </summary>
		private HN_DbId m_dbId;

		/// <summary>
		/// property of the action instance
		/// </summary>
		private string m_description;

		private HN_DbId m_alternativeActionDbId;

		/// <summary>
		/// property of the action
		/// </summary>
		private int m_actionType;

		/// <summary>
		/// property of the action instance
		/// </summary>
		private bool m_isConsidered;

		private bool m_canBeMirror;
		private bool m_canBeIO;


		// ZONE DESIGN //


		protected override void InitLocalForm()
		{
			base.InitLocalForm();
		}


		// ZONE 1 : CONSTRUCTEUR, DESTRUCTUER




		public HN_Action(string aCode, string aDescription, HN_Manager aManager)
			: base(aCode, "", aDescription, CCS_pt_type.HD_PT_ACTION, aManager)
		{
			// If Init throws, complete stays false and the finally block disposes what the base
			// constructor set up, so no half-built object is left holding resources.
			bool complete = false;
			try
			{
				Init();
				complete = true;
			}
			finally
			{
				if (!complete)
					base.Dispose(true);
			}
		}

		public override Ccs.IDlg_WU_ManagedAncestor LocalForm
		{
			get
			{
				// Built lazily; Close disposes and nulls the form, so the next access creates a
				// fresh one.
				if (m_LocalForm == null)
                    m_LocalForm = new Ccs.Dlg_WU_Action(this, m_pManager);
				return m_LocalForm;
			}
		}

		void DisposeManaged()
		{
			CloseCCSObject();
		}

		void DisposeUnmanaged()
		{
		}

		// ZONE 1 : END //


		// ZONE 2 : FORMULAIRE //

		public bool Editing
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Verif les données saisie dans le formulaire avant Save
		/// </summary>
		public override bool CheckValidityOfDialogInputData()
		{
			bool bRetVal = true;

			// With no form yet the check passes by default, so Save still writes.
			Ccs.IDlg_WU_ManagedAncestor pForm = this.m_LocalForm;
			if (pForm != null)
				bRetVal = pForm.CheckValidityOfDialogInputData();

			GC.KeepAlive(this);
			return bRetVal;
		}

		// ZONE 2 : END //


		//	ZONE 3 : MANIPULATION DE L'AFFAIRE ET HD SCENE //

		public override E_DB_ACCESS Edit()
		{
			// Opens with true, the same flag OpenAndReadObjectForEdit passes outside view mode,
			// and unlike View leaves the native object open for a later Save.
			E_DB_ACCESS eReturnCode = this.OpenCCSObjectFromDB(true);
			if (eReturnCode == E_DB_ACCESS.DB_READ_OK)
			{
				this.ReadPropertyFromCCSObject();

				InitLocalForm();
				// Tests the field rather than the property, so no form is created here; base.Edit
				// runs only when a form already exists.
				if (m_LocalForm != null)
				{
					((System.Windows.Forms.UserControl)LocalForm).Enabled = true;
					base.Edit();
				}

			}
			return eReturnCode;
		}

		public override void Save()
		{
			if (CheckValidityOfDialogInputData())
			{
				base.Save();
	
				this.SaveCCSObjectToDB();
			}
		}

		public override void Close()
		{
			this.CloseCCSObject();
			// The native object is released first, then the base close runs, and the form is
			// disposed and cleared last.
			base.Close();
			if (m_LocalForm != null)
			{
				IDisposable disp = m_LocalForm as IDisposable;
				if (disp != null) disp.Dispose(); m_LocalForm = null;
			}
		}

		public override E_DB_ACCESS View()
		{
			E_DB_ACCESS eReturnCode = this.OpenCCSObjectFromDB(false);
			if (eReturnCode == E_DB_ACCESS.DB_READ_OK)
			{
				this.ReadPropertyFromCCSObject();

				(LocalForm as System.Windows.Forms.UserControl).Enabled = false;
				InitLocalForm();
				CloseCCSObject();
				return E_DB_ACCESS.DB_READ_OK;
			}
			return eReturnCode;
		}


		public override E_DB_ACCESS OpenAndReadObjectForEdit(bool viewMode)
		{
			E_DB_ACCESS eReturnVal;
			// For example, viewMode false gives lockSpec 1, so the object is opened with true and
			// added to history; viewMode true opens with false and closes it right after reading.
			byte lockSpec = (byte)(viewMode ? 0 : 1);

			eReturnVal = this.OpenCCSObjectFromDB(lockSpec == 1);

			if (eReturnVal == E_DB_ACCESS.DB_READ_OK)
			{
				this.ReadPropertyFromCCSObject();
				if (!viewMode)
					this.AddMfcObjectInHistory();
				else
				{
					CloseCCSObject();
				}
			}
			return eReturnVal;
		}

		public override void InitAndEnableLocalForm(bool enable)
		{
			InitLocalForm();
			var win = (Ccs.Dlg_WU_Action)LocalForm;
			// Enabled is written only when it changes, but the controls are refreshed on every
			// call.
			if (win.Enabled != enable)
				win.Enabled = enable;

			win.EnabledDisabledControls(enable);
			GC.KeepAlive(this);
		}

		// ZONE 3 : END //


		//	ZONE 5 : Writing, Reading, GenerateMemoryBuffer //


		/// <summary>
		/// Donne le pointeur du paramètre du HD_PT_ActionType.
		/// </summary>
		public override unsafe PermanentData* GetHPObject()
		{
			return (PermanentData*)m_pHPAction;
		}

		/// <summary>
		/// Affecte le pointeur du paramètre du HD_PT_ActionType.
		/// </summary>
		public override unsafe void SetHPObject(PermanentData* ccs)
		{
			m_pHPAction = (HP_Action*)ccs;
		}

		/// <summary>
		/// Indique que Hop utilise l'objet Action original
		/// </summary>
		public override bool MustUseOriginalHPObject()
		{
			return true;
		}



		/// <summary>
		/// Production d'un buffer mémoire suivant le type de stokage sur la base
		/// </summary>

		public override unsafe H_MemoryBufferWriter* GenerateMemoryBuffer(bool useCompare)
		{
			var ret = this.Action_GenerateMemoryBuffer(useCompare);
			return ret;
		}

		public override unsafe E_DB_ACCESS OpenCCSObjectFromMemory(H_Error* A_Error)
		{
			var ret = this.Action_OpenCCSObjectFromMemory(A_Error);
			return ret;
		}


		public unsafe void CloseCCSObject()
		{
			// The null test lets Close, View and Dispose all call this without closing the same
			// object twice.
			if (m_pHPAction != null)
			{
				Module1.kpp((PtObject*)m_pHPAction, m_pLockSpec);
				Module1.kpq((PtObject*)m_pHPAction, 0);
				m_pHPAction = null;
			}

		}

		// ZONE 5 : END //


		//	ZONE 6 : Get/Set             //
		public unsafe void Init()
		{
			m_pHPAction = null;
			m_dbId = new HN_DbId();
			m_description = "";
			m_alternativeActionDbId = new HN_DbId();
			m_actionType = 0;
			// New actions start considered, with every other flag false, type 0 and an empty
			// description.
			m_isConsidered = true;
			m_canBeMirror = false;
			m_canBeIO = false;
		}

		public HN_DbId GetDbId()
		{

			return m_dbId;
		}

		public void SetDbId(HN_DbId hDbId)
		{
			// Copies into the held id via Set, whereas SetAlternativeActionDbId stores the
			// caller's instance itself, so later changes to that argument show through.
			m_dbId.Set(hDbId);
			GC.KeepAlive(this);
		}

		public string GetDescription()
		{

			return m_description;
		}

		public void SetDescription(string value)
		{
			m_description = value;
		}


		public HN_DbId GetAlternativeActionDbId()
		{
			return m_alternativeActionDbId;
		}
		public void SetAlternativeActionDbId(HN_DbId value)
		{
			m_alternativeActionDbId = value;
		}

		public int GetActionType()
		{

			return m_actionType;
		}

		public void SetActionType(int value)
		{
			m_actionType = value;
		}


		public bool GetCanBeMirror()
		{
			return m_canBeMirror;
		}


		public void SetCanBeMirror(bool value)
		{
			m_canBeMirror = value;
		}

		public bool GetCanBeIO()
		{
			return m_canBeIO;
		}


		public void SetCanBeIO(bool value)
		{
			m_canBeIO = value;
		}

		public void SetIsToConsider(bool val)
		{
			m_isConsidered = val;
		}

		public bool GetIsToConsider()
		{
			return m_isConsidered;
		}

		[HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
		{
			// The finally blocks make base disposal run even when closing the native object
			// throws; the finalizer path reaches only the empty DisposeUnmanaged.
			if (disposing)
			{
				try
				{
					DisposeManaged();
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
					DisposeUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		// ZONE 6 : END //
	};
