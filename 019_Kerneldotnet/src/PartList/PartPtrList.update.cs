namespace Kernel.dotnet
{
    // The parts list fills its managed copy again from its native list: one wrapper a native
    // part, in the native order.
    public partial class PartPtrList
    {
        public unsafe void update()
        {
            base.Clear();
            int count = Module1.PartList_Count(native);
            for (int i = 0; i < count; i++)
                base.Add(new Kernel.dotnet.PartList.PartPtr(Module1.PartList_At(native, i)));
        }
    }
}
