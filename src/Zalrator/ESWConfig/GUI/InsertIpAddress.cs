/*
 * Dialog asking for an IPv4 multicast address and whether to create a new MAC or change the
 * selected one. On OK it converts the address with IP.ConvertMulticastIpv4ToMac, stores the result
 * and the chosen mode in public members, sets DialogResult.OK and closes. Key preview maps Escape
 * and Enter to Cancel and OK.
 */
using System;
using System.Windows.Forms;

namespace Zalrator.ESWConfig.GUI
{
    public partial class InsertIpAddress : Form
    {
        /// <summary>
        /// Set on every OK press, even when the conversion that follows fails.
        /// </summary>
        public bool CreateNew;
        public string MacAddress
        {
            get;
            private set;
        }

        public InsertIpAddress(bool addressesNull)
        {
            InitializeComponent();
            // Lets the form receive Escape and Enter before the focused control, so
            // InsertIpAddress_KeyDown runs.
            KeyPreview = true;
            // With addressesNull true, only the create-new option, checked by default, stays
            // selectable.
            rbChangeSelectedMAC.Enabled = addressesNull ? false : true;
        }

        private void setRadioButtons(bool createNew)
        {
            // From another thread, re-runs itself on the UI thread before touching the buttons.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate
                {
                    setRadioButtons(createNew);
		        });
            }
	        else
            {
                rbCreateNew.Checked = createNew;
                rbChangeSelectedMAC.Checked = !createNew;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) => Close();

        private void btnOk_Click(object sender, EventArgs e)
        {
            CreateNew = rbCreateNew.Checked;
            try
            {
                MacAddress = IP.ConvertMulticastIpv4ToMac(ipEditBox.IpAddressEdit.ToString());
            }
            catch (Exception ce)
            {
                MessageBox.Show(ce.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Keeps the dialog open with DialogResult unset so the address can be corrected.
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InsertIpAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel.PerformClick();
            }
            else if (e.KeyCode == Keys.Return)
            {
                btnOk.PerformClick();
            }
        }
    }
}
