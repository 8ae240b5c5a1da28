/*
 * Gets a piece article's database id: the pointer is viewed as an HP_Article for huc, and the
 * native code text is copied into a string and passed to H_DbIdPtr.Create.
 */
using System;
using System.Runtime.CompilerServices;
using Kernel.dotnet;


namespace Kernel.dotnet
{
    public partial class HP_PieceArticlePtr : PieceArticlePtrBase
    {
        public unsafe HP_PieceArticlePtr(HP_PieceArticle* t) : base(t) { }
        public unsafe H_DbIdPtr GetDbId()
        {
			H_DbIdPtr res = H_DbIdPtr.Create(new string(Module1.huc((HP_Article*)pointer))) ;
			System.GC.KeepAlive(this);
			return res;
        }
        
    }
}
