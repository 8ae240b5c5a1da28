/*
 * Drives a native 3D view generator that draws wind-load zones for a wind-load result and turns
 * zone clicks into elevation events. The constructor allocates a 116632-byte native block and
 * constructs the generator in it. Managed_Finalize frees that block with the same size on both the
 * Dispose and the finalizer path. Init stores the native serializer pointer, which UpdateDrawing
 * then passes to the generator together with the zone to highlight. OnZoneClick parses the native
 * zone label and forwards an elevation and one word of the label to InvokeZoneClick.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using Framework3D.Static3D;
using WindLoad;


namespace Ccs
{
	public partial class Dlg_WU_StaticWindZonesVisualization : Framework3D.Static3D.StaticWindZonesVisualization
	{


		public unsafe Dlg_WU_StaticWindZonesVisualization()
		{
			_wnd = null;
			_selectedElevation = 0;
			bool success = false;
			try
			{
				H_Statics3DViewGenerator* memory = (H_Statics3DViewGenerator*)(NativeMethods.@new(116632ul));
				try
				{
					if (memory != null)
					{
						_view = NativeMethods.ConstructStatics3DViewGenerator(memory);
					}
					else
					{
						_view = null;
					}
				}
				catch
				{
					// If the native constructor throws, the raw block is freed here and the
					// exception rethrown, so _view never keeps a half-built generator.
					if (memory != null)
					{
						NativeMethods.delete(memory, 116632ul);
					}
					throw;
				}
				Size size = new Size(1000, 1000);
				this.Size = size;
				GC.KeepAlive(this);
				success = true;
			}
			finally
			{
				if (!success)
				{
					base.Dispose(true);
				}
			}
		}


		public override unsafe void Init(H_WindLoadResultSerializerWrapper serializer)
		{
			_wSerializer = serializer;
			System.IntPtr ptr = serializer.ToNative();
			_serializer = (H_WindLoadResultSerializer*)ptr.ToPointer();
			GC.KeepAlive(this);
		}


		/// <summary>
		/// Shows the zones again with selectedZone highlighted; the volumes stay as drawn.
		/// </summary>
		public override unsafe void UpdateDrawing(string selectedZone)
		{
			if (_view != null)
			{
				NativeMethods.Statics3DViewGenerator_UpdateZones(_view, _serializer, selectedZone);
			}
			Invalidate();
			GC.KeepAlive(this);
		}


		public unsafe void OnZoneClick(sbyte* /* In */ szZone)
		{
			int zone;
			string[] zoneTypeText;
			
			string szZoneString = new string(szZone);
			if (string.IsNullOrEmpty(szZoneString))
			{
				GC.KeepAlive(this);
				return;
			}
			zoneTypeText = szZoneString.Split(new char[1] { ' ' });
			// The label is split on single spaces. Word 1 must parse as an integer, and word 6 is
			// passed on as is, so the label needs at least seven words.
			zone = int.Parse(zoneTypeText[1]);
			_selectedElevation = zone;
			// Zones 3 and 4 fold onto elevations 1 and 2, so a label whose second word is 4 gives
			// _selectedElevation 2. Any other number passes through unchanged.
			if (zone == 3)
				_selectedElevation = 1;
			if (zone == 4)
				_selectedElevation = 2;
			InvokeZoneClick(_selectedElevation, zoneTypeText[6]);
		}


		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					Managed_Dispose();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				try
				{
					// The finalizer path frees the native generator too, because the garbage
					// collector does not reclaim that memory.
					Managed_Finalize();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}
		unsafe CView3DWnd* _wnd;
		unsafe H_Statics3DViewGenerator* _view;
		H_WindLoadResultSerializerWrapper _wSerializer;
		unsafe H_WindLoadResultSerializer* _serializer;
		int _selectedElevation;
		private void Managed_Dispose()
		{
			Managed_Finalize();
		}
		// The view generator goes with the block it was built in (the size given to new); the
		// serializer belongs to its wrapper.
		private unsafe void Managed_Finalize()
		{
			if (_view != null)
			{
				NativeMethods.delete(_view, 116632ul);
				_view = null;
			}
			_serializer = null;
			_wSerializer = null;
		}
	}
}
