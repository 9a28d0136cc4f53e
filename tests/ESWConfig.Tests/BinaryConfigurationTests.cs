/*
 * Checks that a configuration holder saved with SaveToFile loads back through LoadFromFile
 * unchanged, and that a file holding some other serialized type is rejected with a null result and
 * an error. Each test gets its own temporary file, which Dispose deletes again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;
using Zalrator.RBSW024;

namespace ESWConfig.Tests
{
    public class BinaryConfigurationTests : IDisposable
    {
        readonly string file = Path.GetTempFileName();
        readonly List<string> errors = new List<string>();

        public void Dispose()
        {
            File.Delete(file);
        }

        [Fact]
        public void AFileRoundTripKeepsEveryBoardsImage()
        {
            var saved = new BinaryConfigurationHolder(new RbswUserConfHolder(SampleConfiguration.Build()));

            saved.SaveToFile(file, errors.Add);
            var loaded = BinaryConfigurationHolder.LoadFromFile(file, errors.Add);

            // Errors from both the save and the load go into one list, so an empty list means
            // neither step complained.
            Assert.Empty(errors);
            Assert.Equal(0x54, loaded.HwId);
            Assert.Equal(saved.HwConfVersion, loaded.HwConfVersion);
            Assert.Equal("V1-0    ", new string(loaded.UserConfVersion.Select(b => (char)b).ToArray()));
            Assert.Equal(2, loaded.Eeproms.Length);
            for (int board = 0; board < 2; board++)
            {
                // Each board's image is compared byte by byte through its indexer, and its
                // fixed-address pairs as sorted strings so that their order does not matter.
                Assert.Equal(Enumerable.Range(0, saved[board].Length).Select(i => saved[board][i]),
                             Enumerable.Range(0, loaded[board].Length).Select(i => loaded[board][i]));
                Assert.Equal(saved[board].GetFixedAddressDataArray().Select(p => p.Item1 + "=" + p.Item2).OrderBy(p => p),
                             loaded[board].GetFixedAddressDataArray().Select(p => p.Item1 + "=" + p.Item2).OrderBy(p => p));
            }
        }

        [Fact]
        public void LoadingAFileWithAForeignTypeIsRefused()
        {
            // A BinaryFormatter stream of a List<Version> is well formed but holds no
            // configuration type.
            using (var stream = File.Create(file))
                new BinaryFormatter().Serialize(stream, new List<Version> { new Version(1, 0) });

            Assert.Null(BinaryConfigurationHolder.LoadFromFile(file, errors.Add));
            Assert.Contains(errors, e => e.Contains("nepovolený typ: System.Collections.Generic.List`1[[System.Version"));
        }
    }
}
