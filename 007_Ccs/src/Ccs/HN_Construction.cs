using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Xml.Serialization;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;
using Kernel.dotnet;
using Kernel.dotnet.Database;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.SceneGraph;
using Presentation.Winforms.GraphicPanel;
using GlmSharp;
#pragma warning disable CS0169 //Field never used.
#pragma warning disable CS0414 //Field assigned but value never used.
namespace Ccs
{
	public unsafe partial class HN_Construction : HN_EditedObject
	{
		string m_sRemark;
		string m_sEstimateComment;
		string m_sFabricationComment;

		std.da* m_sRemarkMFC;
		std.da* m_sEstimateCommentMFC;
		std.da* m_sFabricationCommentMFC;

		protected HP_Construction* m_pPConstruction;

		protected H_Construction* m_pConstruction;
		protected H_ConstructionCommand* m_pConstructionFramework;
		protected H_ConstructionDefinitionConstructionArticle* m_pConstructionArticle;
		protected H_ConstructionInsertDXF* m_pConstructionInsertDXF;

		protected H_FrameworkHorizontalEditEdge*[] m_pWidthColumn;

		protected H_FrameworkHorizontalEditNode* [] m_pWidthColumnNode1;
		protected H_FrameworkHorizontalEditNode* [] m_pWidthColumnNode2;

		protected H_FrameworkVerticalEditEdge* [] m_pHeightRow;

		protected H_FrameworkVerticalEditNode* [] m_pHeightRowNode1;
		protected H_FrameworkVerticalEditNode* [] m_pHeightRowNode2;

		protected H_ConstructionDefinitionDoubleTypeId* m_pSurface_finish;
		protected H_ConstructionDefinitionPane* m_pGlass;

		protected H_ConstructionCalculation* m_pAddCostsAndHoursCommand;

		protected H_FrameworkHorizontalRowsList* m_pEditRowList;
		protected H_FrameworkVerticalColumnsList* m_pEditColumnList;

		protected bool m_bPartialExecutionDone;

		protected bool m_bNeedToUpdate3DFramework;

		/// <summary>
		/// A new construction of the given kind, with no native construction yet; value is its
		/// sort id (a new job item is made with 0).
		/// </summary>
		protected HN_Construction(int value, CCS_pt_type aTypeObject, HN_Manager aManager)
			: base("", null, "", aTypeObject, aManager, value)
		{
			m_pConstruction = null;
		}

		/// <summary>
		/// The construction that wraps a native one of the kernel (a job item read from its job).
		/// </summary>
		protected HN_Construction(H_Construction* pConstruction, HN_Manager aManager)
			: base(aManager)
		{
			m_pConstruction = pConstruction;
			// The comment strings and the edit grid's arrays exist from the start, as for a new
			// construction (whose derived constructor calls InitData itself).
			InitData();
		}

		/// <summary>
		/// Allocates the three native comment strings and the two-slot edge and node arrays. All
		/// command pointers start as null until the command list is searched.
		/// </summary>
		protected virtual void InitData()
		{

			std.da* estimateComment = (std.da*)Module1.@new(32ul);
			m_sEstimateCommentMFC = (estimateComment != null) ? Module1.gqs(estimateComment) : null;
			std.da* fabricationComment = (std.da*)Module1.@new(32ul);
			m_sFabricationCommentMFC = (fabricationComment != null) ? Module1.gqs(fabricationComment) : null;
			std.da* remark = (std.da*)Module1.@new(32ul);
			m_sRemarkMFC = (remark != null) ? Module1.gqs(remark) : null;

			m_sEstimateComment = "";
			m_sFabricationComment = "";
			m_sRemark = "";

			m_pWidthColumn = new H_FrameworkHorizontalEditEdge* [2];

			m_pWidthColumnNode1 = new H_FrameworkHorizontalEditNode* [2];
			m_pWidthColumnNode2 = new H_FrameworkHorizontalEditNode* [2];

			m_pHeightRow = new H_FrameworkVerticalEditEdge* [2];

			m_pHeightRowNode1 = new H_FrameworkVerticalEditNode* [2];
			m_pHeightRowNode2 = new H_FrameworkVerticalEditNode* [2];

			m_pEditRowList = null;

			m_pEditColumnList = null;

			m_pSurface_finish = null;
			m_pAddCostsAndHoursCommand = null;

			m_pConstructionFramework = null;
			m_pConstructionArticle = null;
			m_bNeedToUpdate3DFramework = false;

		}

