namespace HDialogControllers
{
    /// <summary>
    /// Places the title block of a drawing in one of its corners and tells title blocks and
    /// frames apart by their drawing id.
    /// </summary>
    public interface BRANEREN_TitleBlocksLogic
    {
        unsafe H_TitleBlockConfiguration* GetTitleBlockConfiguration();
        void SetTitleBlockUpperLeftCorner();
        void SetTitleBlockUpperRightCorner();
        void SetTitleBlockBottomLeftCorner();
        void SetTitleBlockBottomRightCorner();
        unsafe DbIdHandle* GetTitleBlockId(DbIdHandle* a);
        unsafe DbIdHandle* GetTitleBlockFrameId(DbIdHandle* a);
        int GetTitleBlockCorner();
        bool CheckIfDrawingIdIsTitleBlock(string drawingId);
        bool CheckIfDrawingIdIsTitleBlockFrame(string drawingId);
        void SaveToUserConfiguration();
        void SaveDrawingTypeInformation(string aId, bool isTitleBlock);
        bool IsSupervisor();
    }
}
