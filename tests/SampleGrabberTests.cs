using System.Linq;
using System.Windows.Forms;
using DShowNET.Device;
using Xunit;

public class SampleGrabberTests
{
    [Fact]
    public void Form1ListsTheVideoInputDevices()
    {
        using (var form = new SampleGrabber01.Form1())
        {
            Assert.Empty(MessageBoxes.Closed(form.Show));
            var devices = (ListView)form.Controls.Find("lvDevices", true)[0];
            var item = Assert.Single(devices.Items.Cast<ListViewItem>());
            var device = Assert.IsType<DsDevice>(item.Tag);
            Assert.Equal(device.Name, item.Text);
        }
    }
}
