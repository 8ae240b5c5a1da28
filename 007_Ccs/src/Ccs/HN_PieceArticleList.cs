using System;
using Kernel.dotnet;

using Kernel.dotnet.Database;
using System.Windows.Controls;


namespace Ccs
{
    /// <summary>
    /// Classe PieceArticleList. Encapsule le nomenclateur des pieces et articles.
    /// </summary>
    public class HN_PieceArticleList : HN_List
    {
        #region Constructeurs
        /// <summary>
        /// Constructeur de la classe HN_PieceArticleList.
        /// </summary>
        /// <param name="aManager">HN_Manager contenant le HN_List</param>
        public HN_PieceArticleList(HN_Manager aManager) : base(CCS_pt_type.PieceArticleList, aManager)
        {
        }
        #endregion

        #region IDisposable Membres
        /// <summary>
        /// Lets a corrupted-state exception raised during disposal reach this method's handlers.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            // Clearing runs only when disposing explicitly, since managed entries may already be
            // finalised otherwise.
            if (disposing)
                try
                {
                    //Managed Part
                    ManagedPart();
                }
                finally
                {
                    // Base disposal always runs, whether or not clearing the entries throws.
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

        private void ManagedPart()
        {
            // Empties the parts and articles list when the node is disposed.
            Clear(true);
        }

        private void UnmanagedPart()
        {
            //rien à faire
        }

        #endregion
    }
}
