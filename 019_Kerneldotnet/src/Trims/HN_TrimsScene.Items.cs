using System;
using System.Collections.Generic;

namespace Kernel.dotnet.Trims
{
    public partial class HN_TrimsScene
    {
        /// <summary>
        /// A new native trims scene and the viewer's scene over it.
        /// </summary>
        public unsafe HN_TrimsScene()
        {
            _nativeScene = Module1.H_TrimsScene_new();
            _scene = new HN_Scene();
        }

        /// <summary>
        /// Routes the progress of the scene's kernel work to a background worker.
        /// </summary>
        public unsafe void SetEventCallback(IntPtr reportProgress, H_K_BackgroundWorkerEvent* workerEvent)
        {
            _event = workerEvent;
            Module1.H_TrimsScene_SetEvent(_nativeScene, reportProgress, workerEvent);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Builds the scene's edges for the edge type over the variables of the construction.
        /// False when the kernel could not build them.
        /// </summary>
        public unsafe bool Initialize(HP_EdgeTypePtr edge, H_VariableExpressionListPtr veList)
        {
            bool done = Module1.H_TrimsScene_Initialize(_nativeScene, edge.ToPointer(), veList != null ? veList.ToPointer() : null);
            GC.KeepAlive(this);
            return done;
        }

        /// <summary>
        /// The articles that may be chosen for a kind of trims.
        /// </summary>
        public unsafe List<HN_ContentItem> GetArticles(eTrimsType type)
        {
            List<HN_ContentItem> articles = new List<HN_ContentItem>();
            int count = Module1.H_TrimsScene_GetArticleCount(_nativeScene, (int)type);
            for (int i = 0; i < count; i++)
                articles.Add(new HN_ContentItem(new HN_PermanentDataId(new string(Module1.H_TrimsScene_GetArticleId(_nativeScene, (int)type, i))),
                    new string(Module1.H_TrimsScene_GetArticleDescription(_nativeScene, (int)type, i))));
            GC.KeepAlive(this);
            return articles;
        }

        /// <summary>
        /// Every group of trims (one an edge) of the scene.
        /// </summary>
        public unsafe List<JALDENOR_TrimsGroupPtr> GetItems()
        {
            List<JALDENOR_TrimsGroupPtr> items = new List<JALDENOR_TrimsGroupPtr>();
            int count = Module1.H_TrimsScene_GetItemCount(_nativeScene);
            for (int i = 0; i < count; i++)
                items.Add(new JALDENOR_TrimsGroupPtr(Module1.H_TrimsScene_GetItem(_nativeScene, i)));
            GC.KeepAlive(this);
            return items;
        }

        /// <summary>
        /// The groups of trims that are selected in the scene.
        /// </summary>
        public unsafe List<JALDENOR_TrimsGroupPtr> GetSelectedItems()
        {
            List<JALDENOR_TrimsGroupPtr> selected = new List<JALDENOR_TrimsGroupPtr>();
            foreach (JALDENOR_TrimsGroupPtr item in GetItems())
                if (Module1.H_TrimsGroup_IsSelected(item.ToPointer()))
                    selected.Add(item);
            return selected;
        }

        /// <summary>
        /// Draws the groups again from their values.
        /// </summary>
        public unsafe void RefreshList(List<JALDENOR_TrimsGroupPtr> items)
        {
            foreach (JALDENOR_TrimsGroupPtr item in items)
                Module1.H_TrimsScene_RefreshItem(_nativeScene, item.ToPointer());
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Generates the trims of the groups from their values, then draws them again.
        /// </summary>
        public unsafe void Generate(List<JALDENOR_TrimsGroupPtr> items)
        {
            foreach (JALDENOR_TrimsGroupPtr item in items)
                Module1.H_TrimsScene_GenerateItem(_nativeScene, item.ToPointer());
            RefreshList(items);
        }

        /// <summary>
        /// Writes the trims values of every group into the variable list.
        /// </summary>
        public unsafe void SaveIntoList(H_VariableExpressionListPtr veList)
        {
            foreach (JALDENOR_TrimsGroupPtr item in GetItems())
                for (int f = 0; f < (int)eTrimsType.count; ++f)
                    Module1.H_TrimsScene_SaveValue(veList.ToPointer(), item.ToPointer(), f, item.GetValue((eTrimsType)f));
            GC.KeepAlive(this);
        }
    }
}
