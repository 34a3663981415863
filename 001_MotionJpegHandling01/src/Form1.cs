using System;
using System.Windows.Forms;

namespace Motion_Jpeg_Handling_01
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void btnAddJpeg_Click(object sender, EventArgs e)
        {
            MotionJpegHandling.AppendMJpeg(txtAviFile.Text, txtJpegFile.Text, (long)numFramesPerSecond.Value);
        }

        private void btnShowFrame_Click(object sender, EventArgs e)
        {
            MotionJpegHandling.GetMJpegFrame(txtAviFile.Text, picFrame, (long)numFrame.Value);
        }
    }
}
