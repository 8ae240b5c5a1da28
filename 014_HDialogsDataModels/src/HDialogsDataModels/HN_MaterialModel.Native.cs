namespace HDialogsDataModels
{
    /// <summary>
    /// A material read from the kernel's material item, or a caption entry of the material lists (a name
    /// alone, such as "Glass types").
    /// </summary>
    public partial class HN_MaterialModel
    {
        public HN_MaterialModel(string name)
        {
            _name = name;
        }

        public unsafe HN_MaterialModel(H_MaterialItem* material)
        {
            _nativeMaterial = material;
            _name = new string(NativeApi.GetMaterialName(material));
            _materialId = new string(NativeApi.GetMaterialIdText(material));
            _weight = NativeMethods.GetMaterialWeight(material);
        }
    }
}
