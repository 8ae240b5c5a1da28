/*
 * Copies the native sum list management into the managed category list and destroys the native
 * object. fillCategories rebuilds the list from scratch on each call, so managed edits not yet
 * stored natively are dropped. After releaseObjects_native sets sumListManagement to null,
 * fillCategories yields an empty list and findCategory returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.SumList
{
	public partial class HN_SumListManagement
	{
		/// <summary>
		/// One category for each category of the native sum list management, in its order, with
		/// its attributes in their display order.
		/// </summary>
		private unsafe void fillCategories()
		{
			// Clearing first makes a refill replace the list instead of appending duplicate
			// categories.
			categories.Clear();
			// With no native management the count is zero, so the list stays empty.
			int count = sumListManagement == null ? 0 : Module1.H_SumListManagement_CategoryCount(sumListManagement);
			for (int i = 0; i < count; i++)
			{
				H_SumListCategory* native = Module1.H_SumListManagement_Category(sumListManagement, i);
				HN_SumListCategory category = new HN_SumListCategory();
				category.Name = new string(Module1.H_SumListCategory_GetName(native));
				category.Description = new string(Module1.H_SumListCategory_GetDescription(native));
				category.CategoryIdCode = new string(Module1.H_SumListCategory_GetIdCode(native));
				category.CategoryIdName = new string(Module1.H_SumListCategory_GetIdName(native));
				category.IsReference = Module1.H_SumListCategory_IsReference(native);
				category.BaseSQLRequest = new string(Module1.H_SumListCategory_GetBaseSqlRequest(native));
				// Categories are numbered by native position (0, 1, 2…); createSumListCategory
				// continues from categories.Count.
				category.DisplayIndex = i;
				List<HN_SumListAttribute> attributes = new List<HN_SumListAttribute>();
				int attributeCount = Module1.H_SumListCategory_AttributeCount(native);
				for (int j = 0; j < attributeCount; j++)
				{
					HN_SumListAttribute attribute = new HN_SumListAttribute();
					attribute.Name = new string(Module1.H_SumListCategory_GetAttributeName(native, j));
					attribute.DisplayedName = new string(Module1.H_SumListCategory_GetAttributeDisplayedName(native, j));
					attribute.IsEditable = Module1.H_SumListCategory_IsAttributeEditable(native, j);
					attribute.IsInternal = Module1.H_SumListCategory_IsAttributeInternal(native, j);
					attribute.DisplayIndex = Module1.H_SumListCategory_GetAttributeDisplayIndex(native, j);
					attributes.Add(attribute);
				}
				// Attributes are gathered first and added sorted; OrderBy is stable, so attributes
				// with equal keys keep their native order.
				foreach (HN_SumListAttribute attribute in attributes.OrderBy(orderByAttributeDisplayIndex))
				{
					category.Attributes.Add(attribute);
				}
				categories.Add(category);
			}
			// Keeps this object reachable until the last native read of sumListManagement has
			// returned.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Destroys the native management and frees its 352-byte block; a second call does nothing.
		/// </summary>
		private unsafe void releaseObjects_native()
		{
			H_SumListManagement* native = sumListManagement;
			if (native != null)
			{
				Module1.H_SumListManagement_destructor_native(native);
				Module1.delete(native, 352ul);
			}
			// Clearing the pointer after freeing is what makes later calls see no management.
			sumListManagement = null;
			GC.KeepAlive(this);
		}
	}
}
