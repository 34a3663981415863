using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Motion_Jpeg_Handling_01;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MotionJpegHandlingTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public MotionJpegHandlingTests()
    {
        Directory.CreateDirectory(dir);
    }

    public void Dispose()
    {
        Directory.Delete(dir, true);
    }

    string Jpeg(string name, int width, int height, Color color)
    {
        string path = Path.Combine(dir, name);
        using (var bitmap = new Bitmap(width, height))
        {
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(color);
                graphics.FillEllipse(Brushes.White, 4, 4, width / 2, height / 2);
            }
            bitmap.Save(path, ImageFormat.Jpeg);
        }
        return path;
    }

    [Fact]
    public void AddJpegThreeTimesThenShowFrameTwo()
    {
        string avi = Path.Combine(dir, "movie.avi");
        string[] jpegs = { Jpeg("1.jpg", 40, 30, Color.Red), Jpeg("2.jpg", 40, 30, Color.Blue), Jpeg("3.jpg", 40, 30, Color.Green) };
        using (var form = new Form1())
        {
            form.Show();
            Func<string, Control> find = name => form.Controls.Find(name, true)[0];
            Assert.Empty(MessageBoxes.Closed(() =>
            {
                find("txtAviFile").Text = avi;
                foreach (string jpeg in jpegs)
                {
                    find("txtJpegFile").Text = jpeg;
                    ((Button)find("btnAddJpeg")).PerformClick();
                }
                ((NumericUpDown)find("numFrame")).Value = 2;
                ((Button)find("btnShowFrame")).PerformClick();
            }));

            var shown = (Bitmap)((PictureBox)find("picFrame")).Image;
            using (var second = new Bitmap(jpegs[1]))
            {
                Assert.Equal(second.Size, shown.Size);
                for (int x = 0; x < second.Width; x++)
                    for (int y = 0; y < second.Height; y++)
                        Assert.Equal(second.GetPixel(x, y), shown.GetPixel(x, y));
            }
        }

        byte[] file = File.ReadAllBytes(avi);
        Assert.Equal(3, BitConverter.ToInt32(file, 48));
        Assert.Equal(3, BitConverter.ToInt32(file, 140));
        int index = file.Length - 3 * 16 - 8;
        Assert.Equal("idx1", Encoding.ASCII.GetString(file, index, 4));
        Assert.Equal(3 * 16, BitConverter.ToInt32(file, index + 4));
        // The movi LIST ends where idx1 starts, and each chunk starts on an even offset.
        Assert.Equal(index - 2556, BitConverter.ToInt32(file, 2552));
        for (int frame = 0; frame < 3; frame++)
            Assert.Equal(0, BitConverter.ToInt32(file, index + 8 + frame * 16 + 8) % 2);
    }

    [Fact]
    public void RefusedCallsShowTheirErrorAndLeaveTheAviAsItWas()
    {
        string avi = Path.Combine(dir, "movie.avi");
        string jpeg = Jpeg("1.jpg", 40, 30, Color.Red);
        string brokenAvi = Path.Combine(dir, "broken.avi");
        string bigAvi = Path.Combine(dir, "big.avi");
        var picture = new PictureBox();
        Assert.True(MotionJpegHandling.AppendMJpeg(avi, jpeg, 25));
        // One byte past the index: idx1 is no longer where the frame count puts it.
        File.WriteAllBytes(brokenAvi, File.ReadAllBytes(avi));
        File.AppendAllText(brokenAvi, "x");
        using (var big = File.Create(bigAvi)) big.SetLength(2147483648 - 100);
        byte[] before = File.ReadAllBytes(avi);
        byte[] brokenBefore = File.ReadAllBytes(brokenAvi);

        var cases = new (Func<bool> call, string error)[]
        {
            (() => MotionJpegHandling.AppendMJpeg(avi, Path.Combine(dir, "missing.jpg"), 25), "Cannot Find the source Jpeg file"),
            (() => MotionJpegHandling.AppendMJpeg(avi, Jpeg("small.jpg", 20, 30, Color.Blue), 25), "You cannot add a 20 x 30 image to a 40 x 30 Avi file!"),
            (() => MotionJpegHandling.AppendMJpeg(bigAvi, jpeg, 25), "Adding this frame will take the .avi file beyond the 2GB Limit"),
            (() => MotionJpegHandling.AppendMJpeg(brokenAvi, jpeg, 25), "Cannot locate the index line idx1"),
            (() => MotionJpegHandling.GetMJpegFrame(avi, picture, 0), "Frame number is out of avi file limits"),
            (() => MotionJpegHandling.GetMJpegFrame(avi, picture, 2), "Frame number is out of avi file limits"),
            (() => MotionJpegHandling.GetMJpegFrame(brokenAvi, picture, 1), "Cannot locate the index line idx1"),
            (() => MotionJpegHandling.GetMJpegFrame(Path.Combine(dir, "missing.avi"), picture, 1), "Cannot Find the avi file"),
        };
        foreach (var (call, error) in cases)
        {
            bool result = true;
            Assert.Equal(new[] { error }, MessageBoxes.Closed(() => result = call()));
            Assert.False(result);
        }

        Assert.Equal(before, File.ReadAllBytes(avi));
        Assert.Equal(brokenBefore, File.ReadAllBytes(brokenAvi));
        Assert.Null(picture.Image);
        Assert.False(File.Exists(Path.Combine(dir, "missing.avi")));
    }

    [Fact]
    public void ByteArrayToImageDecodesTheJpeg()
    {
        byte[] bytes = File.ReadAllBytes(Jpeg("1.jpg", 40, 30, Color.Red));
        Assert.Equal(new Size(40, 30), MotionJpegHandling.byteArrayToImage(bytes).Size);
    }
}
