using Xunit;
using Zalrator.RBSW024;

namespace ESWConfig.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void NewModelValidates()
        {
            Assert.True(new LogicModel().Validate((string m) => { }, (string m) => { }));
        }
    }
}
