/*
 * Holds the 2D drawing database with its GDI factory and registers a fixed set of layers when
 * constructed, mapping each Layer2D value to a new layer Guid and a drawing priority. The
 * converters look up both by layer name before adding elements, and VisibleLayers returns the
 * Guids of the Drawing, Grid and OverlapPage layers.
 */
using System;
using System.Collections.Generic;
using Presentation.VisualDrawing;
using Presentation.Winforms.GdiDrawingControl;

namespace Presentation.Winforms.PrintControl
{
    class Framework
    {
        public VisualDrawingDatabase Database2D
        {
            get { return mDatabase2D; }
        }
        public bool AutoUpdate
        {
            get { return mAutoUpdate; }
            set { mAutoUpdate = value; }
        }
        public int AutoUpdateDelayValue
        {
            get { return mAutoUpdateDelayValue; }
            set { mAutoUpdateDelayValue = value; }
        }
        /// <summary>
        /// Defaults to 1; the property only stores and returns the value.
        /// </summary>
        private int mAutoUpdateDelayValue = 1;

        private VisualDrawingDatabase mDatabase2D = new VisualDrawingDatabase(new GdiVisualDrawingFactory());
        /// <summary>
        /// Both maps are filled together in Create2DLayers with the same keys, so a layer has a
        /// Guid exactly when it has a priority.
        /// </summary>
        private Dictionary<Layer2D, Guid> m2DLayers = new Dictionary<Layer2D, Guid>();
        private Dictionary<Layer2D, int> mDrawingPriority = new Dictionary<Layer2D, int>();

        private bool mAutoUpdate;

        public Framework()
        {
            Create2DLayers();
        }

        /// <summary>
        /// Creates each layer in the database first, then records its Guid and priority; several
        /// layers share priority 0 or 20. Dictionary.Add throws ArgumentException if a layer is
        /// registered twice, so this runs once, from the constructor.
        /// </summary>
        private void Create2DLayers()
        {
            //Drawing Layers
            Guid tGuidDrawing = Guid.NewGuid();
            mDatabase2D.CreateEmptyLayer(tGuidDrawing);
            m2DLayers.Add(Layer2D.Drawing, tGuidDrawing);
            mDrawingPriority.Add(Layer2D.Drawing, 4); 

            //G-Code Layers
            Guid tGuidGcode = Guid.NewGuid();
            mDatabase2D.CreateEmptyLayer(tGuidGcode);
            m2DLayers.Add(Layer2D.Grid, tGuidGcode);
            mDrawingPriority.Add(Layer2D.Grid, 5);

            //Sizing Layers
            Guid tGuidSizing = Guid.NewGuid();
            mDatabase2D.CreateEmptyLayer(tGuidSizing);
            m2DLayers.Add(Layer2D.Sizing, tGuidSizing);
            mDrawingPriority.Add(Layer2D.Sizing, 0);

            ////Symbol Layers
            Guid tGuidSymbol = Guid.NewGuid();
            mDatabase2D.CreateEmptyLayer(tGuidSymbol);
            m2DLayers.Add(Layer2D.Symbol, tGuidSymbol);
            mDrawingPriority.Add(Layer2D.Symbol, 0);

            //Tmp Layers for Test
            Guid tGuidTest = Guid.NewGuid();
            mDatabase2D.CreateEmptyLayer(tGuidTest);
            m2DLayers.Add(Layer2D.Test, tGuidTest);
            mDrawingPriority.Add(Layer2D.Test, 0);

            ////Red Line for Symbol Center
            Guid tGuidBBCenter = Guid.NewGuid();
            mDatabase2D.CreateEmptyLayer(tGuidBBCenter);
            m2DLayers.Add(Layer2D.TestBBCenter, tGuidBBCenter);
            mDrawingPriority.Add(Layer2D.TestBBCenter, 21);

            //Red Line for G-Code Center
            Guid tGuidObjectCenter = Guid.NewGuid();
            mDatabase2D.CreateEmptyLayer(tGuidObjectCenter);
            m2DLayers.Add(Layer2D.TestGridCenter, tGuidObjectCenter);
            mDrawingPriority.Add(Layer2D.TestGridCenter, 20);
            
            //Layer for Overlap Page
            Guid tGuidOverlapCenter = Guid.NewGuid();
            mDatabase2D.CreateEmptyLayer(tGuidOverlapCenter);
            m2DLayers.Add(Layer2D.OverlapPage, tGuidOverlapCenter);
            mDrawingPriority.Add(Layer2D.OverlapPage, 20);
        }

        /// <summary>
        /// A Layer2D value not registered in Create2DLayers throws KeyNotFoundException, as does
        /// the priority lookup below.
        /// </summary>
        public Guid Get2DLayer(Layer2D pLayerName)
        {

            return m2DLayers[pLayerName];
        }

        public int Get2DLayerDrawingPriority(Layer2D pLayerName)
        {
            return mDrawingPriority[pLayerName];
        }

        /// <summary>
        /// Builds a new list on each call, in the order Drawing, Grid, OverlapPage; the Sizing,
        /// Symbol and test layers are not in it.
        /// </summary>
        public List<Guid> VisibleLayers()
        {
            return new List<Guid> { m2DLayers[Layer2D.Drawing],
                m2DLayers[Layer2D.Grid],
                m2DLayers[Layer2D.OverlapPage],
            };
        }
    }
}
