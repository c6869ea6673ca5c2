using Telbetec.Utils.XML;
using Xunit;

namespace Telbetec.JournalsummarizerHU.Tests
{
    public class XmlSupportTests
    {
        [Fact]
        public void FixupXpathPrefixesElementStepsOnly()
        {
            Assert.Equal("ns:EDA/ns:EVL[text()='MRS KÉSZ']", XmlSupport.FixupXpath("EDA/EVL[text()='MRS KÉSZ']", "ns"));
            Assert.Equal("ns:A[@id=\"B\"]/x:C[count(ns:D) > 1]", XmlSupport.FixupXpath("A[@id=\"B\"]/x:C[count(D) > 1]", "ns"));
        }
    }
}
