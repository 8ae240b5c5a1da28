/*
 * Wraps a native length article set and reads its properties from the kernel on demand. The HP
 * length article found through the set's length part and label is looked up once and cached.
 * Release frees the child wrappers created lazily before the base class deletes the native set and
 * nulls the pointer. That order lets the children be released while the set still exists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Kernel.dotnet;

namespace Kernel.dotnet.wrapper {
	/// <summary>
	/// The lengths of a rod
	/// </summary>
	[ContextClass(TranslateID = 393, DefaultLabel = "Length Article Set")]
	public partial class LengthArticleSet : Kernel.dotnet.LengthArticleSetHandle {
		/// <summary>
		/// Cache for the result of getHPLengthArticle; it stays null until the first successful
		/// lookup.
		/// </summary>
		private unsafe HP_LengthArticle* _hpLengthArticle;
		private Address _supplierAddress;
		private double _wasteRate;
		private SurfaceFinish _surfaceFinish;
		private List<Rod> _sumBars;
		private List<RodPart> _detailedList;
		private List<CrossSection> _crossSectionList;

		/// <summary>
		/// Waste Rate for the LengthArticleSet
		/// </summary>
		[ContextProperty(TranslateID = 396, DefaultLabel = "Waste Rate (%)")]
		public unsafe double WasteRate {
			get {
				if (_wasteRate.Equals(Double.NaN)) {
					// The kernel value is multiplied by 100 to express it as a percentage, so 0.05
					// becomes 5.
					_wasteRate = Module1.u_cli_length_article_set_get_waste_rate(pointer) * 100;
				}
				return _wasteRate;
			}
		}

		/// <summary>
		/// Method of optimization
		/// </summary>
		[ContextProperty(TranslateID = 397, DefaultLabel = "Optimization Criterion")]
		public unsafe OptimizationCriteria OptimizationCriterion {
			get {
				// Minimization is checked before balance, so a set that reports both is treated as
				// MINIMIZATION. Any set that reports neither falls through to COMPLETESTOCK.
				if (Module1.u_cli_length_article_set_is_optimized_on_minimization(pointer) != 0) {
					return OptimizationCriteria.MINIMIZATION;
				} else if (Module1.u_cli_length_article_set_is_optimized_on_balance(pointer) != 0) {
					return OptimizationCriteria.BALANCE;
				} else {
					return OptimizationCriteria.COMPLETESTOCK;
				}
			}
		}

		/// <summary>
		/// Determines whether the lengths have to be saw
		/// </summary>
		[ContextProperty(TranslateID = 398, DefaultLabel = "Has to be saw?")]
		public unsafe bool HasToBeSaw {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				// Only an exact 1 counts as true; 0 and any other value give false.
				return Module1.u_cli_length_article_hastobesaw(pointer) == 1;
			}
		}

		/// <summary>
		/// Determines whether the lengths have to be printed
		/// </summary>
		[ContextProperty(TranslateID = 68, DefaultLabel = "Has to be printed?")]
		public unsafe bool HasToBePrinted {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return Module1.u_cli_length_article_hastobeprinted(pointer) == 1;
			}
		}

		/// <summary>
		/// Determines whether the article is pre-assembled
		/// </summary>
		[ContextProperty(TranslateID = 399, DefaultLabel = "Is Pre-assembled?")]
		public unsafe bool IsPreAssembled {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				// A set whose label finds no HP length article is reported as not pre-assembled
				// instead of passing null to the kernel.
				if (getHPLengthArticle() != null) {
					return Module1.u_cli_hp_length_article_is_pre_assembled(getHPLengthArticle());
				} else {
					return false;
				}
			}
		}

		public unsafe LengthArticleSet(H_LengthArticleSet* t) : base(t) { }

		/// <summary>
		/// Releases the wrappers that were built lazily; those never read stay null.
		/// </summary>
		public void ReleaseComponents()
		{
			if (_supplierAddress != null) _supplierAddress.Release();
			if (_surfaceFinish != null) _surfaceFinish.Release();
			if (_sumBars != null) { foreach (Rod rod in _sumBars) { rod.Release(); } }
			if (_detailedList != null) { foreach (RodPart rodPart in _detailedList) { rodPart.Release(); } }
			if (_crossSectionList != null) { foreach (CrossSection crossSection in _crossSectionList) { crossSection.Release(); } }
		}

		/// <summary>
		/// Component wrappers are released first, because base.Release deletes the native set and
		/// sets the pointer to null.
		/// </summary>
		public override void Release()
		{
			ReleaseComponents();
			base.Release();
		}

		private unsafe HP_LengthArticle* getHPLengthArticle()
		{
			// A null lookup result is not cached, so a set whose label matches nothing repeats the
			// world lookup on every call.
			if (_hpLengthArticle == null) {
				// Goes from the set to its length part, reads that part's article label, and
				// resolves the label against the global world.
				_hpLengthArticle = Module1.u_cli_world_get_length_article_from_label(Module1.u_cli_world(),
					Module1.u_cli_length_article_set_get_article_label(Module1.u_cli_length_article_set_get_length_part(pointer)),
					Module1.NoError());
			}
			return _hpLengthArticle;
		}
	}
}
