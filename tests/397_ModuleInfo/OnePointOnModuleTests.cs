using ModuleInfo.Model;
using Xunit;

namespace Tests.ModuleInfo
{
    public class OnePointOnModuleTests
    {
        [Fact]
        public void CloneCopiesThePointButNotThePumpFlags()
        {
            OnePointOnModule p = new OnePointOnModule
            {
                DataGroup = 3, X = -1, Y = 7, Num = 12, VirtualPointNumAfter = 2,
                IsCuted = true, IsPumpedRow = true, IsPumpedCol = true
            };
            p.ScanNo = 4;
            p.Position = 2;
            p.VirtualPointNumBefore = 1;
            // Recomputing from X = -1 would hide the text; the clone keeps the source's flag.
            p.IsShowText = true;

            OnePointOnModule c = p.Clone();

            Assert.NotSame(p, c);
            Assert.Equal(new object[] { (byte)3, (byte)4, 2u, -1, 7, 12, (ushort)1, (ushort)2, true, true },
                new object[] { c.DataGroup, c.ScanNo, c.Position, c.X, c.Y, c.Num, c.VirtualPointNumBefore, c.VirtualPointNumAfter, c.IsCuted, c.IsShowText });
            Assert.False(c.IsPumpedRow);
            Assert.False(c.IsPumpedCol);
            Assert.False(p.CopyTo(null));
        }

        [Fact]
        public void TextShowsOnScanZeroAndOnPlacedPointsOfLaterScans()
        {
            OnePointOnModule p = new OnePointOnModule { X = 5, Y = 6 };
            p.ScanNo = 0;
            Assert.True(p.IsShowText);

            p.ScanNo = 1;
            Assert.True(p.IsShowText);

            // A later virtual position shows only with virtual points before it.
            p.Position = 1;
            Assert.False(p.IsShowText);
            p.VirtualPointNumBefore = 1;
            Assert.True(p.IsShowText);

            p.X = -1;
            Assert.False(p.IsShow());
        }

        [Fact]
        public void UnsetPointsAreInvalidAndMinusOnePointsVirtual()
        {
            OnePointOnModule p = new OnePointOnModule();
            Assert.True(p.IsInvalidPoint());
            Assert.False(p.IsVirtualPoint());

            p.X = -1;
            Assert.False(p.IsInvalidPoint());
            Assert.False(p.IsVirtualPoint());

            p.Y = -1;
            Assert.True(p.IsVirtualPoint());
        }
    }
}
