// Stand-in for the outside tool deswizzle.exe: a square 32-bit texture in Morton
// (Z-order) swizzle in, a top-down 32-bit BMP out.
using System;
using System.IO;

namespace BatchCrap
{
    class Deswizzle
    {
        static void Main(string[] args)
        {
            byte[] raw = File.ReadAllBytes(args[0]);
            int side = (int)Math.Sqrt(raw.Length / 4);
            using (BinaryWriter w = new BinaryWriter(File.Create(args[1])))
            {
                w.Write("BM".ToCharArray()); w.Write(54 + side * side * 4); w.Write(0); w.Write(54);
                w.Write(40); w.Write(side); w.Write(-side); w.Write((short)1); w.Write((short)32);
                w.Write(new byte[24]);
                for (int y = 0; y < side; y++)
                {
                    for (int x = 0; x < side; x++)
                    {
                        int m = 0;
                        for (int b = 0; (1 << b) < side; b++)
                            m |= ((x >> b & 1) << (2 * b)) | ((y >> b & 1) << (2 * b + 1));
                        w.Write(raw, m * 4, 4);
                    }
                }
            }
        }
    }
}
