/*
 * Variable subclass whose private helper passes the inherited pointer through Module1.wxo and then
 * Module1.wxr to reach an H_ArticleValue pointer.
 */
using System;
using ContextUtils;
namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// An variable that holds the article ID.
    /// </summary>
    [ContextClass(TranslateID = 1091, DefaultLabel = "Variable Article ID")]
    public unsafe class VariableArticleID : Variable
    {
        private global::H_ArticleValue* getArticleValue()
        {
            global::H_ArticleValue* returnValue = Module1.wxr(Module1.wxo(this.pointer));
            GC.KeepAlive(this);
            return returnValue;
        }
    }
}
