using System.IO;

namespace BrinoLor.Utilities;

public static class InputOutputUtilities
{
    public static bool FileExists(string path)
    {
        return File.Exists(path);
    }

    /// <summary>
    /// Clears the file's read-only flag; true when the file is writable after it.
    /// </summary>
    public static bool RemoveReadOnlyAtribute(string path)
    {
        try
        {
            var attributes = File.GetAttributes(path);
            File.SetAttributes(path, attributes & ~FileAttributes.ReadOnly);
            return (File.GetAttributes(path) & FileAttributes.ReadOnly) == 0;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public static void MoveFile(string sourcePath, string destinationPath)
    {
        File.Move(sourcePath, destinationPath);
    }

    public static DateTime GetLastWriteTime(string path)
    {
        return File.GetLastWriteTime(path);
    }
}
