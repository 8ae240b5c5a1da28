/*
 * Exposes dimension distances, side, glass and background flags, three cross-section dimension
 * config lists and a font name through unmanaged pointers. Every property reads or writes through
 * its pointer, so the values live in storage this class never allocates or frees. The double and
 * flag properties copy a value in or out. The list and font properties hand out the pointer itself
 * and, on set, copy the pointed-to struct into the existing storage, so the field's address never
 * changes. Disposal releases none of that storage.
 */
#region

using System;

#endregion

namespace HDialogsDataModels
{
    public class HN_DimensionsConfigurationModel : IDisposable
    {
        /// <summary>
        /// Every accessor dereferences its field, so each pointer must address live storage before
        /// its property is used.
        /// </summary>
        private unsafe double* _distanceDimensionLine1Outside;
        private unsafe double* _distanceDimensionLine1Inside;
        private unsafe double* _distanceDimensionLines;
        private unsafe double* _distance1Standard;
        private unsafe double* _distance2CornerMulion;
        private unsafe double* _distance4bDrawing;
        private unsafe double* _distance4wWorld;
        private unsafe H_Bool* _withSideDimensionsLeft;
        private unsafe H_Bool* _withSideDimensionsRight;
        private unsafe H_Bool* _withGlassDimension;
        private unsafe H_Bool* _withBackground;

        private unsafe H_CrossSectionDimensionConfigList* _crossSectionDimConfigForFramework;
        private unsafe H_CrossSectionDimensionConfigList* _crossSectionDimConfigForInfill1;
        private unsafe H_CrossSectionDimensionConfigList* _crossSectionDimConfigForInfill2;

        private unsafe H_String* _fontName;

        #region Gettter Setter

        /// <summary>
        /// Reads and writes the double at the pointer, so callers holding the same address see the
        /// change at once.
        /// </summary>
        public unsafe double DistanceDimensionLineOutside
        {
            get { return *_distanceDimensionLine1Outside; }
            set { *_distanceDimensionLine1Outside = value; }
        }

        public unsafe double DistanceDimensionLineInside
        {
            get { return *_distanceDimensionLine1Inside; }
            set { *_distanceDimensionLine1Inside = value; }
        }

        public unsafe double DistanceDimensionLines
        {
            get { return *_distanceDimensionLines; }
            set { *_distanceDimensionLines = value; }
        }

        public unsafe double Distance1Standard
        {
            get { return *_distance1Standard; }
            set { *_distance1Standard = value; }
        }

        public unsafe double Distance2CornerMulion
        {
            get { return *_distance2CornerMulion; }
            set { *_distance2CornerMulion = value; }
        }

        public unsafe double Distance4bDrawing
        {
            get { return *_distance4bDrawing; }
            set { *_distance4bDrawing = value; }
        }

        public unsafe double Distance4wWorld
        {
            get { return *_distance4wWorld; }
            set { *_distance4wWorld = value; }
        }

        /// <summary>
        /// Internal, so only code in this assembly can change these flags.
        /// </summary>
        internal unsafe H_Bool WithSideDimensionLeft
        {
            get { return *_withSideDimensionsLeft; }
            set { *_withSideDimensionsLeft = value; }
        }

        internal unsafe H_Bool WithSideDimensionRight
        {
            get { return *_withSideDimensionsRight; }
            set { *_withSideDimensionsRight = value; }
        }

        internal unsafe H_Bool WithGlassDimension
        {
            get { return *_withGlassDimension; }
            set { *_withGlassDimension = value; }
        }

        internal unsafe H_Bool WithBackground
        {
            get { return *_withBackground; }
            set { *_withBackground = value; }
        }

        /// <summary>
        /// The getter returns the stored pointer itself, so writes through the result change the
        /// model's list directly.
        /// </summary>
        public unsafe H_CrossSectionDimensionConfigList* CrossSectionDimConfigForFramework
        {
            get { return _crossSectionDimConfigForFramework; }
            // Copies the struct value points at into the storage the field already addresses;
            // value must be a non-null pointer, and the field keeps its address.
            set { *_crossSectionDimConfigForFramework = *value; }
        }


        public unsafe H_CrossSectionDimensionConfigList* CrossSectionDimConfigForInfill1
        {
            get { return _crossSectionDimConfigForInfill1; }
            set { *_crossSectionDimConfigForInfill1 = *value; }
        }

        public unsafe H_CrossSectionDimensionConfigList* CrossSectionDimConfigForInfill2
        {
            get { return _crossSectionDimConfigForInfill2; }
            set { *_crossSectionDimConfigForInfill2 = *value; }
        }

        /// <summary>
        /// Same aliasing as the list properties: get shares the string storage, and set copies
        /// *value into it.
        /// </summary>
        public unsafe H_String* FontName
        {
            get { return _fontName; }
            set { *_fontName = *value; }
        }

        #endregion

        /// <summary>
        /// Has no body, so disposing frees none of the pointed-to storage.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
