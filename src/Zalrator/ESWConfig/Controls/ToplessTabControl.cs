/*
 * Tab control that intercepts one window message outside the designer and answers it itself
 * instead of passing it on.
 */
namespace Zalrator.ESWConfig.Controls
{
    using System;
    using System.Windows.Forms;

    public class ToplessTabControl : System.Windows.Forms.TabControl
    {
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // In design mode the message still reaches the base control, so the designer gets the
            // default behaviour.
            if (m.Msg == 0x1328 && !this.DesignMode)
            {
                m.Result = (IntPtr)1;
            }
            else
            {
                base.WndProc(ref m);
            }
        }
    }
}
