/*
 * Turns the visual pens and brushes held by the base resource into GDI objects for five element
 * states: basic, selected, hovering, grouped and not selectable. For each state it keeps a raw GDI
 * handle and a managed System.Drawing pen or brush. OnPenChanged and OnBrushChanged release the
 * old objects and then rebuild both kinds. Texture brushes also keep the image they were made
 * from. Dispose, called directly or from the finalizer, deletes handles, managed objects and
 * images once, guarded by mDisposed.
 */
using System;
using Presentation.VisualDrawing;
using Presentation.VisualDrawing.Graphics;

namespace Presentation.Winforms.GdiDrawingControl
{
	public class GdiGraphicsResource : VisualGraphicsResource
	{
		#region Attributs

		/// <summary>
		/// Raw GDI pen handles made by Visual2GdiConverter.CreateGdiPen. They are zero until the
		/// first OnPenChanged that has a basic visual pen, and DisposePens deletes them with
		/// Gdi.DeleteObject.
		/// </summary>
		private nint mHBasicPen;
		private nint mHSelectedPen;
		private nint mHHoveringPen;
		private nint mHGroupedPen;
		private nint mHNotSelectablePen;
		/// <summary>
		/// Raw GDI brush handles made by CreateGdiBrush in OnBrushChanged and deleted in
		/// DisposeBrushes.
		/// </summary>
		private nint mHBasicBrush;
		private nint mHSelectedBrush;
		private nint mHHoveringBrush;
		private nint mHGroupedBrush;
		private nint mHNotSelectableBrush;
		/// <summary>
		/// Set only for a state whose visual brush has the Texture style, through the out argument
		/// of Convert. Only DisposeBrushTextures releases them and resets them to null.
		/// </summary>
		private System.Drawing.Image? mBasicBrushTexture;
		private System.Drawing.Image? mSelectedBrushTexture;
		private System.Drawing.Image? mHoveringBrushTexture;
		private System.Drawing.Image? mGroupedBrushTexture;
		private System.Drawing.Image? mNotSelectableBrushTexture;

		/// <summary>
		/// Lets Dispose run its release steps once, whether it is reached from user code or from
		/// the finalizer.
		/// </summary>
		private bool mDisposed = false;

		#endregion

		#region Properties

		/// <summary>
		/// Every pen handle getter tests the base basic visual pen, not the pen of its own state,
		/// and returns zero while that pen is null. A zero handle therefore means the resource has
		/// no pens.
		/// </summary>
		public nint HBasicPen
		{
			get
			{
				if (mVBasicPen == null)
					return IntPtr.Zero;
				return mHBasicPen;
			}
		}

		public nint HSelectedPen
		{
			get
			{
				if (mVBasicPen == null)
					return IntPtr.Zero;
				return mHSelectedPen;
			}
		}

		public nint HHoveringPen
		{
			get
			{
				if (mVBasicPen == null)
					return IntPtr.Zero;
				return mHHoveringPen;
			}
		}

		public nint HGroupedPen
		{
			get
			{
				if (mVBasicPen == null)
					return IntPtr.Zero;
				return mHGroupedPen;
			}
		}

		public nint HNotSelectablePen
		{
			get
			{
				if (mVBasicPen == null)
					return IntPtr.Zero;
				return mHNotSelectablePen;
			}
		}

		/// <summary>
		/// The brush handle getters follow the same rule, gated on the basic visual brush.
		/// </summary>
		public nint HBasicBrush
		{
			get
			{
				if (mVBasicBrush == null)
					return IntPtr.Zero;
				return mHBasicBrush;
			}
		}

		public nint HHoveringBrush
		{
			get
			{
				if (mVBasicBrush == null)
					return IntPtr.Zero;
				return mHHoveringBrush;
			}
		}

		public nint HSelectedBrush
		{
			get
			{
				if (mVBasicBrush == null)
					return IntPtr.Zero;
				return mHSelectedBrush;
			}
		}

		public nint HGroupedBrush
		{
			get
			{
				if (mVBasicBrush == null)
					return IntPtr.Zero;
				return mHGroupedBrush;
			}
		}

		public nint HNotSelectableBrush
		{
			get
			{
				if (mVBasicBrush == null)
					return IntPtr.Zero;
				return mHNotSelectableBrush;
			}
		}

		/// <summary>
		/// Managed counterparts of the handles, used for GDI+ drawing such as
		/// GdiVisualLine.DrawImpl. They stay null until pens or brushes have been built.
		/// </summary>
		public System.Drawing.Pen? BasicPen { get; private set; }
		public System.Drawing.Pen? SelectedPen { get; private set; }
		public System.Drawing.Pen? HoveringPen { get; private set; }
		public System.Drawing.Pen? GroupedPen { get; private set; }
		public System.Drawing.Pen? NotSelectablePen { get; private set; }

