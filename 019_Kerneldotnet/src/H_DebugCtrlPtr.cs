/*
 * Gives managed access to the native debug controller and the trace tree it produces.
 * H_DebugCtrlPtr is a lazily created singleton whose members ask Module1.gni() for the native
 * controller on every call. From it comes the trace control, which builds variable lists for an
 * instance and command number. Tree items expose a tag, an image index, start and end ticks and a
 * children list. The handle classes keep the raw pointer and compare pointers by address; for
 * tags, items and trace controls they also free native memory in Release.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Kernel.dotnet
{
public partial class H_TreeItemTagPtr : TreeItemTagHandle
	{
		public unsafe H_TreeItemTagPtr(H_TreeItemTag* t) : base(t) { }

		/* public members */
		public unsafe int GetInstanceNr()
		{
			 // Reads the first int stored at the tag's address directly, without a native accessor
			 // call.
			 int Return_0 =  * (int*)pointer;
				 GC.KeepAlive(this);

			return Return_0;
		}
	}

public class TreeItemTagHandle
	{
	protected unsafe H_TreeItemTag* pointer;

		/* public constructors */
		public unsafe TreeItemTagHandle(H_TreeItemTag * t)
		{
			this.pointer = t;
		}
		/* public members */
		public unsafe virtual H_TreeItemTag* ToPointer()
		{
			return this.pointer;
		}
		public unsafe virtual void Release()
		{
			// Frees the tag's memory without a native destructor call, unlike the item and
			// trace-control handles, then clears the pointer.
			Module1.delete((void *)(this.pointer), 8);
			this.pointer = null;
		}
		public unsafe virtual bool PointersAreEquals(TreeItemTagHandle another)
		{
			bool tmpBool0 = ((long)this.pointer == (long)another.ToPointer());
			GC.KeepAlive(this);


			return tmpBool0;
		}

	}

public partial class H_TreeItemPtr : TreeItemHandle
	{
		public unsafe H_TreeItemPtr(H_TreeItem* t) : base(t) { }
	private List<H_TreeItemPtr> m_plChildren;

		/* public members */
		public unsafe H_TreeItemTagPtr TagP()
		{
			// Each call builds a new tag wrapper over the native tag address returned for this
			// item.
			H_TreeItemTagPtr Return_0 = new H_TreeItemTagPtr(Module1.hmc(this.pointer));
			GC.KeepAlive(this);

			return Return_0;
		}
		public unsafe uint GetImage()
		{
			uint Return_0 = Module1.hma(this.pointer);
			GC.KeepAlive(this);

			return Return_0;
		}
		public unsafe uint StartTick()
		{
			uint Return_0 = Module1.hmd(this.pointer);
			GC.KeepAlive(this);

			return Return_0;
		}
		public unsafe uint EndTick()
		{
			uint Return_0 = Module1.hme(this.pointer);
			GC.KeepAlive(this);

			return Return_0;
		}
		public List<H_TreeItemPtr> Children
		{
			get
			{
				return m_plChildren;
			}
		}
	}

public class TreeItemHandle
	{
	protected unsafe H_TreeItem* pointer;

		/* public constructors */
		public unsafe TreeItemHandle(H_TreeItem * t)
		{
			this.pointer = t;
		}
		/* public members */
		public unsafe virtual H_TreeItem* ToPointer()
		{
			return this.pointer;
		}
		public unsafe virtual void Release()
		{
			H_TreeItem* item = this.pointer;

			if(item != null)
				{
					// The native destructor runs first and the memory is freed after it; the null
					// check makes a second Release only clear the field.
					Module1.his(item);
					Module1.delete((void *)(item), 72);
				}

			this.pointer = null;
		}
		public unsafe virtual bool PointersAreEquals(TreeItemHandle another)
		{
			bool tmpBool0 = ((long)this.pointer == (long)another.ToPointer());
			GC.KeepAlive(this);


			return tmpBool0;
		}

	}

public partial class H_DebugTraceCtrlPtr : DebugTraceCtrlHandle
	{
		public unsafe H_DebugTraceCtrlPtr(H_DebugTraceCtrl* t) : base(t) { }

		/* public members */
		public unsafe H_VariableListPtr MakeTreeItemVarList(int A_iInstance, int A_CommandNr, bool includeOnlyChanges)
		{
			// includeOnlyChanges is passed to the native builder together with the instance and
			// command numbers, and the returned native list pointer is wrapped in a new
			// H_VariableListPtr.
			H_VariableListPtr Return_0 = new H_VariableListPtr(Module1.hje(this.pointer, A_iInstance, A_CommandNr, includeOnlyChanges));
			GC.KeepAlive(this);

			return Return_0;
		}
		public unsafe H_VariableListPtr GetVariables(int A_iInstance, int A_CommandNr)
		{
			H_VariableListPtr Return_0 = new H_VariableListPtr(Module1.hjc(this.pointer, A_iInstance, A_CommandNr));
			GC.KeepAlive(this);

			return Return_0;
		}
	}

public class DebugTraceCtrlHandle
	{
	protected unsafe H_DebugTraceCtrl* pointer;

		/* public constructors */
		public unsafe DebugTraceCtrlHandle(H_DebugTraceCtrl * t)
		{
			this.pointer = t;
		}
		/* public members */
		public unsafe virtual H_DebugTraceCtrl* ToPointer()
		{
			return this.pointer;
		}
		public unsafe virtual void Release()
		{
			H_DebugTraceCtrl* ctrl = this.pointer;

			if(ctrl != null)
				{
					Module1.hit(ctrl);
					Module1.delete((void *)(ctrl), 152);
				}

			this.pointer = null;
		}
		public unsafe virtual bool PointersAreEquals(DebugTraceCtrlHandle another)
		{
			bool tmpBool0 = ((long)this.pointer == (long)another.ToPointer());
			GC.KeepAlive(this);


			return tmpBool0;
		}

	}

public class H_DebugCtrlPtr
	{
	private static H_DebugCtrlPtr _instance;

		/* private constructors */
		private unsafe H_DebugCtrlPtr(H_DebugCtrl* d)
		{
		}

		/* public members */
		public static unsafe H_DebugCtrlPtr GetInstance()
		{
			// No lock guards this check, so concurrent first calls can each create an instance;
			// the constructor stores nothing, so such instances behave alike.
			if(_instance == null)
				{
					// The native controller is passed in but not kept; each member fetches it
					// again with gni().
					_instance = new H_DebugCtrlPtr(Module1.gni());
				}

			return _instance;
		}
		public unsafe void OnExecuteTillEnd(bool collectVariables, bool showWarningsInfos)
		{
			// collectVariables and showWarningsInfos go straight to the native run, and no result
			// is returned.
			Module1.hiu(Module1.gni(), collectVariables, showWarningsInfos);
		}
		public unsafe H_DebugTraceCtrlPtr GetDebugTraceCtrl()
		{
			H_DebugTraceCtrlPtr Return_0 = new H_DebugTraceCtrlPtr(Module1.hir(Module1.gni()));
			GC.KeepAlive(this);

			return Return_0;
		}
		public unsafe void ShrinkConstruction()
		{
			// hiz returns the address of a value, which is read and passed by value to hiy.
			Module1.hiy(*Module1.hiz(Module1.gni()));
		}
	}
}
