/*
 * Lists video input devices and runs a DirectShow capture graph for the one picked in a list view.
 * The graph shows a live preview inside a picture box and routes the capture stream through a
 * sample grabber set to 24-bit RGB, from which single frames are saved to files. All graph objects
 * and the frame format live in static fields, so only one graph exists at a time. The calls must
 * come in order: GetSourceDeviceList fills the list, StartupVideo builds and runs the graph, and
 * only then do ResizeVideoWindow and CaptureFrame have anything to act on.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using DShowNET;
using DShowNET.Device;
using ArrayList = System.Collections.ArrayList;

namespace SampleGrabber01
{
    class VideoCapture
    {
        const int WS_CHILD = 0x40000000;
        const int WS_CLIPCHILDREN = 0x02000000;
        const int WM_GRAPHNOTIFY = 0x00008001;
        const int OATRUE = -1;

        private static IBaseFilter baseGrabFlt = null;
        private static IBaseFilter capFilter;
        private static IGraphBuilder graphBuilder;
        private static ICaptureGraphBuilder2 capGraph;
        private static ISampleGrabber sampGrabber;
        private static IMediaControl mediaCtrl;
        private static IVideoWindow videoWin;
        private static IMediaEventEx mediaEvt;

        private static VideoInfoHeader videoInfoHeader;
        private static ArrayList capDevices1;

        /// <summary>
        /// Each list item gets the device name as text and the DsDevice in Tag; StartupVideo reads
        /// the device back from that Tag.
        /// </summary>
        public static void GetSourceDeviceList(ListView TargetListViewBox)
        {
            //Get Available Video Input Devices
            bool Result1 = DsDev.GetDevicesOfCat(FilterCategory.VideoInputDevice, out capDevices1);
            if (Result1 == false)
            {
                MessageBox.Show("No video capture devices found!", "Helium Frog Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ListViewItem lv1 = null;
            foreach (DsDevice Device1 in capDevices1) {
                lv1 = new ListViewItem(Device1.Name);
                lv1.Tag = Device1;
                TargetListViewBox.Items.Add(lv1);
            }
        }

        //builds the graph
        public static void StartupVideo(ListView TargetListViewBox, PictureBox TargetPictureBox)
        {
            // Does nothing unless exactly one device is selected.
            if (TargetListViewBox.SelectedItems.Count != 1) { return; }

            DsDevice CaptureDevice2 = null;
            ListViewItem lv2 = TargetListViewBox.SelectedItems[0];
            CaptureDevice2 = lv2.Tag as DsDevice;

            UCOMIMoniker Moniker1 = CaptureDevice2.Mon;
            Guid tempCaptureObj_guid = typeof(IBaseFilter).GUID;
            object tempCaptureObj2 = null;
            // Binding the device moniker creates the capture filter for that device.
            Moniker1.BindToObject(null, null, ref tempCaptureObj_guid, out tempCaptureObj2);
            capFilter = (IBaseFilter)tempCaptureObj2;
            tempCaptureObj2 = null;


            Type comtype = null;
            object comobj = null;
            comtype = Type.GetTypeFromCLSID(Clsid.FilterGraph);
            comobj = Activator.CreateInstance(comtype);
            graphBuilder = (IGraphBuilder)comobj;
            comobj = null;


            Guid clsid = Clsid.CaptureGraphBuilder2;
            Guid riid = typeof(ICaptureGraphBuilder2).GUID;
            comobj = DsBugWO.CreateDsInstance(ref clsid, ref riid);
            capGraph = (ICaptureGraphBuilder2)comobj;
            comobj = null;

            
            comtype = Type.GetTypeFromCLSID(Clsid.SampleGrabber);
            comobj = Activator.CreateInstance(comtype);
            sampGrabber = (ISampleGrabber)comobj;
            comobj = null;

            // Get Media Control
            mediaCtrl = (IMediaControl)graphBuilder;

            // Get access to the video window
            videoWin = (IVideoWindow)graphBuilder;

            //  Get access to the graph events
            mediaEvt = (IMediaEventEx)graphBuilder;

            //  Prepare the grabber
            baseGrabFlt = (IBaseFilter)sampGrabber;

            int hr = capGraph.SetFiltergraph(graphBuilder);

            //  Add the video input device
            hr = graphBuilder.AddFilter(capFilter, "Ds.NET Video Capture Device");

            // Runs before any stream is rendered, with the main window as the dialog parent.
            DsUtils.ShowCapPinDialog(capGraph, capFilter, Program.inst_of_MainWindow.Handle);

            // Configure the sample grabber
            AMMediaType resizeMediaType = new AMMediaType();
            // Only the major type, subtype and format type are set, so the grabber accepts any
            // frame size as long as it is RGB24 video. CaptureFrame's three bytes per pixel rely
            // on this.
            resizeMediaType.majorType = DShowNET.MediaType.Video;
            resizeMediaType.subType = DShowNET.MediaSubType.RGB24;
            resizeMediaType.formatType = FormatType.VideoInfo;
            hr = sampGrabber.SetMediaType(resizeMediaType);


            hr = graphBuilder.AddFilter(baseGrabFlt, "Ds.NET Grabber");


            //  Connect the Video Input Device Pins
            Guid pin1_pinCategory = PinCategory.Preview;
            Guid pin1_MediaType = DShowNET.MediaType.Video;
            // With no renderer given, the builder adds its default one for the preview pin; that
            // renderer is the window controlled through videoWin below.
            hr = capGraph.RenderStream(ref pin1_pinCategory, ref pin1_MediaType, capFilter, null, null);

            // Now that the renderers are in place, connect the
            // graph using smart techniques.
            Guid pin2_pinCategory = PinCategory.Capture;
            Guid pin2_MediaType = DShowNET.MediaType.Video;
            // The capture pin goes into the grabber, which becomes the filter that frames are read
            // from.
            hr = capGraph.RenderStream(ref pin2_pinCategory, ref pin2_MediaType, capFilter, null, baseGrabFlt);


            // Obtain video info header
            resizeMediaType = new AMMediaType();
            // Read after connection, so the header holds the negotiated width and height, not the
            // partial type set above.
            hr = sampGrabber.GetConnectedMediaType(resizeMediaType);

            videoInfoHeader = (VideoInfoHeader)Marshal.PtrToStructure(resizeMediaType.formatPtr, typeof(VideoInfoHeader));
            // The header has been copied into a managed struct, so the unmanaged format block can
            // be freed; the pointer is cleared so nothing refers to freed memory.
            Marshal.FreeCoTaskMem(resizeMediaType.formatPtr); 
            resizeMediaType.formatPtr = IntPtr.Zero;

            // Configure the sample grabber to produce a byte-array
            // not just a memory pointer.
            hr = sampGrabber.SetBufferSamples(false);
            // Each later setting is applied only if the previous call returned 0. Buffering stays
            // off until CaptureFrame turns it on.
            if (hr == 0) { hr = sampGrabber.SetOneShot(false); }
            if (hr == 0) { hr = sampGrabber.SetCallback(null, 0); }

            //  Set the video window to be a child of the main window
            videoWin.put_Owner(TargetPictureBox.Handle);

            //  Set video window style
            videoWin.put_WindowStyle(WS_CHILD | WS_CLIPCHILDREN);
            
            ResizeVideoWindow();

            //  Make the video window visible, now that it is properly positioned
            videoWin.put_Visible(OATRUE);

            //  Send the graph event notifications to the main window
            mediaEvt.SetNotifyWindow(Program.inst_of_MainWindow.Handle, WM_GRAPHNOTIFY, IntPtr.Zero);
            
            // Run the graph to tell the VideoWindow to start
            mediaCtrl.Run();
        }



        /// <summary>
        /// Does nothing until StartupVideo has set videoWin. The size comes from
        /// Program.inst_of_picPreview, which matches the video window's owner only if StartupVideo
        /// was given that same picture box.
        /// </summary>
        public static void ResizeVideoWindow()
        {
            // Resize the video preview window to match owner window size
            if (videoWin != null)
            {
                Rectangle rc = Program.inst_of_picPreview.ClientRectangle;
                videoWin.SetWindowPosition(0, 0, rc.Right, rc.Bottom);
            }
        }



        public static void CaptureFrame(string OutputFileName)
        {
            //  Get Frame
            Byte[] frame1;
            int Buffersize1 = 0;
            // A null pointer only queries the size. The loop repeats until the grabber has
            // buffered a sample and reports a non-zero length.
            do
            {
                sampGrabber.SetBufferSamples(true);
                sampGrabber.GetCurrentBuffer(ref Buffersize1, IntPtr.Zero);
            } while (Buffersize1 == 0);

            frame1 = new Byte[Buffersize1];

            // The array is pinned so its address stays fixed for the copy and for the Bitmap that
            // wraps it.
            GCHandle pinnedArray1 = GCHandle.Alloc(frame1, GCHandleType.Pinned);
            IntPtr pointer1 = pinnedArray1.AddrOfPinnedObject();
            sampGrabber.GetCurrentBuffer(ref Buffersize1, pointer1);

            long BitmapPointer1 = (long)pinnedArray1.AddrOfPinnedObject();
            int CopyPitch1 = videoInfoHeader.BmiHeader.Width * 3;
            // The frame is stored bottom-up. Starting at the last row and using a negative stride
            // makes the Bitmap read rows top-down. For example, 640×480 gives a pitch of 1920 and
            // a start offset of 479 × 1920 = 919680 bytes.
            BitmapPointer1 += (videoInfoHeader.BmiHeader.Height - 1) * CopyPitch1;

            Bitmap bitmap1 = new Bitmap(videoInfoHeader.BmiHeader.Width, videoInfoHeader.BmiHeader.Height, -CopyPitch1, System.Drawing.Imaging.PixelFormat.Format24bppRgb, (IntPtr)BitmapPointer1);

            try
            {
                //  Save the frame
                bitmap1.Save(OutputFileName);
            }
            finally
            {
                // The Bitmap uses the pinned memory directly, so it is disposed before the pin is
                // released.
                bitmap1.Dispose();
                pinnedArray1.Free();
            }
            frame1 = null;
        }






    }
}
