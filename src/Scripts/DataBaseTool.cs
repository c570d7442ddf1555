/*
 * Saves and loads whole text files by name under the app's persistent data folder; reading a
 * missing file returns null instead of throwing.
 */
using System.IO;
using UnityEngine;

//本地文本文件，存于 Application.persistentDataPath
public class DataBaseTool
{
    public static void WriteTXT(string data, string fileName)
    {
        File.WriteAllText(Path.Combine(Application.persistentDataPath, fileName), data);
    }

    public static string ReadTXT(string fileName)
    {
        string path = Path.Combine(Application.persistentDataPath, fileName);
        return File.Exists(path) ? File.ReadAllText(path) : null;
    }
}
