/*
 * Reads price, quantity and id fields of a native piece part and hands out its image, which is
 * built lazily. GetHImagePtr creates a native image, passes it with the part to hrl and caches the
 * wrapper, and it builds a new one once the cached wrapper reports a null pointer.
 */
using System;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet.PartList
{
    public partial class PiecePartPtr : PartPtr
    {
        
        private unsafe H_PiecePart* GetHPiecePartPtr()
        {
            return (H_PiecePart*)pointer;
        }
        
        H_ImagePtr _image = null;
        
        public unsafe PiecePartPtr(H_PiecePart* part) :base((H_Part*)part)
        {
        }
        
        
        public unsafe double CumulativeGrossPrice
        {
            get
            {
				double res = Module1.hro((H_PiecePart*)pointer);
                System.GC.KeepAlive(this); return res; 
            }
            
            
        }
        
        public unsafe int QtyPerPack
        {
            get
            {
				int res = Module1.hrn((H_PiecePart*)pointer);
                System.GC.KeepAlive(this); return res; 
            }
            
            
        }
        
        public unsafe double PieceQuantity
        {
            get
            {
				double res = Module1.hrj((H_PiecePart*)pointer);
                System.GC.KeepAlive(this); return res; 
            }
            
            
        }
        
        
		public unsafe uint ID
        {
            get
            {
				uint res = Module1.hrk((H_PiecePart*)pointer); ;
                System.GC.KeepAlive(this); return res; 
            }
        }
        
        public unsafe H_ImagePtr GetHImagePtr()
        {
			H_ImagePtr _image = this._image;
			// A cached image that has been released also triggers a rebuild, since
			// ImagePtrBase.Release leaves is_nullptr true.
			if (_image == null || _image.is_nullptr())
			{
				// 80 bytes are allocated and hrm runs on them in try. The flag is set only after
				// hrm returns, so finally frees the block only if hrm throws.
				H_Image* res0 = (H_Image*)Module1.@new(80);
				H_Image* res;
				bool _release_1 = false;
				try
				{
					if (res0 != null)
					{
						res = Module1.hrm(res0);
						_release_1 = true;
					}
					else
					{
						res = null;
						_release_1 = true;
					}
				}
				finally
				{
					if (!_release_1)
					{
						Module1.delete(res0, 80);
					}
				}
				Module1.hrl((H_PiecePart*)pointer, res);
				this._image = new H_ImagePtr(res);
			}
			return this._image;
        }
    }
    
}
