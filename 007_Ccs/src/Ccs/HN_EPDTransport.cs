using Kernel.dotnet.Translation;
using Kernel.dotnet.Database;
using Kernel.dotnet;
using Kernel.dotnet.Error;
using Kernel.dotnet.MemoryBuffer;
using System;

using System.Windows.Forms;
using System.Security.Cryptography;
using Velranex;

namespace Ccs {
    //------------------------------------------------------------------------
    //HN_EPDTransport
    //------------------------------------------------------------------------
    public partial class HN_EPDTransport : HN_EditedObject {
        //------------------------------------------------------------------------
        //Attributy
        private unsafe HP_EPDTransport* _pEPDTransport;
        
        /// <summary>
        /// Values copied out of the native record; the editing dialog reads and writes these and
        /// not the native memory.
        /// </summary>
        private string _gabiCode;
        private int _type;
        private string _mappedToDbID;

        private string _fuelType;
        private string _fuelCapacity;
        private string _fuelConsumption;

        //------------------------------------------------------------------------
        //Clearing default values
        unsafe private void Init() {
            // The native pointer starts null, so GetHPObject returns null until SetHPObject is
            // called or a record is opened.
            _pEPDTransport = null;
            _type = 0;
            _mappedToDbID = "";
            _gabiCode = "";
            _fuelType = "";
            _fuelConsumption = "";
            _fuelCapacity = "";
        }
        //------------------------------------------------------------------------
        //Clearing pEditedDialog object
        protected override void InitLocalForm() {
            base.InitLocalForm();
        }

        //------------------------------------------------------------------------
        //Constructor
        ///<summary> Iniciates a new instance of HN_EPDTransport object. </summary>
        ///<param name="code"> Identifying code of database object. </param>
        ///<param name="description"> General description of the object. </param>
        ///<param name="manager"> Manager. </param>
        public HN_EPDTransport(string code, string description, HN_Manager manager) : base (
            code,
            null,
            description,
            CCS_pt_type.CCS_EPD_TRANSPORT,
            manager) {
            // If Init throws, hasinstance stays false and the finally block disposes the
            // half-built object before the exception leaves the constructor.
            bool hasinstance = false;
            try {
                Init();
                hasinstance = true;
            }
            finally {
                if(!hasinstance)
                    Dispose();
            }
        }

        //------------------------------------------------------------------------
        //LocalForm
        public override IDlg_WU_ManagedAncestor LocalForm {
            /// <summary>
            /// 	Lokalni dialog daneho objektu
            /// </summary>
            ///	<LocalForm>
            ///		<para> Dialogem rozumime zobrazeni objektu na panelu (leve strane formulare) a manipulaci s timto objektem (editacni </para>
            ///		<para> rezim, nahled, ulozeni, obnoveni, ...) </para>
            ///		<para> Kazdy z objektu ma tato zdedenou vlastnost, do ktere vytvori v pripade potreby instanci dialogu. </para>
            ///	</LocalForm>
            get {
                // The dialog is created lazily and then reused; after the first call, later calls
                // return the same instance.
                if (m_LocalForm == null) {
                    m_LocalForm = new Dlg_WU_EPDTransport(this, m_pManager);
                }
                return m_LocalForm;
            }
        }

        //---------------------------------------------------------------------------------------------
        ///<summary> Otevre objekt z databaze a nacte jeho data. </summary>
        ///<param name="viewMode"> Rezim v jakem se ma Dlg otevrit pro prohlizeni anebo editaci.. </param>
        ///<returns> </returns>
        public override E_DB_ACCESS OpenAndReadObjectForEdit(bool viewMode) {
            E_DB_ACCESS result;

            // View mode opens the record without admin rights (0) and edit mode opens it with them
            // (1); only the nonzero test is passed on.
            byte iAdminMode = (byte)(viewMode ? 0x0 : 0x1);

            result = OpenCCSObjectFromDB(iAdminMode != 0);

            if (result == E_DB_ACCESS.ACCESS_OBJECT_FOUND) {

                // Take data from HP structure to local DL variables
                ReadPropertyFromCCSObject();
                // In edit mode the record stays open and is added to history so it can be saved
                // later; in view mode it is closed as soon as its values are copied.
                if (!viewMode) {
                    AddMfcObjectInHistory();
                } else {
                    CloseCCSObject();
                }

            }

            return result;
        }

