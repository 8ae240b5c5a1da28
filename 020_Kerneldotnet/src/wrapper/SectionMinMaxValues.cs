/*
 * Exposes a native static section min-max values handle as a read-only context class. Each
 * property reads its value from the native side on every access. Freeing the handle and comparing
 * by address come from NativeObject.
 */
using Kernel.dotnet;
using System;
using static Module1;

namespace Kernel.dotnet.wrapper
{
  [ContextClass(TranslateID = 594, DefaultLabel = "Section Min Max Values")]
  public class SectionMinMaxValues : NativeObject
  {
    public unsafe SectionMinMaxValues(H_StaticSectionMinMaxValues* t) : base(t) { }

    /// <summary>
    /// Casts the native type integer to the enum on each read.
    /// </summary>
    [ContextProperty(TranslateID = 51, DefaultLabel = "Type")]public unsafe SectionMinMaxValuesType Type => (SectionMinMaxValuesType) H_StaticSectionMinMaxValues_getType(pointer); 

    /// <summary>
    /// The four maxima are read uncached, so a reading reflects the native object at that moment.
    /// </summary>
    [ContextProperty(TranslateID = 595, DefaultLabel = "Max IX")]public unsafe double MaxIX => H_StaticSectionMinMaxValues_getMaxIX(pointer); 

    [ContextProperty(TranslateID = 596, DefaultLabel = "Max IY")]public unsafe double MaxIY => H_StaticSectionMinMaxValues_getMaxIY(pointer); 

    [ContextProperty(TranslateID = 597, DefaultLabel = "Max WX")]public unsafe double MaxWX => H_StaticSectionMinMaxValues_getMaxWX(pointer); 

    [ContextProperty(TranslateID = 598, DefaultLabel = "Max WY")]public unsafe double MaxWY => H_StaticSectionMinMaxValues_getMaxWY(pointer); 
  }
}
