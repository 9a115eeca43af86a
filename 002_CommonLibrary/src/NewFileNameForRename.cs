/*
 * Finds a free name beside an existing file by inserting (1), (2) and so on before the extension,
 * e.g. report.txt becomes report(1).txt, or report(2).txt if that one exists.
 */
using System;
using System.IO;

public static class NewFileNameForRename
{
    public static string GetNewFileName(this string fullName)
    {
        string newFileName = fullName;
        string baseDir = Path.GetDirectoryName(fullName);
        string fileName = Path.GetFileNameWithoutExtension(fullName);

        if (string.IsNullOrEmpty(baseDir))
        {
            // A bare file name has no directory part, so the application's base directory is used
            // instead.
            baseDir = AppDomain.CurrentDomain.BaseDirectory;
        }

        try
        {
            //Find free file name
            for (int i = 1; i < 100000000; i++)
            {
                string newFName = String.Format("{0}({1}){2}", fileName, i, Path.GetExtension(fullName));
                newFileName = Path.Combine(baseDir, newFName);
                if (!File.Exists(newFileName))
                {
                    break;
                }
            }
        }
        catch
        {
            // On any exception, the fallback name with __(100) is returned without checking
            // whether it exists.
            newFileName = Path.Combine(baseDir, String.Format("{0}__(100){1}", fileName, Path.GetExtension(fullName)));
        }
        return newFileName;
    }
}
