// Stand-in for DirectShow.NET: the DirectShow interfaces that SampleGrabber01's VideoCapture calls.
// DirectShow is not on this machine, so nothing here implements them.
using System;
using System.Runtime.InteropServices;

namespace DShowNET
{
    [Guid("56a86895-0ad4-11ce-b03a-0020af0ba770")]
    public interface IBaseFilter
    {
    }

    public interface IGraphBuilder
    {
        int AddFilter(IBaseFilter pFilter, string pName);
    }

    [Guid("93E5A4E0-2D50-11d2-ABFA-00A0C9C6E38D")]
    public interface ICaptureGraphBuilder2
    {
        int SetFiltergraph(IGraphBuilder pfg);
        int RenderStream(ref Guid pCategory, ref Guid pType, object pSource, IBaseFilter pfCompressor, IBaseFilter pfRenderer);
    }

    public interface ISampleGrabber
    {
        int SetOneShot(bool OneShot);
        int SetMediaType(AMMediaType pmt);
        int GetConnectedMediaType(AMMediaType pmt);
        int SetBufferSamples(bool BufferThem);
        int GetCurrentBuffer(ref int pBufferSize, IntPtr pBuffer);
        int SetCallback(object pCallback, int WhichMethodToCallback);
    }

    public interface IMediaControl
    {
        int Run();
    }

    public interface IVideoWindow
    {
        int put_Owner(IntPtr Owner);
        int put_WindowStyle(int WindowStyle);
        int put_Visible(int Visible);
        int SetWindowPosition(int Left, int Top, int Width, int Height);
    }

    public interface IMediaEventEx
    {
        int SetNotifyWindow(IntPtr hwnd, int lMsg, IntPtr lInstanceData);
    }
}
