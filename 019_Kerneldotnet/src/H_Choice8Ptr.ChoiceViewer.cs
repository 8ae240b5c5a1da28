using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    // What the choice viewer (047 Dlg_WPF_ChoiceViewer) asks of a choice beside H_Choice8Ptr.cs: the choice of a
    // record id, all of its values, and the article codes of one value.
    public partial class H_Choice8Ptr
    {
        /// <summary>A new native choice read from the record of that id.</summary>
        public static unsafe H_Choice8Ptr Create(H_DbIdPtr dbId)
        {
            var choice = new H_Choice8Ptr(Module1.H_Choice8_Create(dbId.ToPointer()));
            GC.KeepAlive(dbId);
            return choice;
        }

        /// <summary>Frees a choice made by <see cref="Create"/>; a second call does nothing.</summary>
        public unsafe void Release()
        {
            if (this.pointer != null)
                Module1.H_Choice8_Delete(this.pointer);
            this.pointer = null;
        }

        /// <summary>Every value of the choice, its id to its text, in the kernel's order.</summary>
        public unsafe Dictionary<int, string> GetFullList()
        {
            var list = new Dictionary<int, string>();
            int count = Module1.H_Choice8_FullListCount(this.pointer);
            for (int i = 0; i < count; i++)
            {
                int id = Module1.H_Choice8_FullListIndex(this.pointer, i);
                list[id] = Marshal.PtrToStringAnsi(Module1.H_Choice8_FullListText(this.pointer, i)) ?? "";
            }
            GC.KeepAlive(this);
            return list;
        }

        /// <summary>The article codes of the value of that id, in the list of that language.</summary>
        public unsafe List<string> GetArticleList(eLanguageCode language, int choiceId)
        {
            var articles = new List<string>();
            int count = Module1.H_Choice8_ArticleCount(this.pointer, (int)language, choiceId);
            for (int i = 0; i < count; i++)
                articles.Add(Marshal.PtrToStringAnsi(Module1.H_Choice8_Article(this.pointer, (int)language, choiceId, i)) ?? "");
            GC.KeepAlive(this);
            return articles;
        }
    }
}
