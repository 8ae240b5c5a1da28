/*
 * Groups a tool's feedback elements under one node on the scene root, creating it on the first
 * AddFeedback and removing it whole in ClearFeedback. The hasFeedback flag records whether that
 * group exists, and Detach clears it before calling the base OnDetached.
 */
using System;
using Kernel.dotnet.SceneGraph;
using GlmSharp;
using Framework3D.VirtualDatabase;

namespace SolraVio.Tools
{
	public abstract class FeedbackTool : SceneTool
    {
        protected vec4 FeedbackColor { get; set; }
        private GraphElement FeedbackGroup { get; set; }
        private bool hasFeedback { get; set; }

        public FeedbackTool(FrameworkScene scene) : base(scene) 
        {
            hasFeedback = false;
            // Default RGBA is fully opaque orange; subclasses may reassign it.
            FeedbackColor = new vec4(1.0f, 0.5f, 0.0f, 1.0f);
        }

        protected void AddFeedback(GraphElement element)
        {
            // The group is built only on the first add, so a tool that never shows feedback adds
            // no node to the root.
            if (!hasFeedback)
            {
                FeedbackGroup = new GraphElement();
                Scene.Root.Children.Add(FeedbackGroup);
                Scene.Invalidate(FeedbackGroup);
                hasFeedback = true;
            }
            FeedbackGroup.Children.Add(element);
            Scene.Invalidate(element);
        }

        protected void RemoveFeedback(GraphElement element)
        {
            if (hasFeedback && FeedbackGroup.Children.Contains(element))
            {
                // Postrender runs on the element before it is removed, and the group, not the
                // element, is then invalidated.
                element.Postrender();
                FeedbackGroup.Children.Remove(element);
                Scene.Invalidate(FeedbackGroup);
            }
        }

        /// <summary>
        /// Returns true only when a group existed and was removed, so overrides can tell whether
        /// anything was cleared.
        /// </summary>
        protected virtual bool ClearFeedback()
        {
            if (hasFeedback)
            {
                FeedbackGroup.Postrender();
                Scene.Root.Children.Remove(FeedbackGroup);
                FeedbackGroup = null;
                hasFeedback = false;
                return true;
            }
            return false;
        }

        public override void Detach()
        {
            ClearFeedback();
            base.OnDetached();
        }
    }
}