		public System.Drawing.Brush? BasicBrush { get; private set; }
		public System.Drawing.Brush? SelectedBrush { get; private set; }
		public System.Drawing.Brush? HoveringBrush { get; private set; }
		public System.Drawing.Brush? GroupedBrush { get; private set; }
		public System.Drawing.Brush? NotSelectableBrush { get; private set; }

		#endregion

		#region Constructeurs / Destructeurs

		public GdiGraphicsResource()
			: this(IdProvider.Provider.NewGuid())
		{ }

		public GdiGraphicsResource(Guid pId)
			: base(pId)
		{

		}

		/// <summary>
		/// Releases the GDI handles even when the owner never called Dispose, because the garbage
		/// collector does not reclaim GDI handles.
		/// </summary>
		~GdiGraphicsResource()
		{
			if (mDisposed == false)
				Dispose();
		}

		#endregion

		#region Methodes

		/// <summary>
		/// GDI handles are created anew from the copied visual pens and brushes by the
		/// OnPenChanged and OnBrushChanged that base.Set runs, so each resource owns its own GDI
		/// objects. The managed pens and brushes are cloned, so they are owned separately.
		/// </summary>
		public void Set(GdiGraphicsResource pRsc)
		{
			// Must run before the clones, because base.Set copies the visual pens and brushes that
			// the two null checks below read.
			base.Set(pRsc);

			if (mVBasicPen != null)
			{
				// Requires pRsc to hold managed pens for all five states whenever this resource
				// now has a basic visual pen. If one is null, Clone throws NullReferenceException.
				BasicPen = (System.Drawing.Pen)pRsc.BasicPen!.Clone();
				SelectedPen = (System.Drawing.Pen)pRsc.SelectedPen!.Clone();
				HoveringPen = (System.Drawing.Pen)pRsc.HoveringPen!.Clone();
				GroupedPen = (System.Drawing.Pen)pRsc.GroupedPen!.Clone();
				NotSelectablePen = (System.Drawing.Pen)pRsc.NotSelectablePen!.Clone();
			}
			
			if (mVBasicBrush != null)
			{
				BasicBrush = (System.Drawing.Brush)pRsc.BasicBrush!.Clone();
				SelectedBrush = (System.Drawing.Brush)pRsc.SelectedBrush!.Clone();
				HoveringBrush = (System.Drawing.Brush)pRsc.HoveringBrush!.Clone();
				GroupedBrush = (System.Drawing.Brush)pRsc.GroupedBrush!.Clone();
				NotSelectableBrush = (System.Drawing.Brush)pRsc.NotSelectableBrush!.Clone();
			}
		}

		/// <summary>
		/// Builds a new resource with its own id and copies every setting into it through Set, so
		/// the copy owns separate GDI objects.
		/// </summary>
		public GdiGraphicsResource Copy()
		{
			var rsc = new GdiGraphicsResource(IdProvider.Provider.NewGuid());
			rsc.Set(this);
			return rsc;
		}

		public override VisualGraphicsResource Clone()
		{
			return Copy();
		}

		/// <summary>
		/// Does nothing while there is no basic visual pen. The old handles and managed pens are
		/// released first, because the fields below are overwritten and the old objects would
		/// otherwise stay allocated.
		/// </summary>
		public override void OnPenChanged()
		{
			if (mVBasicPen != null)
			{
				DisposePens();

				mHBasicPen = Visual2GdiConverter.CreateGdiPen(mVBasicPen);
				mHSelectedPen = Visual2GdiConverter.CreateGdiPen(mVSelectedPen);
				mHHoveringPen = Visual2GdiConverter.CreateGdiPen(mVHoveringPen);
				mHGroupedPen = Visual2GdiConverter.CreateGdiPen(mVGroupedPen);
				mHNotSelectablePen = Visual2GdiConverter.CreateGdiPen(mVNotSelectablePen);

				BasicPen = Visual2GdiConverter.Convert(mVBasicPen);
				SelectedPen = Visual2GdiConverter.Convert(mVSelectedPen);
				HoveringPen = Visual2GdiConverter.Convert(mVHoveringPen);
				GroupedPen = Visual2GdiConverter.Convert(mVGroupedPen);
				NotSelectablePen = Visual2GdiConverter.Convert(mVNotSelectablePen);
			}
		}

