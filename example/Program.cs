using System;
using System.Drawing;
using System.IO;
using System.Linq;
using IntefaceAviFill;

/// <summary>
/// Example host: makes one effect's frames from two picture files.
/// Arguments: EFFECT BASE OVERLAY FRAMES FOLDER.
/// </summary>
class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 5)
        {
            Console.Error.WriteLine("usage: EFFECT BASE OVERLAY FRAMES FOLDER");
            return 2;
        }
        Type type = typeof(AviFill.circularity).Assembly.GetType("AviFill." + args[0], true);
        IFillAviPic effect = (IFillAviPic)Activator.CreateInstance(type);
        // 32-bit ARGB copies, for libgdiplus (see the README).
        Bitmap bottom = new Bitmap(Image.FromFile(args[1]));
        Bitmap top = new Bitmap(Image.FromFile(args[2]));
        Directory.CreateDirectory(args[4]);
        string[] paths = Enumerable.Range(0, int.Parse(args[3])).Select(i => Path.Combine(args[4], i + ".jpg")).ToArray();
        bool created = effect.CreateFillPic(paths, bottom, top);
        Console.WriteLine(created);
        return created ? 0 : 1;
    }
}
