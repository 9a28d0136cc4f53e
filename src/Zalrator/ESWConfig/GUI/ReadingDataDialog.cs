/*
 * Dialog that appends a data string to its read-only rich text box and scrolls to the caret. The
 * designer part adds a button to save the text as RTF.
 */
namespace Zalrator.ESWConfig.GUI
{
    public partial class ReadingDataDialog : System.Windows.Forms.Form
    {
        public ReadingDataDialog()
        {
            this.InitializeComponent();
        }

        public ReadingDataDialog(string data)
        {
            this.InitializeComponent();
            this.rtbReadingData.AppendText(data);
            this.rtbReadingData.ScrollToCaret();
        }
    }
}
