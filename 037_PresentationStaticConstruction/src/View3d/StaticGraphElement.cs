using Kernel.dotnet.SceneGraph;
using System.Collections.Generic;

namespace Presentation.StaticConstruction.View3d
{
    /// <summary>
    /// Entspricht einer GraphElement, mit Funktionen um Elmente zu verschieben/entfernen
    /// </summary>
    public class StaticGraphElement : GraphElement
    {
        /// <summary>
        /// Set once and never cleared. After that, Remove and Clear do nothing, and Release does
        /// not call the base again.
        /// </summary>
        public bool Released { get; private set; }

        public virtual bool IsVisible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }

        /// <summary>
        /// standard constructor
        /// </summary>
        public StaticGraphElement()
        {
        }

        /// <summary>
        /// Add a new child
        /// </summary>
        /// <param name="child">child to add</param>
        public void Add(GraphElement child)
        {
            Children.Add(child);
        }

        /// <summary>
        /// Remove a child or copy it to released
        /// </summary>
        /// <param name="child">child to remove</param>
        public void Remove(GraphElement child)
        {
            if (Released)
                return;

            // A child that is already released is only extracted, without Postrender or Remove, so
            // it is not destroyed a second time.
            StaticGraphElement w = child as StaticGraphElement;
            if (w != null && w.Released)
            {
                // Don't destroy again
                Children.Extract(w);
                return;
            }
            
            child.Postrender();
            Children.Remove(child);

            // Only StaticGraphElement children carry the flag; other children are removed without
            // marking.
            if (w != null)
                w.Released = true;
        }

        /// <summary>
        /// Remove all children
        /// </summary>
        public void Clear()
        {
            if (Released)
                return;

            // Always takes index 0. Both branches take that child out of Children, so the loop
            // ends once the list is empty.
            while (Children.Count > 0)
            {
                GraphElement child = Children[0];
                StaticGraphElement w = child as StaticGraphElement;

                if (w == null || !w.Released)
                {
                    child.Postrender();
                    Children.Remove(child);
                    if (w != null)
                        w.Released = true;
                }
                else
                {
                    // Don't destroy again
                    Children.Extract(child);
                }
            }
        }

        #region overrides

        public override void Release()
        {
            // Guards base.Release so it runs at most once.
            if (Released) return;
            Released = true;
            base.Release();
        }

        #endregion
    }
}
