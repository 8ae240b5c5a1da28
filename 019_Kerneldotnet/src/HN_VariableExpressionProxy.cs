/*
 * Mirrors a native variable expression proxy as bindable strings. The pointer constructor or
 * UpdateCliObj copies name, expression and value text from native memory into fields, and each
 * property setter raises PropertyChanged. Writes to Name, Expression or Value change only the
 * managed fields, never the native objects. The parameterless constructor leaves both pointers
 * null, so SetExpressionProxy must come before UpdateCliObj or the source checks.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Kernel.dotnet
{
public partial class HN_VariableExpressionProxy : INotifyPropertyChanged
	{
        private string _name;
        private string _expression;
        private string _value;

	private unsafe H_VariableExpressionProxy* _varExprProxy;
    	private unsafe H_VariableExpression* _varExpr;
    public unsafe HN_VariableExpressionProxy(H_VariableExpressionProxy* expr)
		{
			this._varExprProxy = expr;
			// The variable expression is obtained from the proxy, so the two pointers are always
			// set together, both here and in SetExpressionProxy.
			this._varExpr = Module1.hgj(expr);
			this.UpdateCliObj();
		}
		public unsafe HN_VariableExpressionProxy()
		{
			this._varExprProxy = null;
			this._varExpr = null;
		}
		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
				string PropName = "Name";
	
				raise_PropertyChanged(this, new PropertyChangedEventArgs(PropName));
			}
		}
		public string Expression
		{
			get
			{
				return this._expression;
			}
			set
			{
				this._expression = value;
				string PropName = "Expression";
	
				raise_PropertyChanged(this, new PropertyChangedEventArgs(PropName));
			}
		}
		public string Value
		{
			get
			{
				return this._value;
			}
			set
			{
				this._value = value;
				string PropName = "Value";
	
				raise_PropertyChanged(this, new PropertyChangedEventArgs(PropName));
			}
		}
		/// <summary>
		/// Reads the variable's name and expression, and the proxy's value text, again from the
		/// native objects; each property raises PropertyChanged.
		/// </summary>
		public unsafe void UpdateCliObj()
		{
			this.Name = new string(Module1.H_VariableExpression_GetName(this._varExpr));
			this.Expression = new string(Module1.H_VariableExpression_GetExpression(this._varExpr));
			this.Value = new string(Module1.H_VariableExpressionProxy_GetValueText(this._varExprProxy));
			GC.KeepAlive(this);
		}

		public unsafe bool IsCustomerVariable()
		{
			// Customer and Template are two values of the proxy's source list; a proxy from any
			// other source makes both checks return false.
			bool bValue = (Module1.hgi(this._varExprProxy) == H_VariableExpressionProxy.SourceList.Customer);
			GC.KeepAlive(this);


			return bValue;
		}
		public unsafe bool IsTemplateVariable()
		{
			bool tmpBool0 = (Module1.hgi(this._varExprProxy) == H_VariableExpressionProxy.SourceList.Template);
			GC.KeepAlive(this);


			return tmpBool0;
		}
		public unsafe H_VariableExpressionProxy* ToPointer()
		{
			return this._varExprProxy;
		}
		/// <summary>
		/// Only re-points the wrapper; the managed strings keep their old values until UpdateCliObj
		/// is called.
		/// </summary>
		public unsafe void SetExpressionProxy(H_VariableExpressionProxy* expr)
		{
			this._varExprProxy = expr;
			this._varExpr = Module1.hgj(expr);
			GC.KeepAlive(this);
		}
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/* protected methods */
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The handler is copied to a local first, so a subscriber removed between the null
			// check and the call cannot cause a null invocation.
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if(handler != null)
				{
					handler(sender, e);
				}
		}
public void OnPropertyChanged(string info)
{
	raise_PropertyChanged(this, new PropertyChangedEventArgs(info));
}
	}

}
