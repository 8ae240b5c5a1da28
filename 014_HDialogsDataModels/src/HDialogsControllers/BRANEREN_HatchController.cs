using HDialogsView;

namespace HDialogsControllers
{
    /// <summary>
    /// What the hatch editor asks of its controller: draw the hatch lines on the main scene or
    /// on the thumbnail, and load a hatch pattern from a file.
    /// </summary>
    public interface BRANEREN_HatchController
    {
        void SetView(IDlg_WU_HatchEditor view);

        bool ReloadThumbnailLines(int xSize, int ySize, double scale);

        bool ReloadLines(int xSize, int ySize);

        bool LoadHatchFromFile(string fileName);
    }
}
