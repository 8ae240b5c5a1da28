/*
 * Reads the width, height and frame quantity of a native frame part. The constructor stores the
 * pointer as a base H_Part, and each getter casts it back to H_FramePart.
 */
using System;

namespace Kernel.dotnet.PartList
{
    public class FramePartPtr : PartPtr
    {
        //获取指针
        unsafe H_FramePart* GetHFramePartPtr()
        {
            return (H_FramePart*)this.pointer;
        }

        unsafe public FramePartPtr(H_FramePart* part)
            : base((H_Part*)part) { }



        unsafe public double Width
        {
            get
            {
                // Values are fetched from native code on every read and never cached, so they
                // follow the native part.
                double res = (H_FramePart.GetIWidth((H_FramePart*)pointer));
                GC.KeepAlive(this);
                return res;
            }
        }
        unsafe public double Height
        {
            get
            {
                double res = (H_FramePart.GetIHeight((H_FramePart*)pointer));
                GC.KeepAlive(this);
                return res;
            }
        }


        unsafe public int FrameQuantity
        {
            get
            {
                int res = (H_FramePart.GetFrameQuantity((H_FramePart*)pointer));
                GC.KeepAlive(this);
                return res;
            }
        }



    }


}
