using System;
using System.Windows.Forms;

namespace SampleGrabber01
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            VideoCapture.GetSourceDeviceList(lvDevices);
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            VideoCapture.ResizeVideoWindow();
        }

        private void btnStartVideo_Click(object sender, EventArgs e)
        {
            VideoCapture.StartupVideo(lvDevices, picPreview);
        }

        private void btnCaptureFrame_Click(object sender, EventArgs e)
        {
            VideoCapture.CaptureFrame(txtOutputFile.Text);
        }
    }
}
