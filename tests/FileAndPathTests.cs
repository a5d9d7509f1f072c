/*
 * Checks how FilePathAndName splits a path into folder, file name and extension, for both
 * backslash and forward-slash separators, with dots in folder names and with names that have no
 * folder or no dot.
 */
using LORVOLIA.FileAndPath;
using Xunit;

namespace LORVOLIA.Tests
{
    public class FileAndPathTests
    {
        [Fact]
        public void BackslashPathsSplitAsBefore()
        {
            // Dots in the folder are ignored; without its extension the name is cut at its first
            // dot (f), while the extension is what follows the last dot (y).
            Assert.Equal("f.x.y", FilePathAndName.GetOnlyFileName(@"C:\a.b\f.x.y", true));
            Assert.Equal("f", FilePathAndName.GetOnlyFileName(@"C:\a.b\f.x.y", false));
            Assert.Equal(@"C:\a.b\", FilePathAndName.GetOnlyPath(@"C:\a.b\f.x.y"));
            Assert.Equal(@"C:\a.b\f", FilePathAndName.GetPathWithFilenameWithoutExtension(@"C:\a.b\f.x.y"));
            Assert.Equal("y", FilePathAndName.GetOnlyExtension(@"C:\a.b\f.x.y"));
        }

        [Fact]
        public void SlashPathsSplitOnTheSlash()
        {
            Assert.Equal("db.bak", FilePathAndName.GetOnlyFileName("/tmp/a.b/db.bak", true));
            Assert.Equal("db", FilePathAndName.GetOnlyFileName("/tmp/a.b/db.bak", false));
            Assert.Equal("/tmp/a.b/", FilePathAndName.GetOnlyPath("/tmp/a.b/db.bak"));
            Assert.Equal("/tmp/a.b/db", FilePathAndName.GetPathWithFilenameWithoutExtension("/tmp/a.b/db.bak"));
            Assert.Equal("bak", FilePathAndName.GetOnlyExtension("/tmp/a.b/db.bak"));
        }

        [Fact]
        public void NamesWithoutFolderOrDot()
        {
            // With no separator the path is empty; with no dot the name stays whole, and the
            // extension is the whole name.
            Assert.Equal("", FilePathAndName.GetOnlyPath("file"));
            Assert.Equal("file", FilePathAndName.GetOnlyFileName("file", false));
            Assert.Equal("/tmp/a.b/file", FilePathAndName.GetPathWithFilenameWithoutExtension("/tmp/a.b/file"));
            Assert.Equal("file", FilePathAndName.GetOnlyExtension("file"));
        }
    }
}