        //---------------------------------------------------------------------------------------------
        ///<summary> Iniciuje a zprovozni lokalni dialog pro editaci, zobrazeni objektu. </summary>
        ///<param name="enable"> Do jakeho rezimu se maji </param>
        ///<returns> </returns>
        public override void InitAndEnableLocalForm(bool enable) {
            Dlg_WU_EPDTransport f;
            InitLocalForm();
            // The cast assumes LocalForm always builds a Dlg_WU_EPDTransport, which the getter
            // above guarantees.
            f = (Dlg_WU_EPDTransport)this.LocalForm;

            // Enabled is only set when it changes, but the controls are always set to match.
            if (f.Enabled != enable) {
                f.Enabled = enable;
            }

            f.EnabledDisabledControls(enable);
            // Keeps this object alive until the dialog is set up, since it owns the native pointer
            // the dialog relies on.
            GC.KeepAlive(this);
        }

        //---------------------------------------------------------------------------------------------
        ///<summary> Vraci aktualni datovou strukturu ccsObjektu.. </summary>
        ///<returns> METODA VRACI NEKDY I NULL </returns>
        public override unsafe PermanentData* GetHPObject() {
            // May return null when no record is open, because Init clears the pointer.
            return (PermanentData*)_pEPDTransport;
        }

        //---------------------------------------------------------------------------------------------
        ///<summary> Nastavuje aktualni datovou strukturu ccsObjektu. </summary>
        ///<param name="ccs"> Datova struktura. </param>
        ///<returns> </returns>
        public override unsafe void SetHPObject(PermanentData* ccs) {
            _pEPDTransport = (HP_EPDTransport*)ccs;
        }

        //---------------------------------------------------------------------------------------------
        ///<summary> Po otevreni objektu se zavola tato metoda, ktera jej dal zpracuje (DL objekt). </summary>
        ///<param name="A_Error"> Error. </param>
        ///<returns> </returns>
        unsafe public override bool PostOpenCCSObject(H_Error* A_Error) {
            bool result;
            // Fails without reading anything when no native record is attached, so the local
            // fields keep their old values.
            result = _pEPDTransport != null;
            if (result) {
                // Take data from HP structure to local DL variables
                ReadPropertyFromCCSObject();
            }
            return result;
        }

        //---------------------------------------------------------------------------------------------
        ///<summary> Generuje pamet z dat ccsObjektu. </summary>
        ///<param name="useCompare"> Zda je treba porovnavat. </param>
        ///<returns> </returns>
        public override unsafe H_MemoryBufferWriter* GenerateMemoryBuffer(bool useCompare) {
            return GenerateHPMemoryBuffer(useCompare);
        }

        //---------------------------------------------------------------------------------------------
        ///<summary> Otevira objekt z daty v pameti. </summary>
        ///<param name="A_Error"> Error. </param>
        ///<returns> </returns>
        unsafe public override E_DB_ACCESS OpenCCSObjectFromMemory(H_Error* A_Error) {
            return OpenHPObjectFromMemory(A_Error);
        }

        ///<summary> Iniciuje edit dailogu a otevri objekt v databazi. </summary>
        ///<returns> </returns>
        public override E_DB_ACCESS Edit() {
            E_DB_ACCESS result;
            // OpenCCSObjectFromDB - otevira v databazi. - Result
            result = OpenCCSObjectFromDB(true);
            if (result == E_DB_ACCESS.ACCESS_OBJECT_FOUND) {
                // Take data from HP structure to local DL variables
                ReadPropertyFromCCSObject();
                // Prida dialog
                InitLocalForm();

                // Enable Dlg
                if (m_LocalForm != null) {
                    ((Dlg_WU_EPDTransport)LocalForm).Enabled = true;
                    ((Dlg_WU_EPDTransport)LocalForm).EnabledDisabledControls(true);

                    // The base Edit runs only once the dialog exists and is enabled; when there is
                    // no dialog, the record stays open but the base is skipped.
                    base.Edit();
                }
            }

            return result;
        }

