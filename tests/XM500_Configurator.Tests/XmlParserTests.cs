using System.IO;
using Xunit;

namespace XM500_Configurator.Tests
{
    public class XmlParserTests
    {
        [Fact]
        public void Smoke()
        {
            string f = Path.GetTempFileName();
            File.WriteAllText(f, "<X><S1>1,A,0,0,0,125,1,0,500</S1></X>");
            XmlParser p = new XmlParser();
            Assert.True(p.read(f));
            Assert.False(p.data_changed());
        }
    }
}
