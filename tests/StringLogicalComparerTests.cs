/*
 * Checks StringLogicalComparer.Compare on file-name strings: digit runs compare by numeric value,
 * letters ignore case, _ sorts before letters, and a proper prefix sorts first.
 */
using Audio_Module_Maker;
using Xunit;

namespace Audio_Module_Maker.Tests
{
    public class StringLogicalComparerTests
    {
        [Fact]
        public void ComparesNamesInNaturalOrder()
        {
            Assert.True(StringLogicalComparer.Compare("2.mp3", "10.mp3") < 0);
            Assert.True(StringLogicalComparer.Compare("ch 10", "ch 9") > 0);
            // When the numeric values are equal, more leading zeros sort first.
            Assert.True(StringLogicalComparer.Compare("007", "7") < 0);
            Assert.True(StringLogicalComparer.Compare("a", "B") < 0);
            Assert.True(StringLogicalComparer.Compare("_b", "a") < 0);
            Assert.True(StringLogicalComparer.Compare("a", "_b") > 0);
            Assert.True(StringLogicalComparer.Compare("ab", "abc") < 0);
            Assert.True(StringLogicalComparer.Compare("abc", "ab") > 0);
            Assert.Equal(0, StringLogicalComparer.Compare("Mark 2", "mark 2"));
        }
    }
}
