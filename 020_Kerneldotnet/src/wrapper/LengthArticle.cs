using Kernel.dotnet;

namespace Kernel.dotnet.wrapper {
	/// <summary>
	/// A length article of a rod
	/// </summary>
	[ContextClass(TranslateID = 906, DefaultLabel = "Length Article")]
	public partial class LengthArticle : Kernel.dotnet.LengthArticleHandle {
		public unsafe LengthArticle(H_LengthArticle* t) : base(t) { }

		private SurfaceFinish _surfaceFinish;

		/// <summary>
		/// Length of the length article
		/// </summary>
		[ContextProperty(TranslateID = 451, DefaultLabel = "Length")]
		public unsafe double Length => Module1.u_cli_length_article_get_length(pointer);

		/// <summary>
		/// Quantity of the length article
		/// </summary>
		[ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]
		public unsafe int Quantity {
			get {
				// The native quantity is cast to int and read from the kernel on every access.
				return Module1.u_cli_length_article_get_quantity(pointer);
			}
		}

        /// <summary>
        /// Surface finish of the article
        /// </summary>
        [ContextProperty(TranslateID = 71, DefaultLabel = "Surface Finish")]
		public unsafe SurfaceFinish SurfaceFinish {
			get {
				// The finish is queried once to test for null and again to build the wrapper.
				// While the kernel returns null, the field stays null and each read asks again.
				if (this._surfaceFinish == null && Module1.u_cli_length_article_get_surface_finish(pointer) != null) {
					_surfaceFinish = new SurfaceFinish(Module1.u_cli_length_article_get_surface_finish(pointer));
				}
				return _surfaceFinish;
			}
		}
	}
}
