/*
 * Shows a caption in a bold header label; setting Caption stores it and copies it into that label.
 */
using System.Windows.Forms;

namespace Zalrator.ESWConfig.Controls {
    public partial class TabHeader : UserControl {
        string caption;

        public string Caption {
            get { return caption; }
            set {
                caption = value;
                lblText.Text = value;
            }
        }

        public TabHeader() {
            InitializeComponent();

            // The caption field is still unset here, so this overwrites the designer's placeholder
            // text.
            lblText.Text = this.Caption;
        }
    }
}
