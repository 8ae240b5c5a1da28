using System;
using System.Windows.Forms;

namespace Velranex
{
    /// <summary>The picker's tree filling, previews and texts that its handlers call.</summary>
    public partial class Dlg_WU_IPA_ArticlePicker
    {
        /// <summary>
        /// Fills a group node with a node for every prepared article that the group holds; the GL
        /// list takes the articles' preview drawings while the tree is filled.
        /// </summary>
        public unsafe void FillNode(HN_TreeNode node, Ccs.GL fillContext)
        {
            HN_Group group = node.ItemData as HN_Group;
            if (group == null || this.m_pArticles == null)
                return;
            foreach (HN_EditedObject article in this.m_pArticles)
            {
                if (article != null && group.Contains(article))
                {
                    HN_TreeNode articleNode = new HN_TreeNode(article);
                    articleNode.CheckBoxVisible = false;
                    node.Nodes.Add(articleNode);
                }
            }
        }

        /// <summary>Shows the selected piece article's drawing in the preview.</summary>
        private unsafe void UpdatePieceArticleSelectionDrawing()
        {
            HN_EditedObject article = this.m_pSelNode == null ? null : this.m_pSelNode.ItemData;
            bool show = article != null && this.m_pSelNode.Nodes.Count == 0;
            if (show)
                Native.DrawPieceArticle((H_Drawing*)this.m_pPieceArticleDrawing, article.GetHPObject());
            this.m_PieceArticleDrawingContainer.Visible = show;
            this.labelDrawingInsert.Visible = !show;
            this.m_PieceArticleDrawingContainer.Invalidate();
        }

        /// <summary>Shows the selected length article's profile drawing in the preview.</summary>
        private unsafe void UpdateLengthArticleSelectionDrawing()
        {
            HN_EditedObject article = this.m_pSelNode == null ? null : this.m_pSelNode.ItemData;
            bool show = article != null && this.m_pSelNode.Nodes.Count == 0;
            if (show)
                Native.DrawLengthArticleProfile((H_Drawing*)this.m_pProfileDrawing, article.GetHPObject());
            this.m_ProfileDrawing.Visible = show;
            this.labelPictureInsert.Visible = !show;
            this.m_ProfileDrawing.Invalidate();
        }

        private void TranslateControls()
        {
            HN_Translation translation = new HN_Translation("IPA");
            this.Text = translation.Get(1200, this.m_bShowPieceArticles ? "Piece articles" : "Length articles");
            this.buttonOK.Text = translation.Get(1201, "OK");
            this.buttonCancel.Text = translation.Get(1202, "Cancel");
            this.labelSearch.Text = translation.Get(1203, "Search");
            this.checkBoxWithDrawingFilter.Text = translation.Get(1204, "With drawing");
            this.checkBoxWithPictureFilter.Text = translation.Get(1205, "With picture");
            this.labelPictureInsert.Text = translation.Get(1206, "No picture");
            this.labelDrawingInsert.Text = translation.Get(1207, "No drawing");
        }
    }
}
