using System.Runtime.InteropServices;

namespace HDialogsDataModels
{
    /// <summary>
    /// The thermal model's owned native record: it is read back into the fields, written from them
    /// into another record, and freed.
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

        /// <summary>
        /// Writes every value back into the owned record, which is then copied into the caller's (a
        /// glass table's thermal record, when the glass table is saved); the Ug table's choice code,
        /// not edited here, and the glazing type, which its setter writes at once, are the record's.
        /// </summary>
        public unsafe void ToNative(H_ThermalData* thermalData)
        {
            H_ThermalData* data = _ThermalData;
            data->GlazingLayersAmount = _glazingLayersAmount;
            data->PanelHasFrame = _panelHasFrame;
            data->PsiChoiceIndex = _psiChoiceIndex;
            int i = 0;
            for (; _psiSpacerName != null && i < _psiSpacerName.Length && i < 63; i++)
                data->PsiSpacerName[i] = (sbyte)_psiSpacerName[i];
            data->PsiSpacerName[i] = 0;
            data->GeneralPsi = _generalPsi;
            data->FassadePsi = _fassadePsi;
            data->CustomPsi = _customPsi;
            data->UseCustomPsi = _useCustomPsi;
            data->UserDefinedPsi = _userDefinedPsi;
            data->Ug = _ug;
            data->TL = _tL;
            data->G = _g;
            data->Alpha = _alpha;
            data->UgSelIndex = _ugSelIndex;
            data->SimpleSolarFactor = _SimpleSolarFactor;
            data->Ugh = _Ugh;
            data->Sg1 = _Sg1;
            data->Sg2C = _Sg2C;
            data->Sg2E = _Sg2E;
            Module1.acju(thermalData, data);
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
