/*
 * Checks that building the external-storage management object from a folder and a limit exposes
 * both unchanged and reports the external-storage type.
 */
using Brimeto.Ssi.DriverCommon.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Scanner;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class StorageTests
    {
        [Fact]
        public void ExternalStorage_KeepsFolderAndLimit()
        {
            var limit = new ScanLimit();

            var storage = new ManagementExternalStorage("scans", limit);

            Assert.Equal("scans", storage.ScanFileFolder);
            // Assert.Same requires the very instance passed in, so storing a copy of the limit
            // fails this test.
            Assert.Same(limit, storage.ScanLimit);
            Assert.Equal(ScanManageType.ExternalStorage, storage.ScanManageType);
        }
    }
}
