namespace HDialogsDataModels
{
    public partial class HN_GlassExtraInfoModel
    {
        /// <summary>
        /// Reads the owned native record into the model, so a bound editor hears each value;
        /// without a record the values stay as they are.
        /// </summary>
        private unsafe void UpdateValues()
        {
            if (_glassExtraInfo == null)
                return;
            NoiseReduction = new string(Module1.GetGlassExtraInfoNoiseReduction(_glassExtraInfo));
            FireResistance = new string(Module1.GetGlassExtraInfoFireResistance(_glassExtraInfo));
            SafetyClass = new string(Module1.GetGlassExtraInfoSafetyClass(_glassExtraInfo));
            IsNosieReductionCheck = Module1.GetGlassExtraInfoNoiseReductionCheck(_glassExtraInfo);
            IsFireResistanceCheck = Module1.GetGlassExtraInfoFireResistanceCheck(_glassExtraInfo);
            IsSafetyClassCheck = Module1.GetGlassExtraInfoSafetyClassCheck(_glassExtraInfo);
        }
    }
}
