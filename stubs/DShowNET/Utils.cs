// Stand-in for DirectShow.NET: the helpers that SampleGrabber01's VideoCapture calls. DirectShow
// and COM are not on this machine, so the members that would make or show a DirectShow object
// throw NotSupportedException, and the device list holds one stand-in video input device.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace DShowNET
{
    public class DsBugWO
    {
        public static object CreateDsInstance(ref Guid clsid, ref Guid riid)
        {
            throw new NotSupportedException("DirectShow is not on this machine.");
        }
    }

    public class DsUtils
    {
        public static bool ShowCapPinDialog(ICaptureGraphBuilder2 bld, IBaseFilter flt, IntPtr hwnd)
        {
            throw new NotSupportedException("DirectShow is not on this machine.");
        }
    }
}

namespace DShowNET.Device
{
    public class DsDev
    {
        public static bool GetDevicesOfCat(Guid cat, out ArrayList devs)
        {
            devs = new ArrayList();
            devs.Add(new DsDevice { Name = "Stand-in video input device" });
            return true;
        }
    }

    public class DsDevice
    {
        public string Name;
        // The device's moniker; null here, since this machine has no COM to bind it.
        public UCOMIMoniker Mon;
    }
}
