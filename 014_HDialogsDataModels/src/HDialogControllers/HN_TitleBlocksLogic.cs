#region

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Kernel.dotnet;

#endregion

namespace HDialogControllers
{
    public class HN_TitleBlocksLogic : BRANEREN_TitleBlocksLogic, IDisposable
    {
        private unsafe H_TitleBlockConfiguration* _titleBlockConfiguration;

        /// <summary>
        /// Works on a private copy in unmanaged memory. The copy is built from the profile's title
        /// blocks, or default-constructed when the profile has none. Corner changes stay in this
        /// copy until SaveToUserConfiguration.
        /// </summary>
        public unsafe HN_TitleBlocksLogic()
        {
            var titleBlockConfig = HProfileHandler.GetProfileHandler().GetUserConfiguration()->GetUserGroup()->GetTitleBlocks();
            if (titleBlockConfig != null)
            {
                _titleBlockConfiguration = (H_TitleBlockConfiguration*)Marshal.AllocHGlobal(sizeof(H_TitleBlockConfiguration));
                *_titleBlockConfiguration = new H_TitleBlockConfiguration(titleBlockConfig);
            }
            else
            {
                _titleBlockConfiguration = (H_TitleBlockConfiguration*)Marshal.AllocHGlobal(sizeof(H_TitleBlockConfiguration));
                *_titleBlockConfiguration = new H_TitleBlockConfiguration();
            }
        }

        private readonly bool _isUserConfiguration;

        /// <summary>
        /// Works on the settings' own title block record (the general settings' page): what the page
        /// writes into the model is what SaveToUserConfiguration stores.
        /// </summary>
        public unsafe HN_TitleBlocksLogic(H_TitleBlockConfigurationPtr model)
        {
            _titleBlockConfiguration = model.ToPointer();
            _isUserConfiguration = true;
        }

        /// <summary>
        /// Fills the two lists with the title block and frame drawings of the kernel's drawing list:
        /// the drawing's id (with its fabricator prefix) and its name after the kind.
        /// </summary>
        public void InitializeTitleBlocksAndTitleBlocksFramesComboLists(ref List<Tuple<string, string>> titleBlocks,
            ref List<Tuple<string, string>> titleBlockFrames)
        {
            foreach (string id in NativeApi.DrawingList_GetIds())
            {
                string drawingId = id.Substring(id.IndexOf('/') + 1);
                string name = drawingId.Substring(drawingId.IndexOf('_') + 1);
                if (CheckIfDrawingIdIsTitleBlock(drawingId))
                    titleBlocks.Add(new Tuple<string, string>(id, name));
                else if (CheckIfDrawingIdIsTitleBlockFrame(drawingId))
                    titleBlockFrames.Add(new Tuple<string, string>(id, name));
            }
        }

        /// <summary>
        /// Imports the DXF/DWG file as the drawing aId (a title block or a frame); false when the
        /// kernel could not read it.
        /// </summary>
        public bool UpdateDrawingsList(string dxfPath, string aId, bool isTitleBlock)
        {
            if (!NativeApi.DrawingList_ImportDxf(dxfPath, aId))
                return false;
            SaveDrawingTypeInformation(aId, isTitleBlock);
            return true;
        }

        public bool RemoveFromDrawingsList(string aId, bool isTitleBlock)
        {
            return NativeApi.DrawingList_Remove(aId);
        }

        /// <summary>
        /// Opens the drawing aId in the kernel's drawing editor.
        /// </summary>
        public void EditDxfInsideTitleBlock(string aId)
        {
            NativeApi.DrawingList_Edit(aId);
        }

        /// <summary>
        /// The copy is freed only on an explicit Dispose(). Nulling the field makes a repeated
        /// Dispose a no-op, but the corner setters and Save must not run afterwards.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            if (_titleBlockConfiguration != null && !_isUserConfiguration)
            {
                Marshal.FreeHGlobal((IntPtr)_titleBlockConfiguration);
                _titleBlockConfiguration = null;
            }
        }

        public virtual unsafe H_TitleBlockConfiguration* GetTitleBlockConfiguration()
        {
            return _titleBlockConfiguration;
        }

        public virtual unsafe void SetTitleBlockUpperLeftCorner()
        {
            _titleBlockConfiguration->SetCorner(TITLE_CORNER.TOP_LEFT);
        }

        public virtual unsafe void SetTitleBlockUpperRightCorner()
        {
            _titleBlockConfiguration->SetCorner(TITLE_CORNER.TOP_RIGHT);
        }

        public virtual unsafe void SetTitleBlockBottomLeftCorner()
        {
            _titleBlockConfiguration->SetCorner(TITLE_CORNER.BOTTOM_LEFT);
        }

        public virtual unsafe void SetTitleBlockBottomRightCorner()
        {
            _titleBlockConfiguration->SetCorner(TITLE_CORNER.BOTTOM_RIGHT);
        }

        /// <summary>
        /// Fills the caller's buffer from the profile, or from the local copy when the profile has
        /// no title blocks, and returns the same pointer. a must point at writable storage.
        /// </summary>
        public virtual unsafe DbIdHandle* GetTitleBlockId(DbIdHandle* a)
        {
            *a = GetProfileTitleBlocks()->GetId();
            return a;
        }

        public virtual unsafe DbIdHandle* GetTitleBlockFrameId(DbIdHandle* a)
        {
            *a = GetProfileTitleBlocks()->GetFrameId();
            return a;
        }

        private unsafe H_TitleBlockConfiguration* GetProfileTitleBlocks()
        {
            var titleBlocks = HProfileHandler.GetProfileHandler().GetUserConfiguration()->GetUserGroup()->GetTitleBlocks();
            return titleBlocks != null ? titleBlocks : _titleBlockConfiguration;
        }

        /// <summary>
        /// Reads the corner from the profile rather than from the local copy, unless the profile
        /// has no title blocks.
        /// </summary>
        public virtual unsafe int GetTitleBlockCorner()
        {
            return
                (int)GetProfileTitleBlocks()->GetCorner();
        }

        /// <summary>
        /// Case-sensitive match on the text before the first underscore. "TitleBlock_7" and
        /// "TitleBlock" match, "TitleBlockA_7" does not. A null id throws.
        /// </summary>
        public virtual bool CheckIfDrawingIdIsTitleBlock(string drawingId)
        {
            return drawingId.Split('_')[0] == "TitleBlock" ? true : false;
        }

        public virtual bool CheckIfDrawingIdIsTitleBlockFrame(string drawingId)
        {
            return drawingId.Split('_')[0] == "Frame" ? true : false;
        }

        public virtual unsafe void SaveToUserConfiguration()
        {
            _titleBlockConfiguration->Save();
        }

        public virtual void SaveDrawingTypeInformation(string aId, bool isTitleBlock)
        {
        }

        public virtual unsafe bool IsSupervisor()
        {
            return 1 == HProfileHandler.GetProfileHandler().GetUserConfiguration()->GetUserActivation().GetPrivilege();
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