        ///<summary> Zavere objekt v dialogu a zavola Close ancestora.. </summary>
        public override void Close() {
            CloseCCSObject();
            base.Close();
        }

        //---------------------------------------------------------------------------------------------
        ///<summary> otevira objekt v databazi. (Jen pro zobrazeni). </summary>
        ///<returns> </returns>
        public override E_DB_ACCESS  View() {
            E_DB_ACCESS result;
            // OpenCCSObjectFromDB - otevira v databazi. - Result
            result = OpenCCSObjectFromDB(false);  
            if (result == E_DB_ACCESS.ACCESS_OBJECT_FOUND) {
                // Take data from HP structure to local DL variables
                ReadPropertyFromCCSObject(); 
                // Closed before the dialog is built, so a read-only view never holds the database
                // record open.
                CloseCCSObject();
                // Prida dialog
                InitLocalForm();         
                // Disable Dlg
                if (m_LocalForm != null) {
                    ((Dlg_WU_EPDTransport)LocalForm).Enabled = false;
                    ((Dlg_WU_EPDTransport)LocalForm).EnabledDisabledControls(false);
                }
                // Keeps the object alive while the native data is read and the dialog is disabled.
                GC.KeepAlive(this);
                return E_DB_ACCESS.ACCESS_OBJECT_FOUND;
            }
            return result;
        }

        //---------------------------------------------------------------------------------------------
        ///<summary> Nastavuje GaBi kod. </summary>
        ///<param name="A_sGabiCode"> </param>
        public void SetGabiCode(string A_sGabiCode) {
            _gabiCode= A_sGabiCode;
        }

        //---------------------------------------------------------------------------------------------
        ///<summary> Vraci GaBi kod. </summary>
        ///<returns> </returns>
        public string GetGabiCode() {
            return _gabiCode;
        }

        //---------------------------------------------------------------------------------------------
        ///<summary> Nastavuje atribut type </summary>
        ///<param name="type"> Value of type. </param>
        ///<returns> </returns>
        public void SetType(int type) {
            _type= type;
        }

        //---------------------------------------------------------------------------------------------
        ///<summary> Vraci hodnotu atributu typ daneho objektu. </summary>
        ///<returns> </returns>
        public int GetType() {
            // Hides object.GetType(); callers that use this class by its own type get the stored
            // int, not the runtime type.
            return _type;
        }

        // ---------------------------------------------------------------------------------------------
        // ///<summary> Nastavuje atribut fuelType </summary>
        // ///<param name="fuelType"> Value of fuelType. </param>
        public void SetFuelType(string fuelType) {
            _fuelType = fuelType;
        }

        // ---------------------------------------------------------------------------------------------
        // ///<summary> Vraci hodnotu atributu fuelType daneho objektu. </summary>
        public string GetFuelType() {
            return _fuelType;
        }

        // ---------------------------------------------------------------------------------------------
        // ///<summary> Nastavuje atribut fuelCapacity </summary>
        // ///<param name="fuelCapacity"> Value of Capacity. </param>
        public void SetFuelCapacity(string fuelCapacity) {
            // Capacity and consumption are kept as text, so no number format or unit is enforced
            // here.
            _fuelCapacity = fuelCapacity;
        }

        // ---------------------------------------------------------------------------------------------
        // ///<summary> Vraci hodnotu atributu fuelCapacity daneho objektu. </summary>
        public string GetFuelCapacity() {
            return _fuelCapacity;
        }



        // ---------------------------------------------------------------------------------------------
        // ///<summary> Nastavuje atribut fuelConsumption </summary>
        // ///<param name="fuelConsumption"> Value of fuelConsumption. </param>
        public void SetFuelConsumption(string fuelConsumption) {
            _fuelConsumption = fuelConsumption;
        }

        // ---------------------------------------------------------------------------------------------
        // ///<summary> Vraci hodnotu atributu fuelConsumption daneho objektu. </summary>
        public string GetFuelConsumption() {
            return _fuelConsumption;
        }

        public string GetMappedToDbID() {
            return _mappedToDbID;
        }

        public void SetMappedToDbID(string mappedToDbID) {
            _mappedToDbID = mappedToDbID;
        }

    }
}