		/// <summary>
		/// Drops the managed edge and node arrays, then frees the native data on explicit dispose.
		/// </summary>
		void ManageCriticalErrs()
		{
			m_pWidthColumn = null;

			m_pWidthColumnNode1 = null;
			m_pWidthColumnNode2 = null;

			m_pHeightRow = null;

			m_pHeightRowNode1 = null;
			m_pHeightRowNode2 = null;

			ReleaseNativeData();
		}

		#region HN_EditedObject Member

		/// <summary>
		/// Opens for edit, reads and updates the construction, then enables the form. On a database
		/// failure the form is left untouched and the error code is returned.
		/// </summary>
		public override E_DB_ACCESS Edit()
		{
			const bool bForEdit = true;
			byte cForEdit = (bForEdit == true) ? 1 : 0;

			// Try to Open this Object from database in edit mode, if edition Ok then read the property from new
			// CCSObject. Read also all sub-objects in object buffers

			E_DB_ACCESS e_DB_Access = OpenCCSObjectFromDB(cForEdit != 0);

			if (e_DB_Access == E_DB_ACCESS.E_DB_ACCESS_OK)
			{
				// Read pointed objects from database
				ReadPropertyFromCCSObject();

				// Update pointed objects
				UpdateConstruction();

				// Init Form dialog
				InitLocalForm();

				// Enabled is only assigned when it differs, which avoids a redundant control
				// update.
				if (((UserControl) LocalForm).Enabled != bForEdit) ((UserControl) LocalForm).Enabled = true;
				
				((Ccs.Dlg_WU_Item) LocalForm).EnabledDisabledControls(true);
				base.Edit();

				e_DB_Access = E_DB_ACCESS.E_DB_ACCESS_OK;
			}

			return e_DB_Access;
		}

		public override void Close()
		{
			CloseCCSObject();
			base.Close();
		}

		/// <summary>
		/// In view mode the database object is closed right after reading, so nothing stays locked.
		/// Only edit mode records the object in the history.
		/// </summary>
		public override E_DB_ACCESS OpenAndReadObjectForEdit(bool viewMode)
		{
			E_DB_ACCESS e_DB_Access;

			byte bForEdit = (byte)((viewMode == false) ? 1 : 0);

			e_DB_Access = this.OpenCCSObjectFromDB(bForEdit != 0);

			if (e_DB_Access == E_DB_ACCESS.E_DB_ACCESS_OK)
			{
				// Read pointed objects from database
				this.ReadPropertyFromCCSObject();

				// Update pointed objects
				if (viewMode == false)
				{
					this.UpdateConstruction();
					this.AddMfcObjectInHistory();
				}
				else
				{
					CloseCCSObject();
					this.UpdateConstruction();
				}
			}

			Module1.nep(Module1.neo(), true);
			GC.KeepAlive(this);
			return e_DB_Access;
		}

		public override void InitAndEnableLocalForm(bool enable)
		{
			// Initialize local form
			InitLocalForm();

			Ccs.Dlg_WU_Item itemForm = (Ccs.Dlg_WU_Item) LocalForm;
			if (itemForm.Enabled != enable) itemForm.Enabled = enable;
			
			itemForm.EnabledDisabledControls(enable);
			GC.KeepAlive(this);
		}

		public override PermanentData* GetHPObject()
		{
			// Return pointer to inner permanent construction
			return (PermanentData*)m_pPConstruction;
		}

		public override void SetHPObject(PermanentData* ccs)
		{
			// Set the inner permanent construction's value
			m_pPConstruction = (HP_Construction*)ccs;
		}

		public override H_MemoryBufferWriter* GenerateMemoryBuffer(bool useCompare)
		{
			// Create a buffer and generate it
			return GenerateConstructionMemoryBuffer(useCompare);
		}

		public override E_DB_ACCESS OpenCCSObjectFromMemory(H_Error* A_Error)
		{
			return OpenConstructionFromMemory(A_Error);
		}

		public override bool MustUseOriginalHPObject() { return true; }
		#endregion
		#region HN_EditedObject Member

		/// <summary>
		/// The object is closed before the form is built, so viewing never keeps the database
		/// object open.
		/// </summary>
		public override E_DB_ACCESS View()
		{
			E_DB_ACCESS e_DB_Access;

			// Open create object in view mode
			e_DB_Access = OpenCCSObjectFromDB(false);

			if (e_DB_Access == E_DB_ACCESS.E_DB_ACCESS_OK)
			{
				// Read pointed objects from database
				ReadPropertyFromCCSObject();

				// Closes the object before updating the construction, unlike Edit, so the view
				// does not hold the database object open.
				CloseCCSObject();

				// Update pointed objects
				UpdateConstruction();

				if (((UserControl) LocalForm).Enabled) ((UserControl) LocalForm).Enabled = false;
				
				// Init Form dialog
				InitLocalForm();

				((Ccs.Dlg_WU_Item) LocalForm).CleanObject();

				GC.KeepAlive(this);

				return E_DB_ACCESS.E_DB_ACCESS_OK;
			}

			return e_DB_Access;
		}

