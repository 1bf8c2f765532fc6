using Ionic.Zip;
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace JalraRo.Common
{
    public static class FileHelper
    {
        /// <summary>
        /// Komprimiert die Datei in eine zip-Datei, wenn diese mindestens 1KB groß ist. Liegt die Datei auf einem UNC-Pfad, wird vorher eine temporäre Kopie erstellt
        /// </summary>
        /// <param name="path">Pfad zur Datei, die verarbeitet werden soll</param>
        /// <param name="compressed">Datei wurde komprimiert=true; Datei wurde nicht komprimiert=false</param>
        /// <returns>Pfad zur erstellten ZIP-Datei (oder eine Kopie der angebenen Datei)</returns>
        public static string GetFileForUpload(string path, out bool compressed)
        {
            return GetFileForUpload(path, null, out compressed);
        }

        /// <summary>
        /// Komprimiert die Datei in eine zip-Datei, wenn diese mindestens 1KB groß ist. Liegt die Datei auf einem UNC-Pfad, wird vorher eine temporäre Kopie erstellt
        /// </summary>
        /// <param name="path">Pfad zur Datei, die verarbeitet werden soll</param>
        /// <param name="newFilenameInZip">Optionales anpassen des Dateinavmens in der ZIP-Datei</param>
        /// <param name="compressed">Datei wurde komprimiert=true; Datei wurde nicht komprimiert=false</param>
        /// <returns>Pfad zur erstellten ZIP-Datei (oder eine Kopie der angebenen Datei)</returns>
        public static string GetFileForUpload(string path, string newFilenameInZip, out bool compressed)
        {
            var fi = new FileInfo(path);
            compressed = false;
            string newPath = path;

            // The Uri constructor needs an absolute path, so a relative path throws here.
            if(new Uri(path).IsUnc)
            {
                newPath = Path.GetTempFileName();
                File.Copy(path, newPath, true);
            }

            // The size is taken from the original file, and files under 1024 bytes are returned
            // without zipping. A UNC source then returns its temp copy, and a local source returns
            // the path unchanged.
            if (fi.Length >= 1024)
            {
                string tempZipFile = Path.GetTempFileName();
                ZipFile zip = new ZipFile();
                // The entry name defaults to the original file name, not the temp copy's random
                // name.
                zip.AddFile(newPath).FileName = ExtensionMethods.StringExtensions.IsNullOrWhiteSpace(newFilenameInZip) ? Path.GetFileName(path) : newFilenameInZip;
                zip.Save(tempZipFile);
                compressed = true;
                // The temp copy is deleted only after the zip has been saved. The zip file is left
                // for the caller to delete.
                if (newPath != path)
                    File.Delete(newPath);
                return tempZipFile;
            }
            return newPath;
        }

        /// <summary>
        /// Schreibt die Daten in eine temporäre Datei und komprimiert diese in eine zip-Datei, wenn sie mindestens 1KB groß ist
        /// </summary>
        /// <param name="path">Pfad zur Datei, die verarbeitet werden soll</param>
        /// <param name="daten">Daten der Datei</param>
        /// <param name="compressed">Datei wurde komprimiert=true; Datei wurde nicht komprimiert=false</param>
        /// <returns>Pfad zur erstellten ZIP-Datei (oder zur temporären Datei)</returns>
        public static string GetFileForUpload(byte[] daten, string path, out bool compressed)
        {
            // path is not used. The data always goes through a temp file, so the result is a temp
            // path either way.
            compressed = false;
            var tempFile = Path.GetTempFileName();
            File.WriteAllBytes(tempFile, daten);
            var result = GetFileForUpload(tempFile, null, out compressed);
            if (compressed)
                File.Delete(tempFile);
            return result;
        }

        public static string Convert2ValidFilename(string filename)
        {
            var sbFilename = new StringBuilder(filename);
            foreach (char invalidChar in Path.GetInvalidFileNameChars())
                sbFilename = sbFilename.Replace(invalidChar, '_');
            // Characters above U+00FF become "_", and a run of them becomes a single "_".
            var cleanString = Regex.Replace(sbFilename.ToString(), @"[^\u0000-\u00FF]+", "_"); // ersetzt Zeichen außerhalb von Latin-1
            return cleanString;
        }

        public static string GetFileName(string path, string filename, int additionalLength = 0)
        {
            filename = FileHelper.Convert2ValidFilename(filename);
            // Keeps the file name within MAX_PATH (260 including the terminator) and within 255
            // characters for a single name. additionalLength reserves room for the caller. For
            // example, a 200-character path leaves 59.
            var length = Math.Min(259 - path.Length, 255) - additionalLength; // maximale Länge des Dateinamens

            if (filename.Length <= length)
                return filename;

            string extension = Path.GetExtension(filename);
            // The extension is kept and the base name is cut. If the extension is longer than the
            // limit, Substring throws.
            var shortenedFilename = Path.GetFileNameWithoutExtension(filename).Substring(0, length - extension.Length);
            return Path.ChangeExtension(shortenedFilename, extension);
        }
    }
}
