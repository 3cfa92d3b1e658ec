/*
 * Checks three things about EmergencyHelper, each on folders built fresh in a TempFolder: how it
 * recognises a game root by an executable, how it recognises a mod folder by its place under a
 * root's Config folder, and how it finds the root from a mod.
 */
using System;
using System.IO;
using WelviNo.Helper;
using Xunit;

namespace WelviNo.Tests
{
    public class EmergencyHelperTests : TempFolder
    {
        [Fact]
        public void RootDirectoryIsKnownByEitherOfItsExecutables()
        {
            var debugRoot = Path.Combine(Root, "Debug");
            var gameRoot = Path.Combine(Root, "Game");
            var otherFolder = Directory.CreateDirectory(Path.Combine(Root, "Other")).FullName;
            CreateFile("Debug/EmergencyRebornDbg.exe");
            // The release executable lies one level down in Game/Game, so the root under test is
            // Root/Game, the folder above it, while the debug executable lies directly in
            // Root/Debug.
            CreateFile("Game/Game/EmergencyReborn.exe");

            Assert.True(EmergencyHelper.IsEmergencyRootDirectory(debugRoot));
            Assert.True(EmergencyHelper.IsEmergencyRootDirectory(gameRoot));
            Assert.False(EmergencyHelper.IsEmergencyRootDirectory(otherFolder));
        }

        [Fact]
        public void ModDirectoryLiesInTheConfigFolderOfAGameRoot()
        {
            CreateFile("EmergencyRebornDbg.exe");
            var mod = Directory.CreateDirectory(Path.Combine(Root, "Config", "WelviNo")).FullName;
            var notAMod = Directory.CreateDirectory(Path.Combine(Root, "Data", "WelviNo")).FullName;

            Assert.True(EmergencyHelper.IsModDirectory(mod));
            Assert.False(EmergencyHelper.IsModDirectory(notAMod));
            // The Config folder itself is not a mod; only a folder inside it counts.
            Assert.False(EmergencyHelper.IsModDirectory(Path.Combine(Root, "Config")));
        }

        [Fact]
        public void RootDirectoryIsFoundFromTheModAndNotFromOtherFolders()
        {
            var mod = Directory.CreateDirectory(Path.Combine(Root, "Config", "WelviNo")).FullName;
            var notAMod = Directory.CreateDirectory(Path.Combine(Root, "Data", "WelviNo")).FullName;

            // No executable is created in this test, yet Root is expected, so the root is found
            // from the path Config/WelviNo.
            Assert.Equal(Root, EmergencyHelper.GetEmergencyRootDirectoryFromMod(mod));
            // Assert.Throws matches the exact type, so the helper must throw System.Exception
            // itself, not a subclass of it.
            Assert.Throws<Exception>(() => EmergencyHelper.GetEmergencyRootDirectoryFromMod(notAMod));
        }
    }
}
