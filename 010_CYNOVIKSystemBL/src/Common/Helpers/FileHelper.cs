/*
 * Prepares a local file for upload. A UNC path is copied to a temp file first. Files of at least
 * 1024 bytes are zipped into a new temp archive, which is signalled through compressed. The
 * byte-array overload writes the data to a temp file and reuses the path overload. The caller gets
 * back a temp path in most cases and must delete it.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;

namespace CYNOVIK.System.BL.Common.Helpers;

public static class FileHelper
{
  public static string GetFileForUpload(string path, out bool compressed)
  {
    FileInfo info = new FileInfo(path);

    compressed = false;

    string pathToUse = path;
    // new Uri needs an absolute path, so a relative path throws here.
    if (new Uri(path).IsUnc)
    {
      pathToUse = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      File.Copy(path, pathToUse, true);
    }

    // The size is taken from the original file, not the temp copy.
    if (info.Length >= 1024)
    {
      string zipFilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

      using (FileStream s = new FileStream(zipFilePath, FileMode.Create))
      {
        using (ZipArchive zo = new ZipArchive(s, ZipArchiveMode.Create))
        {
          zo.CreateEntryFromFile(pathToUse, Path.GetFileName(pathToUse));
        }
      }

      compressed = true;
      // Once zipped, the temp copy is no longer needed. An unzipped UNC copy is returned instead
      // and stays on disk.
      if (pathToUse != path)
        File.Delete(pathToUse);

      return zipFilePath;
    }

    return pathToUse;
  }
  public static string GetFileForUpload(byte[] daten, out bool compressed)
  {
    string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    File.WriteAllBytes(path, daten);

    string result = GetFileForUpload(path, out compressed);
    // The temp file is kept when it was not zipped, because it is then the returned path.
    if (compressed)
      File.Delete(path);

    return result;
  }

  public static string Convert2ValidFilename(string filename)
  {
    var stringBuilder = new StringBuilder(filename);
    foreach (char c in Path.GetInvalidFileNameChars())
    {
      stringBuilder = stringBuilder.Replace(c, '_');
    }
    // Each run of characters above U+00FF becomes one underscore. For example, "a/b€€.txt" becomes
    // "a_b_.txt".
    return Regex.Replace(stringBuilder.ToString(), @"[^\u0000-\u00FF]+", "_");
  }
}
