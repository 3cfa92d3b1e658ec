/*
 * Recognises a game install by one of two executables, and a mod folder by sitting directly inside
 * a Config folder of such an install. GetEmergencyRootDirectoryFromMod walks up the same way but
 * returns the install path instead of checking it, and throws when the layout does not match.
 */
using System;
using System.IO;

namespace WelviNo.Helper
{
    public static class EmergencyHelper
    {
        public static bool IsEmergencyRootDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                // Either the debug executable at the root or the game executable in a Game
                // subfolder is enough.
                if (File.Exists(path + "/EmergencyRebornDbg.exe"))
                    return true;

                if (File.Exists(path + "/Game/EmergencyReborn.exe"))
                    return true;
            }
            return false;
        }


        public static bool IsModDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                var configDirectory = path + @"/Config";
                // The directory name of path/Config is path itself. For C:/Game/Config/MyMod the
                // parent C:/Game/Config must be named Config, which makes C:/Game the candidate
                // install.
                var parentDirectory = Path.GetDirectoryName(configDirectory);

                if (parentDirectory != null)
                {
                    var dirInfo = Directory.GetParent(parentDirectory);


                    if (dirInfo != null)
                    {
                        if (dirInfo.Name == "Config")
                        {
                            var gameDirectory = Directory.GetParent(dirInfo.FullName);

                            if (gameDirectory != null)
                                return IsEmergencyRootDirectory(gameDirectory.FullName);
                        }
                    }
                }
            }

            return false;
        }

        public static string GetEmergencyRootDirectoryFromMod(string path)
        {
            if (Directory.Exists(path))
            {
                var configDirectory = path + @"/Config";
                var parentDirectory = Path.GetDirectoryName(configDirectory);

                if (parentDirectory != null)
                {
                    var dirInfo = Directory.GetParent(parentDirectory);


                    if (dirInfo != null && dirInfo.Name == "Config")
                    {
                        // Unlike IsModDirectory, this folder is returned without checking that it
                        // holds the game executables.
                        var gameDirectory = Directory.GetParent(dirInfo.FullName);

                        if (gameDirectory != null)
                            return gameDirectory.FullName;
                    }
                }
            }

            throw new Exception("Konnte kein Emergency Pfad erkennen.");
        }
    }
}
