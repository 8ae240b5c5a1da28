/*
 * Connects a drawing picker controller to its dialog. SetController subscribes four of its methods
 * to the controller's events, so the controller drives the dialog's item list, zoom, standard-list
 * menu and view-name buttons. Clicks on menu entries and view buttons go back to the controller
 * through StandardListItemClick and ViewNameItemClick. The field _currentView is shared between
 * the button handler and ShowViewNameMenu, so a rebuilt button row re-selects the last chosen
 * view.
 */
using DevComponents.DotNetBar;
using DrariDor;
using HDialogsDataModels;
using System.Collections.Generic;

namespace HDialogs
{
    public class Dlg_WU_DrawingTypePicker_Impl
    {
        private Dlg_WU_DrawingTypePicker _drawingTypePicker;
        private BRANEREN_DrawingPickerController _controller;
        /// <summary>
        /// Holds the ViewId of the view last chosen by a button click and starts at 0.
        /// ShowViewNameMenu compares each item's ViewId against it.
        /// </summary>
        private int _currentView;


        public Dlg_WU_DrawingTypePicker_Impl(Dlg_WU_DrawingTypePicker drawingTypePicker)
        {
            _drawingTypePicker = drawingTypePicker;
        }

        public void BindToModel(HN_DrawingTypesModel model)
        {
            _drawingTypePicker.BindToModel(model);

        }

        public void SetItemsList(List<HN_DrawingPickerItem> items)
        {
            _drawingTypePicker.SetItemsList(items);
        }

        public void ZoomAllOnScene()
        {
            _drawingTypePicker.ZoomAllOnScene();
        }

        public void ShowStandardListMenu(List<HN_StandardListItem> items)
        {
            if (items == null)
            {
                _drawingTypePicker.HideChoosingMenu();                
            }

            // Every view button is cleared and hidden first, so after this call the dialog offers
            // only the context menu.
            for (int i = 0; i < _drawingTypePicker.buttons.Count; i++)
            {
                _drawingTypePicker.buttons[i].ResetText();
                _drawingTypePicker.buttons[i].Visible = false;
            }

            // A new menu is built on each call, and it stays empty when items is null.
            System.Windows.Forms.ContextMenuStrip myContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();

            if (items != null)
            {
                foreach (var item in items)
                {
                    System.Windows.Forms.ToolStripItem menuItem = new System.Windows.Forms.ToolStripMenuItem()
                    {
                        Text = item.Name,
                        Tag = item
                    };

                    // Tag holds the list entry, so the click handler can recover it without
                    // searching.
                    menuItem.Click += StandardListItemClick;

                    myContextMenuStrip.Items.Add(menuItem);
                }
            }
            

            _drawingTypePicker.ShowChoosingMenu(myContextMenuStrip);
        }


        public void ShowViewNameMenu(List<HN_DrawingViewNameItem> items)
        {
            for (int i = 0; i < _drawingTypePicker.buttons.Count; i++)
            {
                _drawingTypePicker.buttons[i].ResetText();
                _drawingTypePicker.buttons[i].Visible = false;
            }

            // Advances only when a button slot is filled. An item whose slot is null is passed
            // over, and the next item tries the same slot.
            int buttonIndex = 0;
            foreach (var item in items)
            {
                if (_drawingTypePicker.buttons[buttonIndex] != null)
                {
                    System.Windows.Forms.Button button = _drawingTypePicker.buttons[buttonIndex];
                    button.Text = item.Name;
                    button.Tag = item;
                    button.Visible = true;
                    // Removing the handler before adding it keeps one subscription per button when
                    // repeated calls reuse the same buttons.
                    button.Click -= ViewNameItemClick;
                    button.Click += ViewNameItemClick;

                    // If view 3 was clicked earlier and the new list has an item with ViewId 3,
                    // its button is clicked again, which sends that view to the controller once
                    // more.
                    if (_currentView == item.ViewId)
                    {
                        button.PerformClick();
                    }

                    buttonIndex++;
                }
            }
        }

        private void StandardListItemClick(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ToolStripItem item = (System.Windows.Forms.ToolStripItem)sender;
            var tag = (HN_StandardListItem)item.Tag;
            _controller.OpenEdgeTypeConfiguration(tag);
        }

        private void ViewNameItemClick(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            var tag = (HN_DrawingViewNameItem)button.Tag;
            // Stored here so that a later ShowViewNameMenu can restore this choice.
            _currentView = tag.ViewId;
            _controller.UsePieceArticleView(tag);
        }

        public void SetController(BRANEREN_DrawingPickerController controller)
        {
            // Unsubscribing from the previous controller keeps it from driving this dialog after
            // the controller is replaced.
            if (_controller != null)
            {
                _controller.SetItemsList -= SetItemsList;
                _controller.ZoomAllOnScene -= ZoomAllOnScene;
                _controller.ShowStandardListMenu -= ShowStandardListMenu;
                _controller.ShowViewNameMenu -= ShowViewNameMenu;
            }

            _controller = controller;
            _controller.SetItemsList += SetItemsList;
            _controller.ZoomAllOnScene += ZoomAllOnScene;
            _controller.ShowStandardListMenu += ShowStandardListMenu;
            _controller.ShowViewNameMenu += ShowViewNameMenu;
        }
    }

}
