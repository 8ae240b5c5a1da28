using Kernel.dotnet;
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 152, DefaultLabel = "Frame Part")]
	public partial class FramePart : Part
	{
		/// <summary>
		/// The article 2 and 3 fields are filled by updateArticle2IfNecessary and
		/// updateArticle3IfNecessary, defined in another part of this class. Null in a nullable
		/// field means not loaded yet.
		/// </summary>
		private double? _article2Price;
		private double? _article3Price;
		private string _article2CV;
		private string _article3CV;
		private double _article2Weight;
		private double _article3Weight;
		/// <summary>
		/// Margin and discount are loaded together by updateDiscountMargin.
		/// </summary>
		private double? _margin;
		private double? _discount;
		private ConstructionDisplayGroup? _article2ConstructionDisplayGroup;
		private ConstructionDisplayGroup? _article3ConstructionDisplayGroup;
		private MaterialType? _article2MaterialType;
		private MaterialType? _article3MaterialType;
		private List<Material> _article2Materials;
		private List<Material> _article3Materials;

		/// <summary>
		/// Quantity of the frame part - Article 1
		/// </summary>
		[ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]
		public unsafe int Quantity
		{
			get
			{
				// The native quantity is cast to int and not cached, so every access calls the
				// kernel.
				return Module1.u_cli_frame_part_get_quantity(pointer);
			}
		}

		/// <summary>
		/// Height of the frame part
		/// </summary>
		[ContextProperty(TranslateID = 112, DefaultLabel = "Height")]
		public unsafe double Height => Module1.u_cli_frame_part_get_height(FramePartPointer());

		/// <summary>
		/// Width of the frame part
		/// </summary>
		[ContextProperty(TranslateID = 65, DefaultLabel = "Width")]
		public unsafe double Width => Module1.u_cli_frame_part_get_width(FramePartPointer());

		/// <summary>
		/// Price of the frame part - Article 1
		/// </summary>
		[ContextProperty(TranslateID = 111, DefaultLabel = "Price")]
		public unsafe double Price => Module1.u_cli_double_to_euro_value(Module1.u_cli_frame_part_get_calculated_price(Module1.u_cli_frame_part_get_calculation_path(FramePartPointer())));

		/// <summary>
		/// Price of the frame part - Article 2
		/// </summary>
		[ContextProperty(TranslateID = 1049, DefaultLabel = "Article 2 Price")]
		public double Article2Price
		{
			get
			{
				// The update must run before the read, because .Value throws
				// InvalidOperationException if the price is still null.
				updateArticle2IfNecessary();
				return _article2Price.Value;
			}
		}
		/// <summary>
		/// Price of the frame part - Article 3
		/// </summary>
		[ContextProperty(TranslateID = 1050, DefaultLabel = "Article 3 Price")]
		public double Article3Price
		{
			get
			{
				updateArticle3IfNecessary();
				return _article3Price.Value;
			}
		}

		/// <summary>
		/// Calculation variable of the frame part - Article 2
		/// </summary>
		[ContextProperty(TranslateID = 1051, DefaultLabel = "Article 2 Calculation Variable")]
		public string Article2CalculationVariable
		{
			get
			{
				updateArticle2IfNecessary();
				return _article2CV;
			}
		}
		/// <summary>
		/// Calculation variable of the frame part - Article 3
		/// </summary>
		[ContextProperty(TranslateID = 1052, DefaultLabel = "Article 3 Calculation Variable")]
		public string Article3CalculationVariable
		{
			get
			{
				updateArticle3IfNecessary();
				return _article3CV;
			}
		}

		/// <summary>
		/// Weight of the frame part - Article 2
		/// </summary>
		[ContextProperty(TranslateID = 1053, DefaultLabel = "Article 2 Weight")]
		public double Article2Weight
		{
			get
			{
				updateArticle2IfNecessary();
				return _article2Weight;
			}
		}
		/// <summary>
		/// Weight of the frame part - Article 3
		/// </summary>
		[ContextProperty(TranslateID = 1054, DefaultLabel = "Article 3 Weight")]
		public double Article3Weight
		{
			get
			{
				updateArticle3IfNecessary();
				return _article3Weight;
			}
		}

		/// <summary>
		/// Margin of the Frame Part
		/// </summary>
		[ContextProperty(TranslateID = 114, DefaultLabel = "Margin")]
		public double Margin
		{
			get
			{
				updateDiscountMargin();
				// Casting a null double? throws InvalidOperationException, so updateDiscountMargin
				// has to leave both _margin and _discount set.
				return (double)_margin;
			}
		}

		/// <summary>
		/// Discount of the Frame Part
		/// </summary>
		[ContextProperty(TranslateID = 113, DefaultLabel = "Discount")]
		public double Discount
		{
			get
			{
				updateDiscountMargin();
				return (double)_discount;
			}
		}

		/// <summary>
		/// All the materials for article 2, which are associated with the frame part
		/// </summary>
		[ContextProperty(TranslateID = 1263, DefaultLabel = "Article 2 Materials")]
		public List<Material> Article2Materials
		{
			get
			{
				updateArticle2IfNecessary();
				return _article2Materials;
			}
		}

		/// <summary>
		/// All the materials for article 3, which are associated with the frame part
		/// </summary>
		[ContextProperty(TranslateID = 1264, DefaultLabel = "Article 3 Materials")]
		public List<Material> Article3Materials
		{
			get
			{
				updateArticle3IfNecessary();
				return _article3Materials;
			}
		}

		/// <summary>
		/// Material type of the article 2 associated to the frame part
		/// </summary>
		[ContextProperty(TranslateID = 1265, DefaultLabel = "Article 2 Material Type")]
		public MaterialType Article2MaterialType
		{
			get
			{
				updateArticle2IfNecessary();
				// The same holds for the enum casts: the update must leave the field non-null.
				return (MaterialType)_article2MaterialType;
			}
		}

		/// <summary>
		/// Material type of the article 3 associated to the frame part
		/// </summary>
		[ContextProperty(TranslateID = 1266, DefaultLabel = "Article 3 Material Type")]
		public MaterialType Article3MaterialType
		{
			get
			{
				updateArticle3IfNecessary();
				return (MaterialType)_article3MaterialType;
			}
		}

		/// <summary>
		/// the construction display group of the article 2 associated to the frame part
		/// </summary>
		[ContextProperty(TranslateID = 1267, DefaultLabel = "Article 2 Construction Display Group")]
		public ConstructionDisplayGroup Article2ConstructionDisplayGroup
		{
			get
			{
				updateArticle2IfNecessary();
				return (ConstructionDisplayGroup)_article2ConstructionDisplayGroup;
			}
		}

		/// <summary>
		/// the construction display group of the article 3 associated to the frame part
		/// </summary>
		[ContextProperty(TranslateID = 1268, DefaultLabel = "Article 3 Construction Display Group")]
		public ConstructionDisplayGroup Article3ConstructionDisplayGroup
		{
			get
			{
				updateArticle3IfNecessary();
				return (ConstructionDisplayGroup)_article3ConstructionDisplayGroup;
			}
		}

		/// <summary>
		/// Creates a new instance of a FramePart
		/// This is not intended to be used directly, but is only here for programming convenience
		/// </summary>
		/// <param name="p">A pointer to the native frame part</param>
		public unsafe FramePart(H_FramePart* p) : base((H_Part*)p)
		{
		}

		/// <summary>
		/// Releases the base components first, then the material wrappers created for articles 2
		/// and 3. Lists that were never loaded are skipped.
		/// </summary>
		public override void ReleaseComponents()
		{
			base.ReleaseComponents();

			if (_article2Materials != null) { foreach (Material material in _article2Materials) { material.Release(); } }
			if (_article3Materials != null) { foreach (Material material in _article3Materials) { material.Release(); } }
		}

		/// <summary>
		/// Casts the pointer to a H_FramePart*
		/// </summary>
		private void updateArticle2IfNecessary()
		{
			if (_article2Price == null)
				readArticle(2, out _article2Price, out _article2CV, out _article2Weight, out _article2MaterialType, out _article2ConstructionDisplayGroup, out _article2Materials);
		}

		private void updateArticle3IfNecessary()
		{
			if (_article3Price == null)
				readArticle(3, out _article3Price, out _article3CV, out _article3Weight, out _article3MaterialType, out _article3ConstructionDisplayGroup, out _article3Materials);
		}

		/// <summary>
		/// Reads the values of the frame's article 2 or 3 from the kernel.
		/// </summary>
		private unsafe void readArticle(int article, out double? price, out string cv, out double weight, out MaterialType? materialType, out ConstructionDisplayGroup? group, out List<Material> materials)
		{
			HP_ArticleData* data = Module1.H_FramePart_getArticleData(FramePartPointer(), article);
			price = data->grossPrice;
			cv = new string(data->calculationVariable);
			weight = data->weight;
			materialType = (MaterialType)data->materialType;
			group = (ConstructionDisplayGroup)data->constructionDisplayGroup;
			materials = new List<Material>();
			for (int i = 0; i < Module1.H_FramePart_getArticleMaterialCount(FramePartPointer(), article); i++)
				materials.Add(new Material(Module1.H_FramePart_getArticleMaterial(FramePartPointer(), article, i)));
		}

		private unsafe void updateDiscountMargin()
		{
			if (_margin == null || _discount == null)
			{
				_margin = Module1.H_FramePart_getMargin(FramePartPointer());
				_discount = Module1.H_FramePart_getDiscount(FramePartPointer());
			}
		}

		private unsafe H_FramePart* FramePartPointer()
		{
			// This cast is valid only because the constructor accepts an H_FramePart* and passes
			// it to the base as H_Part*.
			return (H_FramePart*)this.pointer;
		}
	}
}