		/// <summary>
		/// The article and the DXF drawing are searched only when no framework exists. The other
		/// commands are searched in every case.
		/// </summary>
		public void SearchObjectsInCommandList()
		{
			SearchConstructionFramework();

			// if a standard construction is present, no framework, article or dxf drawing will exist
			if (!ExistsFramework())
			{
				SearchConstructionArticle();
				SearchDxfDrawing();
			}

			SearchDimensions();
			SearchSurfaceFinish();
			SearchGlass();
			SearchAddCostsAndHoursCommand();
		}

		public override void SaveItemToFile()
		{
			SaveConstructionToFile();
		}

		/// <summary>
		/// In replace mode the user must confirm with Yes; any other answer returns false without
		/// loading.
		/// </summary>
		public bool LoadItemFromFile(bool bForReplace)
		{
			// If a replacement mode is activated then we first ask the user if he realy wants
			// to replace the construction of the item
			if (bForReplace == true)
			{
				if (MessageBox.Show(
						Translation.Get(6, "Are you sure to replace the construction of this job item?") + " " + Code + " " +
						Description,
						Translation.Get(7, "Replace construction"),
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Exclamation) != DialogResult.Yes)
				{
					return false;
				}
			}

			// Load the construction
			return LoadConstructionFromFile();
		}
		#endregion
		/// <summary>
		/// Returns false when no native construction is attached.
		/// </summary>
		public  bool ExistsFramework()
		{
			H_Construction* pCurrConstruction = m_pConstruction;
			if (pCurrConstruction != null)
			{
				return Module1.nef(pCurrConstruction);
			}

			return false;
		}

		/// <summary>
		/// Brings the construction up to date in the kernel: the commands it points at are looked
		/// up again and the kernel executes it. Returns false when there is no native construction
		/// or the kernel could not execute it.
		/// </summary>
		public bool UpdateConstruction()
		{
			if (m_pConstruction == null)
				return false;
			SearchObjectsInCommandList();
			m_bNeedToUpdate3DFramework = true;
			bool done = Module1.UpdateConstruction(m_pConstruction);
			GC.KeepAlive(this);
			return done;
		}

		// The commands of the construction that the item dialog shows, each looked up in the
		// kernel's command list of the construction; a command that is not there leaves null.
		void SearchConstructionFramework()
		{
			m_pConstructionFramework = Module1.SearchConstructionFramework(m_pConstruction);
		}

		void SearchConstructionArticle()
		{
			m_pConstructionArticle = Module1.SearchConstructionArticle(m_pConstruction);
		}

		void SearchDxfDrawing()
		{
			m_pConstructionInsertDXF = Module1.SearchConstructionInsertDXF(m_pConstruction);
		}

		/// <summary>
		/// The two width columns and two height rows of the framework's edit grid, with their end
		/// nodes; with no framework the grid stays empty.
		/// </summary>
		void SearchDimensions()
		{
			m_pEditRowList = null;
			m_pEditColumnList = null;
			for (int i = 0; i < 2; i++)
			{
				m_pWidthColumn[i] = null; m_pWidthColumnNode1[i] = null; m_pWidthColumnNode2[i] = null;
				m_pHeightRow[i] = null; m_pHeightRowNode1[i] = null; m_pHeightRowNode2[i] = null;
			}
			if (m_pConstructionFramework == null)
				return;
			m_pEditColumnList = Module1.GetEditColumnList(m_pConstructionFramework);
			m_pEditRowList = Module1.GetEditRowList(m_pConstructionFramework);
			for (int i = 0; i < 2; i++)
			{
				m_pWidthColumn[i] = Module1.GetEditColumn(m_pEditColumnList, i);
				if (m_pWidthColumn[i] != null)
				{
					m_pWidthColumnNode1[i] = Module1.GetStartNode(m_pWidthColumn[i]);
					m_pWidthColumnNode2[i] = Module1.GetEndNode(m_pWidthColumn[i]);
				}
				m_pHeightRow[i] = Module1.GetEditRow(m_pEditRowList, i);
				if (m_pHeightRow[i] != null)
				{
					m_pHeightRowNode1[i] = Module1.GetStartNode(m_pHeightRow[i]);
					m_pHeightRowNode2[i] = Module1.GetEndNode(m_pHeightRow[i]);
				}
			}
		}

