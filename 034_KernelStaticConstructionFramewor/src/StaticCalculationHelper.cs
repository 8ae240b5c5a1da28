namespace Kernel.StaticConstruction.FrameworkHelper
{
	/// <summary>
	/// The static calculation of a construction and the check of its chosen profiles. The
	/// construction, with its 3D framework, the limits of its beams and its loads, is handed to the
	/// native calculation module, whose report and verdict are kept on the construction.
	/// </summary>
	public class StaticCalculationHelper
	{
		private readonly ModelWrapper.StaticConstruction _model;

		public StaticCalculationHelper(ModelWrapper.StaticConstruction model)
		{
			_model = model;
		}

		/// <summary>
		/// Calculates the construction; result receives the module's report (rich text).
		/// </summary>
		public unsafe bool Calculate(ref string result)
		{
			ShapeGeometryHelper.UpdateLimitChannelDisplacement(_model);
			ShapeGeometryHelper.Internal3DFrameworkToNative(_model);
			bool success = global::StaticCalcModule.Calculation.Calculate(_model, out result);
			_model.CalculationSuccess = success;
			_model.CalculationResults = result;
			return success;
		}

		/// <summary>
		/// Checks the profiles chosen for the construction against the calculated requirements;
		/// results receives the module's report (rich text).
		/// </summary>
		public unsafe bool VerificateProfiles(bool detailed, ref string results)
		{
			bool success = global::StaticCalcModule.Calculation.VerifyProfiles(_model, detailed, out results);
			_model.ValidationSuccess = success;
			_model.ValidationResults = results;
			return success;
		}
	}

	/// <summary>
	/// The profile values (sections, inertias, material) of a length article, as the article
	/// database gives them.
	/// </summary>
	public static class StaticResourcesHelper
	{
		public static StaticResourcesProfileData UpdateDataByLenghtArticle(string articleId)
		{
			StaticResourcesProfileData data = new StaticResourcesProfileData(articleId);
			global::StaticCalcModule.Calculation.ReadArticleProfile(articleId, data);
			return data;
		}
	}
}