		public override void OnBrushChanged()
		{

			if (mVBasicBrush != null)
			{
				DisposeBrushes();

				mHBasicBrush = Visual2GdiConverter.CreateGdiBrush(mVBasicBrush);
				mHSelectedBrush = Visual2GdiConverter.CreateGdiBrush(mVSelectedBrush);
				mHHoveringBrush = Visual2GdiConverter.CreateGdiBrush(mVHoveringBrush);
				mHGroupedBrush = Visual2GdiConverter.CreateGdiBrush(mVGroupedBrush);
				mHNotSelectableBrush = Visual2GdiConverter.CreateGdiBrush(mVNotSelectableBrush);

				// Texture brushes go through the overload that returns the image, which is kept in
				// the state's texture field. Other styles use the plain conversion.
				// DisposeBrushTextures releases these images, and Dispose calls it.
				BasicBrush = (mVBasicBrush.Style == VisualBrush.FillStyles.Texture) ? Visual2GdiConverter.Convert(mVBasicBrush, out mBasicBrushTexture): Visual2GdiConverter.Convert(mVBasicBrush);
				SelectedBrush = (mVSelectedBrush.Style == VisualBrush.FillStyles.Texture) ? Visual2GdiConverter.Convert(mVSelectedBrush, out mSelectedBrushTexture) : Visual2GdiConverter.Convert(mVSelectedBrush);
				HoveringBrush = (mVHoveringBrush.Style == VisualBrush.FillStyles.Texture) ? Visual2GdiConverter.Convert(mVHoveringBrush, out mHoveringBrushTexture) : Visual2GdiConverter.Convert(mVHoveringBrush);
				GroupedBrush = (mVGroupedBrush.Style == VisualBrush.FillStyles.Texture) ? Visual2GdiConverter.Convert(mVGroupedBrush, out mGroupedBrushTexture) : Visual2GdiConverter.Convert(mVGroupedBrush);
				NotSelectableBrush = (mVNotSelectableBrush.Style == VisualBrush.FillStyles.Texture) ? Visual2GdiConverter.Convert(mVNotSelectableBrush, out mNotSelectableBrushTexture) : Visual2GdiConverter.Convert(mVNotSelectableBrush);
			}
		}

		public override void OnFontChanged()
		{
			//nothing
		}

		/// <summary>
		/// Sets the flag before releasing anything, so a second call, including the one from the
		/// finalizer, returns at once. Pens, brushes and textures are released before the base
		/// resource.
		/// </summary>
		public override void Dispose()
		{
			if (mDisposed)
				return;
			mDisposed = true;

			DisposePens();
			DisposeBrushes();
			DisposeBrushTextures();

			base.Dispose();
		}

		/// <summary>
		/// Skipped entirely when there is no basic visual pen. Each handle is deleted only when it
		/// is nonzero, and each managed pen only when it is present.
		/// </summary>
		public void DisposePens()
		{
			//Dispose Pens
			if (mVBasicPen != null)
			{
				if (mHBasicPen != IntPtr.Zero)
					Gdi.DeleteObject(mHBasicPen);
				if (mHSelectedPen != IntPtr.Zero)
					Gdi.DeleteObject(mHSelectedPen);
				if (mHHoveringPen != IntPtr.Zero)
					Gdi.DeleteObject(mHHoveringPen);
				if (mHGroupedPen != IntPtr.Zero)
					Gdi.DeleteObject(mHGroupedPen);
				if (mHNotSelectablePen != IntPtr.Zero)
					Gdi.DeleteObject(mHNotSelectablePen);

				BasicPen?.Dispose();
				SelectedPen?.Dispose();
				HoveringPen?.Dispose();
				GroupedPen?.Dispose();
				NotSelectablePen?.Dispose();
			}
		}

		/// <summary>
		/// Follows the same rule as DisposePens, keyed on the basic visual brush. The texture
		/// images are left to DisposeBrushTextures.
		/// </summary>
		public void DisposeBrushes()
		{
			//Dispose Brushes      
			if (mVBasicBrush != null)
			{
				if (mHBasicBrush != IntPtr.Zero)
					Gdi.DeleteObject(mHBasicBrush);
				if (mHSelectedBrush != IntPtr.Zero)
					Gdi.DeleteObject(mHSelectedBrush);
				if (mHHoveringBrush != IntPtr.Zero)
					Gdi.DeleteObject(mHHoveringBrush);
				if (mHGroupedBrush != IntPtr.Zero)
					Gdi.DeleteObject(mHGroupedBrush);
				if (mHNotSelectableBrush != IntPtr.Zero)
					Gdi.DeleteObject(mHNotSelectableBrush);

				BasicBrush?.Dispose();
				SelectedBrush?.Dispose();
				HoveringBrush?.Dispose();
				GroupedBrush?.Dispose();
				NotSelectableBrush?.Dispose();
			}
		}

		/// <summary>
		/// Each image is set to null after disposal, so a repeated call does nothing for images
		/// already released.
		/// </summary>
		public void DisposeBrushTextures()
		{
			if (mBasicBrushTexture != null)
			{
				mBasicBrushTexture.Dispose();
				mBasicBrushTexture = null;
			}
			if (mSelectedBrushTexture != null)
			{
				mSelectedBrushTexture.Dispose();
				mSelectedBrushTexture = null;
			}
			if (mHoveringBrushTexture != null)
			{
				mHoveringBrushTexture.Dispose();
				mHoveringBrushTexture = null;
			}
			if (mGroupedBrushTexture != null)
			{
				mGroupedBrushTexture.Dispose();
				mGroupedBrushTexture = null;
			}
			if (mNotSelectableBrushTexture != null)
			{
				mNotSelectableBrushTexture.Dispose();
				mNotSelectableBrushTexture = null;
			}
		}

		#endregion
	}
}
