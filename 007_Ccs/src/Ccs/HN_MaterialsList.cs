/*
 * Wraps a materials list of kind CCS_pt_type.MaterialsList that belongs to a HN_Manager, and adds
 * only disposal logic. On explicit disposal it empties itself through Clear(true) before the base
 * list disposes. On finalization it does nothing of its own and defers to the base.
 */
using System;
using Kernel.dotnet;

using System.Windows.Controls;

namespace Ccs
{
    public class HN_MaterialsList : HN_List
    {
        #region Constructeurs
        /// <summary>
        /// Constructeur de la classe HN_MaterialsList.
        /// </summary>
        /// <param name="aManager">HN_Manager contenant le HN_List</param>
        public HN_MaterialsList(HN_Manager aManager) : base(CCS_pt_type.MaterialsList, aManager)
        {
        }
        #endregion

        #region IDisposable Membres
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                try
                {
                    //Managed Part
                    ManagedPart();
                }
                finally
                {
                    // This sits in a finally block, so the base list is still disposed if Clear
                    // throws.
                    base.Dispose(disposing);
                }
            else
                try
                {
                    //Unmanaged Part
                    UnmanagedPart();
                }
                finally
                {
                    base.Dispose(disposing);
                }
        }

        /// <summary>
        /// This touches managed state, so it runs only when disposing is true and never from a
        /// finalizer.
        /// </summary>
        private void ManagedPart()
        {
            Clear(true);
        }

        private void UnmanagedPart()
        {
            //rien à faire
        }

        #endregion
    }
}
