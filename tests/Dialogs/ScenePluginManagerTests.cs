using System.Collections.Generic;
using HGraphicsViewer;
using ScenePlugins;
using Xunit;

namespace Tests.Dialogs
{
    /// <summary>
    /// The scene viewer registers its tools with its plugin manager, which switches them on and
    /// off as a group and hands on the switch from one tool to the next.
    /// </summary>
    public class ScenePluginManagerTests
    {
        [Fact]
        public void ToolsAreSwitchedThroughTheViewersManager()
        {
            using (var viewer = new HGraphicsViewerControl())
            {
                ScenePluginManager manager = viewer.PluginManager;
                var select = new ScenePlugin();
                var draw = new ScenePlugin(false);
                var snap = new ScenePlugin();
                manager.Add(select);
                manager.Add(draw);
                manager.Add(snap);
                Assert.Same(manager, draw.GetScenePluginManager());

                // Ending the drawing tool brings the selection tool back.
                manager.DisableAllPluginsExcept(draw);
                draw.SetActive(true);
                Assert.False(select.IsActive());
                manager.SetPluginEnabledAfterPluginDisabled(draw, select);
                draw.SetActive(false);
                Assert.True(select.IsActive());

                manager.SavePluginsEnabled();
                manager.DisableAllPlugins();
                Assert.False(select.IsActive() || snap.IsActive());
                manager.RestorePluginsEnabled();
                Assert.True(select.IsActive());
                Assert.False(snap.IsActive());

                // A removed tool is no longer switched, and no longer hands on.
                draw.DisableItself();
                draw.SetActive(true);
                manager.DisableAllPlugins();
                Assert.True(draw.IsActive());
                select.SetActive(false);
                draw.SetActive(false);
                Assert.False(select.IsActive());
                Assert.Null(manager.GetMenuItems());
            }
        }
    }
}
