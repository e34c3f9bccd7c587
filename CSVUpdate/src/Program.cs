/*
 * Copies each file in the program's own folder whose second dot-separated name segment is csv or
 * xls into an import folder under the shared documents folder, overwriting same-named copies.
 */
using System;
using System.IO;

namespace CSVUpdate
{
    class Program
    {
        static void Main(string[] args)
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            string basePath = currentDomain.BaseDirectory;
            string destPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments)
                + @"\TelvoLio\Import\";

            // Made first so File.Copy has a target folder.
            if (!Directory.Exists(destPath))
            {
                Directory.CreateDirectory(destPath);
            }

            var files = Directory.GetFiles(basePath);
            foreach (string fileName in files)
            {
                var t = Path.GetFileName(fileName).Split('.');
                // Only the segment after the first dot is checked, case-sensitively, so "a.csv"
                // matches but "a.b.csv" and "a.CSV" do not.
                if (t.Length > 1 && (t[1] == "csv" || t[1] == "xls"))
                {
                    File.Copy(fileName, Path.Combine(destPath, Path.GetFileName(fileName)), true);
                }
            }       
        }
    }
}