		void SearchSurfaceFinish()
		{
			m_pSurface_finish = Module1.SearchConstructionSurfaceFinish(m_pConstruction);
		}

		void SearchGlass()
		{
			m_pGlass = Module1.SearchConstructionGlass(m_pConstruction);
		}

		public void SearchAddCostsAndHoursCommand()
		{
			m_pAddCostsAndHoursCommand = Module1.SearchConstructionCalculation(m_pConstruction);
		}

		/// <summary>The memory image of the permanent construction, made by the kernel.</summary>
		H_MemoryBufferWriter* GenerateConstructionMemoryBuffer(bool useCompare)
		{
			return (H_MemoryBufferWriter*)Module1.GeneratePermanentDataMemoryBuffer((PermanentData*)m_pPConstruction, useCompare);
		}

		/// <summary>
		/// The kernel has opened the permanent construction from its memory image; its properties
		/// are read from it as after any open.
		/// </summary>
		E_DB_ACCESS OpenConstructionFromMemory(H_Error* A_Error)
		{
			return base.OpenCCSObjectFromMemory(A_Error);
		}

		/// <summary>
		/// Writes the construction to a file that the user names; a cancelled dialog writes
		/// nothing.
		/// </summary>
		public override void SaveConstructionToFile()
		{
			if (m_pConstruction == null)
				return;
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = ConstructionFileFilter;
				dialog.FileName = Code;
				if (dialog.ShowDialog() == DialogResult.OK)
					Module1.SaveConstructionToFile(m_pConstruction, dialog.FileName);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Reads the construction from a file that the user picks and updates it; false when the
		/// dialog is cancelled or the kernel cannot read the file.
		/// </summary>
		bool LoadConstructionFromFile()
		{
			if (m_pConstruction == null)
				return false;
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = ConstructionFileFilter;
				if (dialog.ShowDialog() != DialogResult.OK)
					return false;
				if (!Module1.LoadConstructionFromFile(m_pConstruction, dialog.FileName))
					return false;
			}
			UpdateConstruction();
			GC.KeepAlive(this);
			return true;
		}

		const string ConstructionFileFilter = "Construction (*.con)|*.con|All files (*.*)|*.*";

		/// <summary>Frees the three native comment strings that InitData allocated.</summary>
		void ReleaseNativeData()
		{
			if (m_sRemarkMFC != null) operatorIndirect.deleteGlobal(m_sRemarkMFC, 32u);
			if (m_sEstimateCommentMFC != null) operatorIndirect.deleteGlobal(m_sEstimateCommentMFC, 32u);
			if (m_sFabricationCommentMFC != null) operatorIndirect.deleteGlobal(m_sFabricationCommentMFC, 32u);
			m_sRemarkMFC = null;
			m_sEstimateCommentMFC = null;
			m_sFabricationCommentMFC = null;
		}

		/// <summary>
		/// Opens the kernel's construction editor on the given tab (0 framework, 1 commands, 3
		/// drawing generation, 4 machining), modal under the given window (the framework tab of a
		/// construction with a 3D framework is the framework editor); the construction is then
		/// brought up to date.
		/// </summary>
		public void EditConstruction(int iTab, IntPtr parentWindow)
		{
			if (m_pConstruction == null)
				return;
			PushCurrentItemOnItemStack();
			// The framework tab of a construction with a 3D framework is the framework editor.
			if (iTab == 0 && ExistsFramework())
			{
				using (var dlg = new SolraVio.SolraVioDlg(Framework, new Kernel.dotnet.M_Error(), Static3DPropertiesFromJob()))
					dlg.ShowDialog(System.Windows.Forms.Control.FromHandle(parentWindow));
			}
			else
				Module1.EditConstruction(m_pConstruction, iTab, (Kernel.dotnet.HWND__*)(void*)parentWindow);
			PopCurrentItemFromItemStack();
			UpdateConstruction();
			GC.KeepAlive(this);
		}

		/// <summary>The 3D statics properties of the construction's job (none outside a job).</summary>
		protected virtual Framework3D.Static3D.Static3DPropertiesFromJob Static3DPropertiesFromJob()
		{
			return null;
		}

		private Kernel.dotnet.Framework.FrameworkPtr m_framework;

