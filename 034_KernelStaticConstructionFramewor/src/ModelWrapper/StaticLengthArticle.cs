/*
 * Wraps a native length article pointer, exposing its material, section, IX, IY, WX and WY as
 * properties along with a title and an edit flag. Initialize stores the pointer and title and
 * calls RefreshScene. While the pointer is null, every numeric getter returns zero and every
 * setter does nothing. Disposal, whether explicit or from the finalizer, releases only the native
 * scene this object owns, never the article.
 */
using Kernel.dotnet;
using System;
using System.Runtime.InteropServices;
using std;
using System.Runtime.ExceptionServices;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
	[StructLayout(LayoutKind.Auto)]
	public partial class StaticLengthArticle : IDisposable
	{
		/// <summary>
		/// Set by Initialize and handed out by GetArticle; no method here frees it.
		/// </summary>
		private unsafe HP_LengthArticle* _lengthArticle;

		private string _title;

		private HN_Scene _scene;

		/// <summary>
		/// The owned 16-byte native scene, released by DisposeScene.
		/// </summary>
		private unsafe NativeScene* _nativeScene;

		private bool _editable;

		/// <summary>
		/// Only this overload sets _editable, and it does so after RefreshScene; the internal
		/// overload keeps the previous flag.
		/// </summary>
		public unsafe void Initialize(IntPtr lengthArticle, string title, [MarshalAs(UnmanagedType.U1)] bool enableEdit)
		{
			_lengthArticle = (HP_LengthArticle*)(void*)lengthArticle;
			_title = title;
			RefreshScene();
			_editable = enableEdit;
		}

		internal unsafe void Initialize(HP_LengthArticle* lengthArticle, string title)
		{
			_lengthArticle = lengthArticle;
			_title = title;
			RefreshScene();
		}

		internal unsafe HP_LengthArticle* GetArticle()
		{
			return _lengthArticle;
		}

		private void Destroy()
		{
			DisposeScene();
		}

		/// <summary>
		/// Shuts the scene down with Module1.nze, frees its 16 bytes and nulls the field, so a
		/// second call finds null and skips.
		/// </summary>
		private unsafe void DisposeScene()
		{
			NativeScene* nativeScene = _nativeScene;
			if (nativeScene != null)
			{
				Module1.nze((NativeSceneBase*)(void*)nativeScene);
				Module1.delete(nativeScene, 16uL);
				_nativeScene = null;
			}
			GC.KeepAlive(this);
		}

		public HN_Scene GetScene()
		{
			return _scene;
		}

		/// <summary>
		/// Never returns null: a missing title reads as an empty string.
		/// </summary>
		public string Title
		{
			get
			{
				string text = _title;
				string result;
				if (text != null)
				{
					result = text;
				}
				else
				{
					GC.KeepAlive(this);
					result = string.Empty;
				}
				return result;
			}
		}

		/// <summary>
		/// The native value is a byte. The getter widens it, and the setter truncates with a cast
		/// that is unchecked by default, so 300 is stored as 44.
		/// </summary>
		public unsafe int Material
		{
			get
			{
				HP_LengthArticle* lengthArticle = _lengthArticle;
				int result;
				if (lengthArticle != null)
				{
					byte b = Module1.obc((HP_Article*)(void*)lengthArticle);
					GC.KeepAlive(this);
					result = b;
				}
				else
				{
					result = 0;
				}
				return result;
			}
			set
			{
				HP_LengthArticle* lengthArticle = _lengthArticle;
				if (lengthArticle != null)
				{
					Module1.obd((HP_Article*)(void*)lengthArticle, (byte)value);
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// Reads and writes through the sub-object that Module1.obh returns, not through the
		/// article directly.
		/// </summary>
		public unsafe double Section
		{
			get
			{
				HP_LengthArticle* lengthArticle = _lengthArticle;
				double result;
				if (lengthArticle != null)
				{
					double sectionArea = *Module1.obt(Module1.obh(lengthArticle));
					GC.KeepAlive(this);
					result = sectionArea;
				}
				else
				{
					result = 0.0;
				}
				return result;
			}
			set
			{
				HP_LengthArticle* lengthArticle = _lengthArticle;
				if (lengthArticle != null)
				{
					Module1.obs(Module1.obh(lengthArticle), value);
					GC.KeepAlive(this);
				}
			}
		}

		public bool Editable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return _editable;
			}
		}

		/// <summary>
		/// IX, IY, WX and WY share one pattern: the getter dereferences the pointer a Module1 call
		/// returns, and the setter passes the value to a paired Module1 call.
		/// </summary>
		public unsafe double IX
		{
			get
			{
				HP_LengthArticle* lengthArticle = _lengthArticle;
				double result;
				if (lengthArticle != null)
				{
					double inertiaX = *Module1.obi(lengthArticle);
					GC.KeepAlive(this);
					result = inertiaX;
				}
				else
				{
					result = 0.0;
				}
				return result;
			}
			set
			{
				HP_LengthArticle* lengthArticle = _lengthArticle;
				if (lengthArticle != null)
				{
					Module1.obn(lengthArticle, value);
					GC.KeepAlive(this);
				}
			}
		}

		public unsafe double IY
		{
			get
			{
				HP_LengthArticle* lengthArticle = _lengthArticle;
				double result;
				if (lengthArticle != null)
				{
					double inertiaY = *Module1.obk(lengthArticle);
					GC.KeepAlive(this);
					result = inertiaY;
				}
				else
				{
					result = 0.0;
				}
				return result;
			}
			set
			{
				HP_LengthArticle* lengthArticle = _lengthArticle;
				if (lengthArticle != null)
				{
					Module1.obo(lengthArticle, value);
					GC.KeepAlive(this);
				}
			}
		}

		public unsafe double WX
		{
			get
			{
				HP_LengthArticle* lengthArticle = _lengthArticle;
				double result;
				if (lengthArticle != null)
				{
					double modulusX = *Module1.obl(lengthArticle);
					GC.KeepAlive(this);
					result = modulusX;
				}
				else
				{
					result = 0.0;
				}
				return result;
			}
			set
			{
				HP_LengthArticle* lengthArticle = _lengthArticle;
				if (lengthArticle != null)
				{
					Module1.obp(lengthArticle, value);
					GC.KeepAlive(this);
				}
			}
		}

		public unsafe double WY
		{
			get
			{
				HP_LengthArticle* lengthArticle = _lengthArticle;
				double result;
				if (lengthArticle != null)
				{
					double modulusY = *Module1.obm(lengthArticle);
					GC.KeepAlive(this);
					result = modulusY;
				}
				else
				{
					result = 0.0;
				}
				return result;
			}
			set
			{
				HP_LengthArticle* lengthArticle = _lengthArticle;
				if (lengthArticle != null)
				{
					Module1.obq(lengthArticle, value);
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// Both paths end in DisposeScene, so the native scene is freed even when Dispose is never
		/// called.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
			}
			else
			{
				DisposeScene();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Runs Dispose(false) unless Dispose has already suppressed finalization.
		/// </summary>
		~StaticLengthArticle()
		{
			Dispose(false);
		}
	}
}
