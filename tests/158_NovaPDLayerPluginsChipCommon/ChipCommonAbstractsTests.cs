using Nova.PDLayer.Plugins.ChipCommon.Abstracts;
using Xunit;

namespace Tests.ChipCommonAbstracts
{
    public class CodeChipAbstractTests
    {
        [Fact]
        public void CopyArrayMerge_NullMiddleTable_KeepsTheFirstTable()
        {
            byte[] table = null;
            CodeChipAbstract.CopyArrayMerge(new[] { '1', '2' }, null, new[] { '3', '4' }, ref table);
            Assert.Equal(new byte[] { 0x21, 0x43 }, new[] { table[0], table[1] });
        }
    }
}
