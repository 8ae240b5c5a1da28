using System.Runtime.InteropServices;

namespace HDialogsDataModels
{
    /// <summary>
    /// The thermal model's owned native record: it is read back into the fields and freed.
    /// </summary>
    public partial class HN_ThermalDataModel
    {
        public unsafe HN_ThermalDataModel(H_ThermalData* thermalData)
        {
            _ThermalData = (H_ThermalData*)Marshal.AllocHGlobal(sizeof(H_ThermalData));
            *_ThermalData = *thermalData;
            UpdateValues();
        }

        /// <summary>
        /// Re-reads every value from the owned record into the fields without raising PropertyChanged.
        /// </summary>
        private unsafe void UpdateValues()
        {
            H_ThermalData* data = _ThermalData;
            _glazingLayersAmount = data->GlazingLayersAmount;
            _panelHasFrame = data->PanelHasFrame;
            _psiChoiceIndex = data->PsiChoiceIndex;
            _psiSpacerName = new string(data->PsiSpacerName);
            _generalPsi = data->GeneralPsi;
            _fassadePsi = data->FassadePsi;
            _customPsi = data->CustomPsi;
            _useCustomPsi = data->UseCustomPsi;
            _userDefinedPsi = data->UserDefinedPsi;
            _ug = data->Ug;
            _tL = data->TL;
            _g = data->G;
            _alpha = data->Alpha;
            _fixedGlazingType = (byte)data->FixedGlazingType;
            _ugSelIndex = data->UgSelIndex;
            _ugTableChoiceCode = new string(data->UgTableChoiceCode.GetText());
            _SimpleSolarFactor = data->SimpleSolarFactor;
            _Ugh = data->Ugh;
            _Sg1 = data->Sg1;
            _Sg2C = data->Sg2C;
            _Sg2E = data->Sg2E;
        }

        /// <summary>Frees the owned record once.</summary>
        private unsafe void aflq()
        {
            if (_ThermalData == null)
                return;
            Marshal.FreeHGlobal((System.IntPtr)_ThermalData);
            _ThermalData = null;
        }
    }
}
