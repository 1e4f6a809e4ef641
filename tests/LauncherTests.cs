using System.IO;
using PWLib.Config;
using Xunit;

namespace AlraDex.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void MissingFileLoadsAndGivesDefaults()
        {
            var cfg = new Configuration(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            cfg.Load();
            Assert.True(cfg.Get("AutoLaunchElmoTester", true));
        }
    }
}
