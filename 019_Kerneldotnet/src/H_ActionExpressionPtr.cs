/*
 * Keeps a managed mirror of a native action expression's variable list next to the native list
 * itself. The constructor wraps every native variable in order, and AddVariable and
 * SuppressVariable change both lists together, so the two match only while changes go through this
 * class. NextItem and Reset walk the mirror with a shared cursor. The remaining members read and
 * write native fields in place, narrowing values to the native width on write.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;


namespace Kernel.dotnet
{
    public class H_ActionExpressionPtr : ActionExpressionHandle
    {
        /// <summary>
        /// Managed wrappers of the native variables, in native order. NextItem hands out these same
        /// objects, which is what SuppressVariable needs to find them.
        /// </summary>
        private unsafe List<H_VariableActionPtr> _variableList;
        
        H_VariableArticleExpressionPtr _articleVariableExpression;

        /// <summary>
        /// A new native action, with no variables.
        /// </summary>
        public unsafe H_ActionExpressionPtr() : this(Module1.H_ActionExpression_New()) { }

        /// <summary>
        /// Wraps a native action: its variables are tracked in the order of the native list.
        /// </summary>
        public unsafe H_ActionExpressionPtr(H_ActionExpression* t) : base(t)
        {
            _variableList = new List<H_VariableActionPtr>();
            // The count is read once, so the mirror holds the native list as it is at this point.
            pf* list = Module1.iwy(pointer);
            int count = Module1.H_VariableActionList_Count(list);
            for (int i = 0; i < count; i++)
                _variableList.Add(new H_VariableActionPtr(Module1.H_VariableActionList_At(list, i)));
            _articleVariableExpression = new H_VariableArticleExpressionPtr(Module1.H_ActionExpression_GetArticleVariableExpression(pointer));
        }

        /// <summary>
        /// Removes the variable from the native list and from the tracked ones.
        /// </summary>
        public unsafe void SuppressVariable(H_VariableActionPtr variable)
        {
            // List.Remove matches by reference here, so only a wrapper taken from this object
            // through AddVariable or NextItem leaves the mirror. A fresh wrapper of the same
            // native variable leaves the native list but stays mirrored.
            Module1.H_VariableActionList_Remove(Module1.iwy(pointer), variable.ToPointer());
            _variableList.Remove(variable);
            System.GC.KeepAlive(this);
        }

        public unsafe string Comment
        {
            get { string res = new string(Module1.H_ActionExpression_GetComment(pointer)); System.GC.KeepAlive(this); return res; }
            set { Module1.H_ActionExpression_SetComment(pointer, value); System.GC.KeepAlive(this); }
        }

        public unsafe int InsertionPointType
        {
            get { int res = Module1.H_ActionExpression_GetInsertionPointType(pointer); System.GC.KeepAlive(this); return res; }
            set { Module1.H_ActionExpression_SetInsertionPointType(pointer, value); System.GC.KeepAlive(this); }
        }

        // The kernel's editors of the side plane, the row and the insertion point.
        public unsafe void EditSideP() { Module1.H_ActionExpression_EditSideP(pointer); System.GC.KeepAlive(this); }
        public unsafe void EditRowType() { Module1.H_ActionExpression_EditRowType(pointer); System.GC.KeepAlive(this); }
        public unsafe void EditInsP() { Module1.H_ActionExpression_EditInsP(pointer); System.GC.KeepAlive(this); }
        
        
        public unsafe H_VariableActionPtr AddVariable()
        {
            // 200 bytes are allocated, then hwq runs on them inside try. The flag is set only once
            // hwq returns, so finally frees the block only when hwq throws. A null allocation
            // leaves t null, and that null still goes to ixa and is wrapped.
            H_VariableActionExpression* t1 = (H_VariableActionExpression*)Module1.@new(200);
            H_VariableActionExpression* t;
            bool _release_0 = false;
            try
            {
                if (t1 != null)
                {
					t = Module1.hwq(t1);
                    _release_0 = true;
                }
                else
                {
                    t = null;
                    _release_0 = true;
                }
            }
            finally
            {
                if (!_release_0)
                {
                    Module1.delete(t1, 200);
                }
            }
            // The new variable goes to the end of both lists, so a NextItem walk in progress still
            // reaches it.
            Module1.ixa(Module1.iwy(pointer), t);
            H_VariableActionPtr res = new H_VariableActionPtr(t);
            _variableList.Add(res);
            System.GC.KeepAlive(this); return res; 
        }
        
        /// <summary>
        /// Cursor of NextItem, left where it is by SuppressVariable. With items a, b, c and index
        /// 2, removing a leaves b, c, and the next call returns null.
        /// </summary>
        private int index;
        
        public H_VariableActionPtr NextItem()
        {
            int i = index;
            if (i < _variableList.Count)
            {
                H_VariableActionPtr res = _variableList[i];
                ++index;
                return res;
            }
            return null;
        }
        public void Reset()
        {
            index = 0;
        }
        
        
        //	H_NodeTypeTreatmentExpression
		public unsafe int RowType
        {
            get
            {
				// hsc gives the address of the row type field. The setter writes one signed byte
				// there, so 200 is stored as -56.
				int res = *Module1.hsc((H_NodeTypeTreatmentExpression*)pointer ); ;
                System.GC.KeepAlive(this); return res; 
            }
            set
            {
				*(sbyte*)Module1.hsc((H_NodeTypeTreatmentExpression*)pointer) = (sbyte)value;
                System.GC.KeepAlive(this); 
            }
        }
        
        public unsafe int Type
        {
            get
            {
				// The setter writes a short, so 70000 is stored as 4464.
				int res = *Module1.hsa((H_NodeTypeTreatmentExpression*)pointer ); ;
                System.GC.KeepAlive(this); return res; 
            }
            set
            {
				*(short*)Module1.hsa((H_NodeTypeTreatmentExpression*)pointer) = (short)value;
                System.GC.KeepAlive(this); 
            }
        }
        
        public unsafe int SidePlaneType
        {
            get
            {
            // The field sits behind two steps: the long at hsv's address is passed to hsw, and one
            // signed byte at hsw's address is read or written.
            int res = *(sbyte*)Module1.hsw(*(long*)Module1.hsv(pointer ));
                System.GC.KeepAlive(this); return res; 
            }
            set
            {
                *(sbyte*)Module1.hsw(*(long*)Module1.hsv(pointer)) = (sbyte)value;
                System.GC.KeepAlive(this);
            }
            
        }
        
        public H_VariableArticleExpressionPtr ArticleVariableExpression
        {
            get { return _articleVariableExpression; }
        }
    }
    
}
