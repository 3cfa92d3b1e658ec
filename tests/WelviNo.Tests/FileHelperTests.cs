/*
 * Tests three file helpers on a fresh temp folder: clean-up of old temp files by age, numbering a
 * free file name, and a write check that must leave no file behind.
 */
using System;
using System.IO;
using WelviNo.Helper;
using Xunit;

namespace WelviNo.Tests
{
    public class FileHelperTests : TempFolder
    {
        [Fact]
        public void CleanUpDeletesOnlyFilesOlderThanMaxAge()
        {
            var oldFile = CreateFile("old.7z");
            var newFile = CreateFile("new.7z");
            // Ages of 4 days and 1 day put one file on each side of the max age of 2 passed below.
            File.SetLastWriteTimeUtc(oldFile, DateTime.UtcNow.AddDays(-4));
            File.SetLastWriteTimeUtc(newFile, DateTime.UtcNow.AddDays(-1));

            TempDataHelper.CleanUpTempFolder(Root, 2);

            Assert.False(File.Exists(oldFile));
            Assert.True(File.Exists(newFile));
        }

        [Fact]
        public void UniqueFileNameCountsUpWhileTheNameIsTaken()
        {
            var first = FileSystemHelper.GetUniqueFileName(Root, "Package_", ".7z");
            // A forward slash joins the folder and the name, and there is no number while the
            // plain name is free; the first taken name leads to -2, not -1.
            Assert.Equal(Root + "/Package_.7z", first);
            File.WriteAllText(first, "");

            var second = FileSystemHelper.GetUniqueFileName(Root, "Package_", ".7z");
            Assert.Equal(Root + "/Package_-2.7z", second);
            File.WriteAllText(second, "");

            Assert.Equal(Root + "/Package_-3.7z", FileSystemHelper.GetUniqueFileName(Root, "Package_", ".7z"));
        }

        [Fact]
        public void WritableFolderPassesTheWriteCheck()
        {
            Assert.True(UacHelper.CanWriteInDirectory(Root));
            // Whatever the check writes to probe the folder, it must remove it again.
            Assert.Empty(Directory.GetFiles(Root));
        }
    }
}
