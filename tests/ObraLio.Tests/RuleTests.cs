/*
 * Checks that Chars.formathtml removes HTML tags and keeps the text between them.
 */
using ObraLio.Common;
using Xunit;

namespace ObraLio.Tests
{
    public class RuleTests
    {
        [Fact]
        public void FormatHtmlDropsTagsAndKeepsText()
        {
            Assert.Equal("admin bold", Chars.formathtml("<b>admin</b> <i>bold</i>"));
        }
    }
}
