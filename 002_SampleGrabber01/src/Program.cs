/*
 * Creates the main form, keeps it and its preview picture box in static fields so the capture code
 * can reach them, then runs the message loop.
 */
using System;
using System.Windows.Forms;

namespace SampleGrabber01
{
    static class Program
    {
        public static PictureBox inst_of_picPreview;
        public static Form1 inst_of_MainWindow;


        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Form1 inst1 = new Form1();

            // These assignments must happen before Application.Run, which blocks until the form
            // closes.
            inst_of_picPreview = inst1.picPreview;
            inst_of_MainWindow = inst1;

            Application.Run(inst1);
        }
    }
}
