using System;
using odxLib;
using LiquidTechnologies.Runtime;
using System.Xml;
using System.IO.Compression;
using System.IO;
using System.Windows.Forms;

namespace NormeRen
{
    public class odxFactory
    {
        /// <summary>
        /// Sets AVersionNum to 2 or 3 from a root element attribute and returns true only for 3.
        /// Throws if the file is not well-formed XML or the root lacks that attribute.
        /// </summary>
        private static bool CheckOdxVersion(string AFileName, ref int AVersionNum)
        {
            AVersionNum = 2;
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(AFileName);
            XmlNode rootNode = xmlDocument.DocumentElement;
            // Any attribute value other than the compared one counts as version 3.
            if (rootNode != null && rootNode.Attributes[asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(5968)].Value != asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(5998))
            {
                AVersionNum = 3;
            }
            return AVersionNum != 2;
        }

        public static bool LoadDiagnosticDatabase(ref uOdx AOdxObject, bool isPackageFile, string ADatabaseFile, ref int AVersionNum)
        {
            bool isVersionChecked;
            string extractFolder;
            string[] directories;
            FileInfo[] fileInfos;
            bool isCreateNew;
            string[] folderDirectories;
            FileInfo[] folderFiles;

            if (isPackageFile)
            {
                // A package path whose extension matches the description-file extension, in any
                // case, is loaded directly as one file, not unzipped.
                if (Path.GetExtension(ADatabaseFile).ToLower().IndexOf(asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(6012)) >= 0)
                {
                    if (!CheckOdxVersion(ADatabaseFile, ref AVersionNum))
                    {
                        return false;
                    }
                    LoadODXFile(ref AOdxObject, ADatabaseFile, true);
                    AOdxObject.SyncData();
                    return true;
                }

                isCreateNew = true;
                isVersionChecked = false;
                // The extraction folder sits at a fixed path under the user's application data, so
                // it is wiped first; leftover files would be merged in or make extraction throw.
                extractFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(6024);
                if (Directory.Exists(extractFolder) == true)
                {
                    new DirectoryInfo(extractFolder).Delete(true);
                }
                Directory.CreateDirectory(extractFolder);

                ZipFile.ExtractToDirectory(ADatabaseFile, extractFolder);
                directories = Directory.GetDirectories(extractFolder);
                fileInfos = new DirectoryInfo(extractFolder).GetFiles();
                // An empty archive counts as success and leaves AOdxObject untouched.
                if (fileInfos.Length == 0 && directories.Length == 0)
                {
                    new DirectoryInfo(extractFolder).Delete(true);
                    return true;
                }

                // Only top-level files are loaded; subfolders are never descended into.
                foreach (FileInfo fileInfo in fileInfos)
                {
                    if (fileInfo.Extension.ToLower().IndexOf(asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(6012)) < 0)
                    {
                        continue;
                    }
                    if (!isVersionChecked)
                    {
                        if (!CheckOdxVersion(fileInfo.FullName, ref AVersionNum))
                        {
                            // Returning here leaves the extraction folder on disk.
                            return false;
                        }
                        isVersionChecked = true;
                    }
                    // The first loaded file creates a new model; later ones merge into it.
                    LoadODXFile(ref AOdxObject, fileInfo.FullName, isCreateNew);
                    isCreateNew = false;
                }

                // Runs once after all merges, even when no file matched.
                AOdxObject.SyncData();
                new DirectoryInfo(extractFolder).Delete(true);
                return true;
            }
            else
            {
                isCreateNew = true;
                // This folder branch never checks the version, so AVersionNum keeps its incoming
                // value.
                folderDirectories = Directory.GetDirectories(ADatabaseFile);
                folderFiles = new DirectoryInfo(ADatabaseFile).GetFiles();
                if (folderFiles.Length == 0 && folderDirectories.Length == 0)
                {
                    return true;
                }
                foreach (var file in folderFiles)
                {
                    if (file.Extension.ToLower().IndexOf(asyCACnAITLAHZH89W.XC0WtLHgiVvN7apiKn.N0H3HFsqjY(6012)) < 0)
                    {
                        continue;
                    }
                    LoadODXFile(ref AOdxObject, file.FullName, isCreateNew);
                    isCreateNew = false;
                }

                AOdxObject.SyncData();
                return true;
            }
        }

        public static void LoadODXFile(ref uOdx uOdxObject, string AOdxFileName, bool ACreateNew)
        {
            XmlObjectBase xmlObjectBase = ClassFactory.FromXmlFile(AOdxFileName);
            // A null model forces creation even when merging was requested.
            if (ACreateNew || uOdxObject == null)
            {
                uOdxObject = new uOdx((ODX)xmlObjectBase);
            }
            else
            {
                uOdxObject.UpdateSource((ODX)xmlObjectBase);
            }
            uOdxObject.LoadOdxSourceData(ACreateNew);
        }
    }
}