		/// <summary>
		/// The construction's 3D framework, one wrapper for the construction's life, so the types
		/// that its editor puts in its lists are there when it opens again.
		/// </summary>
		public Kernel.dotnet.Framework.FrameworkPtr Framework
		{
			get { return m_framework ?? (m_framework = new Kernel.dotnet.Framework.FrameworkPtr(Module1.Construction_Get3DFramework(m_pConstruction))); }
		}

		public void PushCurrentItemOnItemStack()
		{
			Module1.lld(Module1.llc(), m_pConstruction);
			GC.KeepAlive(this);
		}

		public void PopCurrentItemFromItemStack()
		{
			Module1.lle(Module1.llc());
			GC.KeepAlive(this);
		}

		#region Properties
		/// <summary>
		/// The comment getters pass stored text through ConvertOldRtf, so the value read back may
		/// differ from the value that was set.
		/// </summary>
		public string Remark
		{
			get { return ConvertOldRtf(m_sRemark); }
			set { m_sRemark = value; }
		}

		public string EstimateComment
		{
			get { return ConvertOldRtf(m_sEstimateComment); }
			set { m_sEstimateComment = value; }
		}

		public string FabricationComment
		{
			get { return ConvertOldRtf(m_sFabricationComment); }
			set { m_sFabricationComment = value; }
		}

		// The native comment strings that the item form's text editors write into.
		public std.da* RemarkMFC
		{
			get { return m_sRemarkMFC; }
		}

		public std.da* EstimateCommentMFC
		{
			get { return m_sEstimateCommentMFC; }
		}

		public std.da* FabricationCommentMFC
		{
			get { return m_sFabricationCommentMFC; }
		}

		public H_ConstructionCommand* ConstructionFramework
		{
			get { return m_pConstructionFramework; }
			set { m_pConstructionFramework = value; }
		}

		public H_ConstructionDefinitionConstructionArticle* ConstrConstructionArticle
		{
			get { return m_pConstructionArticle; }
			set { m_pConstructionArticle = value; }
		}

		public H_ConstructionInsertDXF* ConstructionInsertDXF
		{
			get { return m_pConstructionInsertDXF; }
			set { m_pConstructionInsertDXF = value; }
		}

		public H_ConstructionCalculation* AddCostsAndHoursCommand
		{
			get { return m_pAddCostsAndHoursCommand; }
			set { m_pAddCostsAndHoursCommand = value; }
		}

		public H_ConstructionDefinitionDoubleTypeId* SurfaceFinish
		{
			get { return m_pSurface_finish; }
			set { m_pSurface_finish = value; }
		}

		public H_ConstructionDefinitionPane* Glass
		{
			get { return m_pGlass; }
			set { m_pGlass = value; }
		}

		public H_ConstructionArticle* ConstructionArticle
		{
			get
			{
				if (m_pConstructionArticle != null)
				{
					return Module1.nfu(m_pConstructionArticle);
				}
				return null;
			}
		}

		public override IDlg_WU_ManagedAncestor LocalForm
		{
			get
			{
				if (m_LocalForm == null)
				{
					m_LocalForm = new Ccs.Dlg_WU_Item(this, m_pManager);
				}

				return m_LocalForm;
			}
		}
		public H_Construction* Construction
		{
			get { return m_pConstruction; }
		}

		/// <summary>
		/// Reading returns 1 whenever an article is linked, whatever byte is stored. Writing is
		/// ignored when no construction is attached.
		/// </summary>
		public byte IsFastAccess
		{
			set
			{
				H_Construction* pCurrConstruction = m_pConstruction;
				if (pCurrConstruction != null)
				{
					*Module1.nft(pCurrConstruction) = value;
				}
				GC.KeepAlive(this);
			}
			get
			{
				if (m_pConstructionArticle != null)
				{
					return 1;
				}
				H_Construction* pCurrConstruction = m_pConstruction;
				if (pCurrConstruction != null)
				{
					byte value = *Module1.nft(pCurrConstruction);
					GC.KeepAlive(this);
					return value;
				}

				return 0;
			}
		}

		public bool PartialExecutionDone
		{
			get { return m_bPartialExecutionDone; }
			set { m_bPartialExecutionDone = value; }
		}

		#endregion

		/// <summary>
		/// The disposing path clears the arrays and then frees the native data. The finalizer path
		/// only frees the native data. The base class is always disposed in the finally block.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ManageCriticalErrs();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			try
			{
				ReleaseNativeData();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
#pragma warning restore CS0414 //Field assigned but value never used.
#pragma warning restore CS0169 //Field never used.
