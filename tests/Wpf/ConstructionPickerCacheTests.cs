/*
 * Runs each test with the working folder switched to a fresh temporary folder, so the picture
 * cache opened there starts empty and is removed afterwards. The test writes one picture through
 * the cache manager and closes it. It then asks the construction manager for that picture with
 * modification stamps older and newer than the cached one.
 */
using System;
using System.Globalization;
using System.IO;
using Kernel.dotnet;
using Kernel.dotnet.ConstructionPicker;
using Xunit;

namespace Tests.Wpf
{
    /// <summary>
    /// The construction picker (047) takes each tile's picture from the picture cache (cache.db in
    /// the working folder) while the picture is newer than the construction's last modification;
    /// an older picture is dropped, so the picture is made again.
    /// </summary>
    public class ConstructionPickerCacheTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "pickercache-" + Guid.NewGuid().ToString("N"));
        private readonly string _before = Environment.CurrentDirectory;

        public ConstructionPickerCacheTests()
        {
            Directory.CreateDirectory(_dir);
            // The cache is opened relative to the working folder, so this points it into the
            // temporary folder; Dispose restores the previous folder.
            Environment.CurrentDirectory = _dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _before;
            // An IOException, such as a database file still held open, leaves the folder behind
            // instead of failing the test.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        private static string Stamp(DateTime utc)
        {
            // Invariant culture keeps the time separator from following the machine's culture in
            // this day-first 24-hour format.
            return utc.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }

        [Fact]
        public void CachedPictureIsShownUntilTheConstructionChanges()
        {
            var settings = new HN_PickerSelectionSettings(176, 176, eElementType.Construction);
            var cache = new HN_CacheManager();
            cache.InitCache();
            cache.InsertObjectCache("K/WIN-01", (int)eElementType.Construction, true, new byte[] { 1, 2, 3 }, "Casement window");
            cache.CloseCache();
            var manager = new HN_ConstructionManager();
            bool isPhoto = false;
            string help = "";

            byte[] picture = manager.FillConstructionOpenGL("K/WIN-01", settings, ref isPhoto, Stamp(DateTime.UtcNow.AddDays(-1)), ref help, null);

            Assert.Equal(new byte[] { 1, 2, 3 }, picture);
            Assert.True(isPhoto);
            Assert.Equal("Casement window", help);

            // A stamp a day ahead makes the cached picture older than the construction, so nothing
            // is returned. The next call, with the earlier stamp again, also gets nothing, which
            // shows the entry was dropped and not just skipped.
            Assert.Null(manager.FillConstructionOpenGL("K/WIN-01", settings, ref isPhoto, Stamp(DateTime.UtcNow.AddDays(1)), ref help, null));
            Assert.Null(manager.FillConstructionOpenGL("K/WIN-01", settings, ref isPhoto, Stamp(DateTime.UtcNow.AddDays(-1)), ref help, null));
            manager.CloseCache();
        }
    }
}
