/*
 * A label that acts as one entry in a group of mutually exclusive choices among its sibling
 * controls. Its text color shows its state: gray when disabled, white when unselected, orange when
 * selected. A user click selects it only after the form's children pass validation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zalrator.ESWConfig.Controls
{
    public class SelectionLabel : Label
    {
        public enum SelectionState
        {
            disabled,
            unselected,
            selected
        }

        private SelectionState state = SelectionState.disabled;

        public SelectionState State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
                this.ForeColor = UpdateColor(value);
            }
        }

        private Color UpdateColor(SelectionState state)
        {
            switch (state)
            {
                case SelectionState.disabled:
                    return Color.Gray;
                case SelectionState.unselected:
                    return Color.White;
                case SelectionState.selected:
                    return Color.Orange;
                default:
                    return Color.Gray;
            }   
        }

        protected override void OnClick(EventArgs e)
        {
            // Disabled labels ignore clicks, and failing validation on the owning form blocks the
            // switch.
            if (this.State == SelectionState.disabled)
                return;
            if (this.FindForm().ValidateChildren())
                this.PerformClick();
        }

        public void PerformClick()
        {
            // Clears every enabled sibling SelectionLabel, this one included, then selects this
            // one. Click handlers run last, so they see the new state.
            foreach (Control c in this.Parent.Controls)
            {
                SelectionLabel s = c as SelectionLabel;
                if (s != null && s.State != SelectionState.disabled)
                    s.State = SelectionState.unselected;
            }
            this.State = SelectionState.selected;
            base.OnClick(EventArgs.Empty);
        }
    }
}
