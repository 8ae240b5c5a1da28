/*
 * Maps keyboard shortcuts to actions per WinForms control and runs them for the control that holds
 * focus. AddNewAccelerator records a control with its named accelerators and subscribes to
 * ControlRemoved on each of its ancestors; registering alone does not activate anything.
 * EnableAccelerator copies an entry into a key-indexed table shared by all controls, and
 * DisableAccelerator takes it out again. ValidateKeyData looks a pressed key up in that table.
 * When a registered control is removed from a watched parent, or on Dispose, its handlers are
 * unhooked and its entries are dropped.
 */
using Kernel.dotnet.Error;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Winforms.Managers
{
    public class HN_AcceleratorKeysManager : IDisposable
    {
        /// <summary>
        /// Active entries only: each accelerator key maps to a List&lt;HashContentItem&gt;, so
        /// several controls can share one key.
        /// </summary>
        private Hashtable _accelHash;
        /// <summary>
        /// Every registered control, whether or not its accelerators are currently enabled.
        /// </summary>
        private volatile Dictionary<Control, ControlInfo> _controlsInfo;

        /// <summary>
        /// Remove control when detach to action Form Action Panel
        /// </summary>
        public bool RemoveOnControlDetach { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        public HN_AcceleratorKeysManager()
        {
            _accelHash = new Hashtable();
            _controlsInfo = new Dictionary<Control, ControlInfo>();

            RemoveOnControlDetach = true;
        }

        /// <summary>
        /// add new action accelerator to the control
        /// </summary>
        /// <param name="control">the control as the key to attach to</param>
        /// <param name="accelerator">action flag</param>
        /// <param name="key">key to press</param>
        /// <param name="action">action executed when pressed</param>
        public void AddNewAccelerator(Control control, HN_Accelerators accelerator, Keys key, Action action)
        {
            var acceleratorKey = new HN_AcceleratorKey(key);
            AddNewAccelerator(control, accelerator, new HN_AcceleratorInfo(acceleratorKey, action));
        }

        public void AddNewAccelerator(Control control, HN_Accelerators accelerator, Keys key, Action<Control> action)
        {
            var acceleratorKey = new HN_AcceleratorKey(key);
            AddNewAccelerator(control, accelerator, new HN_AcceleratorInfo(acceleratorKey, action));
        }

        public void AddNewAccelerator(Control control, HN_Accelerators accelerator, HN_AcceleratorInfo info)
        {
            ControlInfo controlInfo;
            // The first registration of a control snapshots its ancestor chain; later reparenting
            // is not tracked.
            if (!this._controlsInfo.TryGetValue(control, out controlInfo))
            {
                controlInfo = new ControlInfo();
                controlInfo.Control = control;
                controlInfo.Parents = new List<Control>();
                controlInfo.AcceleratorInfo = new Dictionary<HN_Accelerators, HN_AcceleratorInfo>();
                this.ConnectToParents(controlInfo);
                this._controlsInfo.Add(control, controlInfo);
            }

            // Dictionary.Add throws if this control already has this accelerator, so each
            // accelerator can be registered only once per control.
            controlInfo.AcceleratorInfo.Add(accelerator, info);
        }


        public void Dispose()
        {
            // DetachControl removes the entry from the dictionary, so the loop refetches the first
            // item instead of using foreach, which would fail once the collection changed.
            // FirstOrDefault on an empty dictionary yields a pair with a null key, which ends the
            // loop.
            var item = this._controlsInfo.FirstOrDefault();
            while (item.Key != null)
            {
                DetachControl(item.Key);
                item = this._controlsInfo.FirstOrDefault();
            }
        }

        private void ConnectToParents(ControlInfo info)
        {
            // Walks up through Parent until it reaches null. For a button in a panel on a form,
            // both the panel and the form are recorded and watched.
            for (var item = info.Control.Parent; item != null; item = item.Parent)
            {
                info.Parents.Add(item);
                item.ControlRemoved += Parent_ControlRemoved;
            }
        }

        private void DetachControl(Control c)
        {
            foreach (var item in this._controlsInfo[c].Parents)
            {
                item.ControlRemoved -= Parent_ControlRemoved;
            }

            // Each accelerator is taken out of the shared table before the control is forgotten;
            // otherwise its entries could still fire.
            foreach (var accelerator in this._controlsInfo[c].AcceleratorInfo.Keys)
            {
                DisableAccelerator(c, accelerator);
            }

            this._controlsInfo.Remove(c);
        }

        private void Parent_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Only acts when the removed child is itself registered. Removing an ancestor of a
            // registered control does not detach that control.
            if (!this.RemoveOnControlDetach || !this._controlsInfo.ContainsKey(e.Control)) return;

            DetachControl(e.Control);
        }

        public bool EnableAcceleratorOnAllControls(HN_Accelerators accelerator)
        {
            // Starts false when no control is registered. It also turns false if any control lacks
            // the accelerator or already has it enabled.
            var result = this._controlsInfo.Count > 0;

            foreach (var c in this._controlsInfo.Keys)
            {
                if (!EnableAccelerator(c, accelerator))
                    result = false;
            }
            return result;
        }

        public bool EnableAccelerator(Control c, HN_Accelerators accelerator)
        {
            ControlInfo controlInfo;
            if (!this._controlsInfo.TryGetValue(c, out controlInfo))
                return false;

            HN_AcceleratorInfo acceleratorInfo;
            if (!controlInfo.AcceleratorInfo.TryGetValue(accelerator, out acceleratorInfo))
                return false;


            var hashItem = new HashContentItem();
            hashItem.Control = controlInfo.Control;
            hashItem.Accelerator = accelerator;
            hashItem.AcceleratorInfo = acceleratorInfo;

            lock (this._accelHash)
            {
                if (!this._accelHash.ContainsKey(hashItem.AcceleratorInfo.Key))
                    this._accelHash.Add(acceleratorInfo.Key, new List<HashContentItem> { hashItem });

                else
                {
                    // Rejects a second enable of the same control and accelerator, so one key
                    // press runs each action at most once.
                    if (!(this._accelHash[acceleratorInfo.Key] is List<HashContentItem> items)
                        || items.Where(x => x.Control == c && x.Accelerator == accelerator).Count() > 0)
                        return false;

                    items.Add(hashItem);
                }
            }
            return true;
        }

        public bool DisableAcceleratorOnAllControls(HN_Accelerators accelerator)
        {
            bool result = this._controlsInfo.Count > 0;

            foreach (var c in this._controlsInfo.Keys)
            {
                if (!DisableAccelerator(c, accelerator))
                    result = false;
            }
            return result;
        }

        public bool DisableAccelerator(Control c, HN_Accelerators accelerator)
        {
            ControlInfo controlInfo;

            if (!this._controlsInfo.TryGetValue(c, out controlInfo))
                return false;

            HN_AcceleratorInfo acceleratorInfo;
            if (!controlInfo.AcceleratorInfo.TryGetValue(accelerator, out acceleratorInfo))
                return false;

            lock (this._accelHash)
            {
                // A missing key or a non-list value counts as failure. A list without a match
                // still returns true.
                if (!this._accelHash.ContainsKey(acceleratorInfo.Key))
                    return false;

                if (!(this._accelHash[acceleratorInfo.Key] is List<HashContentItem> items))
                    return false;

                for (int i = 0; i < items.Count; i++)
                {
                    var item = items[i];
                    if (item.Control == c && item.Accelerator == accelerator)
                    {
                        items.RemoveAt(i);
                        // Steps back after RemoveAt so the element shifted into slot i is checked
                        // as well. Emptied lists remain in the table.
                        i--;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true only if at least one matching control contains focus. Every such control's
        /// action is queued through BeginInvokeAction, not run inline.
        /// </summary>
        public bool ValidateKeyData(Keys keyData)
        {
            if (this._accelHash.ContainsKey(new HN_AcceleratorKey(keyData)))
            {
                if (!(this._accelHash[keyData] is List<HashContentItem> items))
                    return false;

                var result = false;
                foreach (var item in items)
                {
                    if (item.Control.ContainsFocus)
                    {
                        item.AcceleratorInfo.BeginInvokeAction(item.Control);
                        result = true;
                    }
                }
                return result;
            }
            return false;
        }

        /// <summary>
        /// Empties the active table but keeps the registrations, so accelerators can be enabled
        /// again later.
        /// </summary>
        public void DisableAllAccelerators()
        {
            lock (this._accelHash)
            {
                this._accelHash.Clear();
            }
        }

        /// <summary>
        /// Registration record: the control, the ancestors it is subscribed to, and its accelerator
        /// definitions.
        /// </summary>
        private class ControlInfo
        {
            public Control Control;
            public List<Control> Parents;
            public Dictionary<HN_Accelerators, HN_AcceleratorInfo> AcceleratorInfo;

        }
        /// <summary>
        /// One active entry in a key's list. It ties a control and accelerator name to the action
        /// to run.
        /// </summary>
        private class HashContentItem
        {
            public Control Control;
            public HN_Accelerators Accelerator;
            public HN_AcceleratorInfo AcceleratorInfo;

        }
    }
}
