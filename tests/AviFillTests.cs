/*
 * Runs each transition effect the way a host does: solid-colour base and overlay bitmaps go in,
 * JPEG frames are written to a temporary folder, and the frames are read back and sampled at
 * chosen pixels. Pixel checks allow a per-channel tolerance because JPEG changes colours slightly.
 * The last two tests check the public helpers on their own: the bounds returned by KiRotate and
 * the range covered by GetRandomArray.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using AviFill;
using IntefaceAviFill;
using Xunit;

public class AviFillTests
{
    const int W = 400, H = 300;
    static readonly Color Base = Color.FromArgb(230, 200, 40), Top = Color.FromArgb(20, 40, 160);
    static readonly Type[] Effects = { typeof(circularity), typeof(DownToUp), typeof(circumgyrate), typeof(UpToDown),
        typeof(RightToLeft), typeof(clarity), typeof(LeftToRight), typeof(shutiao) };

    static Bitmap Solid(Color c, int width = W, int height = H)
    {
        var bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
        using (var g = Graphics.FromImage(bmp)) g.Clear(c);
        return bmp;
    }

    static IFillAviPic Effect(Type type) => (IFillAviPic)Activator.CreateInstance(type);

    // Runs the effect as a host does and reads the frames back from a temporary folder.
    static Bitmap[] Frames(Type type, int count, int width = W, int height = H)
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        try
        {
            string[] paths = Enumerable.Range(0, count).Select(i => Path.Combine(dir, i + ".jpg")).ToArray();
            Assert.True(Effect(type).CreateFillPic(paths, Solid(Base, width, height), Solid(Top, width, height)));
            // Each image is copied into a new Bitmap and disposed at once, because Image.FromFile
            // keeps its file locked; without the copy, the Directory.Delete in the finally block
            // could fail.
            return paths.Select(p => { using (var img = Image.FromFile(p)) return new Bitmap(img); }).ToArray();
        }
        finally { Directory.Delete(dir, true); }
    }

    /// <summary>
    /// A tolerance of 40 on each of R, G and B absorbs JPEG error. Alpha is ignored.
    /// </summary>
    static bool Near(Color expected, Color actual) =>
        Math.Abs(expected.R - actual.R) <= 40 && Math.Abs(expected.G - actual.G) <= 40 && Math.Abs(expected.B - actual.B) <= 40;

    static void Shows(Color expected, Bitmap frame, int x, int y) =>
        Assert.True(Near(expected, frame.GetPixel(x, y)), $"({x},{y}) is {frame.GetPixel(x, y)}, expected {expected}");

    [Theory]
    [InlineData(typeof(circularity), 200, 150, 10, 10)]
    [InlineData(typeof(circumgyrate), 200, 150, 10, 10)]
    [InlineData(typeof(DownToUp), 200, 285, 200, 20)]
    [InlineData(typeof(UpToDown), 200, 15, 200, 280)]
    [InlineData(typeof(RightToLeft), 385, 150, 20, 150)]
    [InlineData(typeof(LeftToRight), 15, 150, 380, 150)]
    public void OverlayGrowsFromItsStartUntilItCoversTheBase(Type type, int topX, int topY, int baseX, int baseY)
    {
        // With four frames, the first must show the overlay only near its starting point, and the
        // last must cover both sample points.
        Bitmap[] frames = Frames(type, 4);
        Shows(Top, frames[0], topX, topY);
        Shows(Base, frames[0], baseX, baseY);
        Shows(Top, frames[3], W / 2, H / 2);
        Shows(Top, frames[3], baseX, baseY);
    }

    [Fact]
    public void CircularityCoversTheCornersOfAPictureWhoseDiagonalExceeds1000Pixels()
    {
        // The diagonal of a 1000×600 picture is about 1166 pixels, so this checks that the last
        // frame still reaches both far corners.
        Bitmap last = Frames(typeof(circularity), 4, 1000, 600)[3];
        Shows(Top, last, 0, 0);
        Shows(Top, last, 999, 599);
    }

    [Fact]
    public void ClarityFadesFromBaseToOverlay()
    {
        Bitmap[] frames = Frames(typeof(clarity), 4);
        Shows(Base, frames[0], W / 2, H / 2);
        // Frame 2 of 4 is checked against the channel midpoint of the two colours, (125, 120,
        // 100).
        Shows(Color.FromArgb((Base.R + Top.R) / 2, (Base.G + Top.G) / 2, (Base.B + Top.B) / 2), frames[2], W / 2, H / 2);
        Shows(Top, frames[3], W / 2, H / 2);
    }

    [Fact]
    public void ShutiaoPaintsWidthOverFramesColumnsEachFrame()
    {
        Bitmap[] frames = Frames(typeof(shutiao), 4);
        // One-pixel strips lose their colour to JPEG's chroma subsampling, so columns are told apart by luma.
        Func<Color, double> luma = c => 0.299 * c.R + 0.587 * c.G + 0.114 * c.B;
        // Base luma is about 190.7 and Top luma about 47.7, so any pixel darker than about 119.2
        // counts as an overlay column.
        double threshold = (luma(Base) + luma(Top)) / 2;
        int[] overlayColumns = frames.Select(f => Enumerable.Range(0, W).Count(x => luma(f.GetPixel(x, H / 2)) < threshold)).ToArray();
        // 400 columns over 4 frames means 100 new columns per frame: 100, 200, 300, then 400.
        Assert.Equal(new[] { W / 4, W / 2, W * 3 / 4, W }, overlayColumns);
    }

    [Fact]
    public void EveryEffectReturnsFalseForNoPathsOrAFrameItCannotSave()
    {
        // The GUID folder is never created, so saving to this path fails.
        string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "0.jpg");
        foreach (Type type in Effects)
        {
            Assert.False(Effect(type).CreateFillPic(new string[0], Solid(Base), Solid(Top)), type.Name);
            Assert.False(Effect(type).CreateFillPic(new[] { missing }, Solid(Base), Solid(Top)), type.Name);
        }
    }

    [Fact]
    public void KiRotateReturnsTheBoundsOfThePaddedRotatedBitmap()
    {
        Bitmap rotated = circumgyrate.KiRotate(new Bitmap(100, 60), 90, Color.FromArgb(0, 0, 0, 0));
        // Turning a 100×60 bitmap by 90° gives 60×100, and the expected size adds 2 pixels to each
        // side length.
        Assert.Equal(new Size(62, 102), rotated.Size);
    }

    [Fact]
    public void GetRandomArrayHoldsEachNumberOfTheRangeOnce()
    {
        int[] numbers = new shutiao().GetRandomArray(50, 10, 59);
        // The 50 numbers starting at 10 must be exactly 10 through 59, once each, in any order.
        Assert.Equal(Enumerable.Range(10, 50), numbers.OrderBy(n => n));
    }
}
