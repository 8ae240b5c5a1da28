using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using HClipboard;

namespace HDialogs.Utils
{
    /// <summary>
    /// A copy or paste of the drawing editor run in the background: the work is done on the editor's
    /// thread (which owns the clipboard and the scene) through its invoker, and an action can be
    /// queued to run once the work is finished.
    /// </summary>
    public class CopyPasteTask
    {
        private readonly Task _task;

        public CopyPasteTask(Action work, ISynchronizeInvoke invoker)
        {
            _task = new Task(() =>
            {
                if (invoker != null && invoker.InvokeRequired)
                    invoker.Invoke(work, null);
                else
                    work();
            });
        }

        public TaskStatus Status
        {
            get { return _task.Status; }
        }

        public void Start()
        {
            _task.Start();
        }

        public void SetActionOnFinish(Action action, ISynchronizeInvoke invoker)
        {
            _task.ContinueWith(t =>
            {
                if (invoker != null && invoker.InvokeRequired)
                    invoker.BeginInvoke(action, null);
                else
                    action();
            });
        }

        /// <summary>
        /// Puts a copied object on the clipboard under the drawing items' format.
        /// </summary>
        public static Action<HN_CadClipboardObject> GetClipboardInsertAction()
        {
            return copied => Clipboard.SetData(HN_ClipboardDrawingItems.GetKey(), copied);
        }
    }
}
