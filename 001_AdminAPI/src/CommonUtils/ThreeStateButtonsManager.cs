using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CommonUtils
{
    /// <summary>
    /// Manager of ThreeStateButtons - button group with single selected 
    /// button
    /// </summary>
    public abstract class ThreeStateButtonsManager
    {
        /// <summary>
        /// Set once in the constructor, which rejects null and empty arrays, so it is never empty
        /// afterwards.
        /// </summary>
        private ThreeStateButton[] m_Buttons;

        /// <summary>
        /// Indexer for button array
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public Control this[int idx]
        {
            get {
                // An index at or past the end returns null instead of throwing.
                if (m_Buttons != null && idx < m_Buttons.Length) return m_Buttons[idx];
                return null;
            }
        }

        /// <summary>
        /// Delegate used before the selected button is changed
        /// </summary>
        /// <param name="abort"></param>
        /// <param name="beforeButton"></param>
        /// <param name="afterButton"></param>
        public delegate void BeforeSelectedButtonChangedDel(
            ref Boolean abort, 
            Control beforeButton, 
            Control afterButton
            );

        private BeforeSelectedButtonChangedDel BeforeSelectedButtonChangedDelHandler;
        /// <summary>
        /// The handler of BeforeSelectedButtonChanged Event
        /// </summary>
        public event BeforeSelectedButtonChangedDel BeforeSelectedButtonChanged{
            add { 
                // Delegates are immutable, so each subscribe or unsubscribe builds a new multicast
                // delegate and swaps the field to it.
                System.Threading.Interlocked.Exchange<BeforeSelectedButtonChangedDel>(ref BeforeSelectedButtonChangedDelHandler, 
                    (BeforeSelectedButtonChangedDel)Delegate.Combine(BeforeSelectedButtonChangedDelHandler, value));
            }
            remove{
                System.Threading.Interlocked.Exchange<BeforeSelectedButtonChangedDel>(ref BeforeSelectedButtonChangedDelHandler,
                    (BeforeSelectedButtonChangedDel)Delegate.Remove(BeforeSelectedButtonChangedDelHandler, value));
            }
        }

        /// <summary>
        /// Delegate used when the selected button has changed
        /// </summary>
        /// <param name="button"></param>
        public delegate void SelectedButtonChangedDel(Control button);

        private SelectedButtonChangedDel SelectedButtonChangedDelHandler;
        /// <summary>
        /// The handler of SelectedButtonChanged Event
        /// </summary>
        public event SelectedButtonChangedDel SelectedButtonChanged{
            add { 
                System.Threading.Interlocked.Exchange<SelectedButtonChangedDel>(ref SelectedButtonChangedDelHandler, 
                    (SelectedButtonChangedDel)Delegate.Combine(SelectedButtonChangedDelHandler, value));
            }
            remove{
                System.Threading.Interlocked.Exchange<SelectedButtonChangedDel>(ref SelectedButtonChangedDelHandler,
                    (SelectedButtonChangedDel)Delegate.Remove(SelectedButtonChangedDelHandler, value));
            }
        }

        /// <summary>
        /// Selected button in the collection
        /// </summary>
        private ThreeStateButton m_SelectedButton;

        /// <summary>
        /// Gets or sets the selected button
        /// </summary>
        public ThreeStateButton SelectedButton
        {
            get { return m_SelectedButton; }
            // Goes through SelectButton, so SetCheckState and SelectedButtonChanged run; assigning
            // the already selected button does nothing.
            set { SelectButton(value); }
        }

        public Control GetButton(String tag)
        {
            foreach (Control btn in m_Buttons)
            {
                // Only string tags are compared; buttons with null or non-string tags are skipped
                // and the first match wins.
                if (btn.Tag != null && ((btn.Tag is String) == true))
                {
                    if ((string)btn.Tag == tag) return btn;
                }
            }
            return null;
        }

        /// <summary>
        /// Constructor - initializes the button manager
        /// </summary>
        /// <param name="buttons">Array of buttons to manage</param>
        public ThreeStateButtonsManager(ThreeStateButton[] buttons)
        {
            if (buttons == null || buttons.Length == 0)
            {
                throw new ArgumentNullException("Button collection cannot be empty");
            }
            m_Buttons = buttons;
            foreach (ThreeStateButton btn in buttons)
            {
                // Each button reports its own state changes here; the manager, not the button,
                // unchecks the others.
                btn.BeforeSelect += new CommonUtils.ThreeStateButton.BeforeSelectDel(btn_BeforeSelect);
                btn.AfterSelect += new CommonUtils.ThreeStateButton.AfterSelectDel(btn_AfterSelect);
            }
            // Nothing is selected until the first AfterSelect or SelectedButton assignment.
            m_SelectedButton = null;
        }

        /// <summary>
        /// Runs on every non-aborted check state change, including unchecking; if btn is already
        /// selected, SelectButton does nothing.
        /// </summary>
        private void btn_AfterSelect(ThreeStateButton btn)
        {
            if (btn != null)
            {
                SelectButton(btn);
            }
        }

        private void btn_BeforeSelect(ThreeStateButton btn, ref Boolean abort)
        {
            if (BeforeSelectedButtonChangedDelHandler != null)
            {
                // Passes the current selection (null before the first one) and the candidate;
                // setting abort makes the candidate uncheck itself.
                BeforeSelectedButtonChangedDelHandler(ref abort, m_SelectedButton, btn);
            }
        }

        /// <summary>
        /// Programatically invokes a button click by the tag
        /// as it would be invoked by user action
        /// </summary>
        /// <param name="tagText">Tag of the button to invoke click action on</param>
        public void InvokeButtonClickByTag(String tagText)
        {
            ThreeStateButton btn = null;
            foreach (ThreeStateButton b in m_Buttons)
            {
                // A non-string tag reads as null here, so a null tagText matches the first button
                // without a string tag.
                if (b.Tag as String == tagText)
                {
                    btn = b;
                    break;
                }
            }
            if (btn != null)
            {
                // Raises CheckStateChanged, so BeforeSelect and AfterSelect run as for a user
                // click; a button that is already checked raises nothing.
                btn.Checked = true;
            }
        }

        /// <summary>
        /// Selects button and displays the selection on the button
        /// </summary>
        /// <param name="btn"></param>
        private void SelectButton(ThreeStateButton btn)
        {
            // Null clears every button and raises SelectedButtonChanged(null) even when nothing
            // was selected.
            if (btn == null)
            {
                //disable all
                foreach (ThreeStateButton b in m_Buttons)
                {
                    SetCheckState(b, false);
                }

                m_SelectedButton = null;
                if (this.SelectedButtonChangedDelHandler != null)
                {
                    SelectedButtonChangedDelHandler(null);
                }
            }
            else
            {
                // Reselecting the current button raises no event.
                if (btn != m_SelectedButton)
                {
                    foreach (ThreeStateButton b in m_Buttons)
                    {
                        if (b != btn)
                        {
                            SetCheckState(b, false);
                        }
                    }
                    //enable one displayed
                    SetCheckState(btn, true);
                    // Updated only after all SetCheckState calls, so implementations still see the
                    // previous selection through SelectedButton.
                    m_SelectedButton = btn;
                    if (this.SelectedButtonChangedDelHandler != null)
                    {
                        SelectedButtonChangedDelHandler(btn);
                    }
                }
            }
        }

        /// <summary>
        /// Button click handler
        /// </summary>
        /// <param name="sender">Object which was clicked</param>
        /// <param name="e">Event arguments</param>
        private void btn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// programmer should refresh controlls when set his own states
        /// </summary>
        public abstract void SetCheckState(ThreeStateButton button,bool state);


        /// <summary>
        /// program syncs the presentation of all buttons
        /// </summary>
        public void RefreshAll()
        {
            foreach (ThreeStateButton btn in m_Buttons)
            {
                // Only repaints; check states are not reapplied.
                btn.Invalidate();
            }
        }
    }
}
