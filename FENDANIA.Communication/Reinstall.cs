/*
 * Unpacks an update package sent by the server and runs the file-operation scripts it contains.
 * DownloadReinstall writes each base64 File element into the update directory, runs the Prepare
 * steps of the included configuration file and renames that file to a fixed reinstall config name.
 * RunReinstall later reads such a config and runs its Installation steps. Paths starting with "~"
 * are resolved against the executing assembly's directory, and StartLoader launches a separate
 * loader program, passing it this process's ID.
 */
using System;

using System.Xml;
using System.Diagnostics;
using System.IO;

namespace FENDANIA.Communication
{
    public static class Reinstall
    {
        /// <summary>
        /// Set from a Release element by either DownloadReinstall or RunReinstall; it stays null
        /// until one of them finds one.
        /// </summary>
        public static string Release;
        public static string GetFullPath(string sPath)
        {
            string sResult = sPath;
            if (sPath.Length > 0 && sPath.Substring(0, 1) == "~")
            {
                sResult = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
                if (sPath.Length > 1)
                {
                    sResult += sPath.Substring(1, sPath.Length - 1);
                }
            }
            return sResult;
        }

        /// <summary>
        /// Does nothing when the archive is missing; otherwise extracts it into DirTarget.
        /// </summary>
        private static void UnZipFile(string FileName, string DirTarget)
        {
            if (File.Exists(FileName))
            {
                ICSharpCode.SharpZipLib.Zip.FastZip fastZip = new ICSharpCode.SharpZipLib.Zip.FastZip();
                fastZip.ExtractZip(FileName, DirTarget, "");
            }
        }
        /// <summary>
        /// A missing source is skipped silently; the destination directory is created if needed,
        /// and an existing file is overwritten.
        /// </summary>
        private static void CopyFile(string FileSource, string FileDest)
        {
            if (File.Exists(FileSource))
            {
                if (!Directory.Exists(Path.GetDirectoryName(FileDest))) { Directory.CreateDirectory(Path.GetDirectoryName(FileDest)); };
                File.Copy(FileSource, FileDest, true);
            }
        }
        /// <summary>
        /// File.Move cannot overwrite, so an existing destination is deleted first; a newly created
        /// directory cannot already hold it.
        /// </summary>
        private static void MoveFile(string FileSource, string FileDest)
        {
            if (File.Exists(FileSource))
            {
                if (!Directory.Exists(Path.GetDirectoryName(FileDest))) { Directory.CreateDirectory(Path.GetDirectoryName(FileDest)); } else {if (File.Exists(FileDest)) { File.Delete(FileDest); };};
                File.Move(FileSource, FileDest);
            }
        }
        /// <summary>
        /// These helpers do nothing when the target is already in the wanted state, so a script
        /// step can be repeated without error.
        /// </summary>
        private static void DeleteFile(string FileName)
        {
            if (File.Exists(FileName)) { File.Delete(FileName); };
        }
        private static void CreateDirectory(string DirectoryName)
        {
            if (!Directory.Exists(DirectoryName)) { Directory.CreateDirectory(DirectoryName); };
        }
        private static void DeleteDirectory(string DirectoryName)
        {
            // Deletes recursively, including all contents.
            if (Directory.Exists(DirectoryName)) { Directory.Delete(DirectoryName, true); };
        }
        private static string GetTargetFile(string TargetPath, string FileName)
        {
            string sBase = Path.GetFullPath(String.IsNullOrEmpty(TargetPath) ? "." + Path.DirectorySeparatorChar : TargetPath);
            string sFile = Path.GetFullPath(TargetPath + FileName);
            if (sFile.Length <= sBase.Length || !sFile.StartsWith(sBase, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("Invalid file name: " + FileName);
            }
            return sFile;
        }
        /// <summary>
        /// Each File node needs Content and Name children, and a missing one throws. Content is
        /// base64-decoded and written over any existing file of that name.
        /// </summary>
        private static void SaveFiles(XmlNodeList xmlFiles, string TargetPath)
        {
            byte[] buffer;
            FileStream fs;

            for (Int32 i = 0; i < xmlFiles.Count; i++)
            {
                buffer = Convert.FromBase64String(xmlFiles.Item(i).SelectSingleNode("Content").InnerText);

                fs = new FileStream(GetTargetFile(TargetPath, xmlFiles.Item(i).SelectSingleNode("Name").InnerText), FileMode.Create);
                fs.Write(buffer, 0, buffer.Length);
                fs.Close();
            }
        }
        /// <summary>
        /// Runs operations in document order, choosing each by element name, reading paths from
        /// attributes and expanding "~". Unknown names, comments and text nodes match no case and
        /// are ignored; a missing required attribute throws and stops the remaining steps.
        /// </summary>
        private static void ExecuteScript(XmlNodeList xmlOperations)
        {
            for (Int32 i = 0; i < xmlOperations.Count; i++)
            {
                switch (xmlOperations.Item(i).Name)
                {
                    case "UnZipFile":
                        {
                            UnZipFile(GetFullPath(xmlOperations.Item(i).Attributes.GetNamedItem("FileName").Value), GetFullPath(xmlOperations.Item(i).Attributes.GetNamedItem("TargetDirectory").Value));
                            break;
                        }
                    case "CopyFile":
                        {
                            CopyFile(GetFullPath(xmlOperations.Item(i).Attributes.GetNamedItem("Src").Value), GetFullPath(xmlOperations.Item(i).Attributes.GetNamedItem("Dest").Value));
                            break;
                        }
                    case "MoveFile":
                        {
                            MoveFile(GetFullPath(xmlOperations.Item(i).Attributes.GetNamedItem("Src").Value), GetFullPath(xmlOperations.Item(i).Attributes.GetNamedItem("Dest").Value));
                            break;
                        }
                    case "DeleteFile":
                        {
                            DeleteFile(GetFullPath(xmlOperations.Item(i).Attributes.GetNamedItem("FileName").Value));
                            break;
                        }
                    case "CreateDirectory":
                        {
                            CreateDirectory(GetFullPath(xmlOperations.Item(i).Attributes.GetNamedItem("DirectoryName").Value));
                            break;
                        }
                    case "DeleteDirectory":
                        {
                            DeleteDirectory(GetFullPath(xmlOperations.Item(i).Attributes.GetNamedItem("DirectoryName").Value));
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Returns false for a null or empty string; malformed XML throws from LoadXml.
        /// </summary>
        public static bool DownloadReinstall(string sXmlReinstall)
        {
            if (!String.IsNullOrEmpty(sXmlReinstall))
            {
                XmlDocument xmlReinstall = new XmlDocument();
                xmlReinstall.XmlResolver = null;
                xmlReinstall.LoadXml(sXmlReinstall);
                return DownloadReinstall(xmlReinstall);
            }
            return false;
        }
        /// <summary>
        /// Returns true whenever a node is given, even if it holds no files or configuration.
        /// </summary>
        public static bool DownloadReinstall(XmlNode xmlReinstall)
        {
            if (xmlReinstall != null)
            {
                XmlNode xmlRelease = xmlReinstall.SelectSingleNode("//Release");
                if (xmlRelease != null)
                {
                    Release = xmlRelease.InnerText;
                }

                // UpdatePath is relative to the assembly directory by default, and SaveFiles
                // relies on it ending with a separator.
                String sUpdatePath = GetFullPath(UpdatePath);
                CreateDirectory(sUpdatePath);
                SaveFiles(xmlReinstall.SelectNodes("//File"), sUpdatePath);
                XmlNode xmlConfigurationFile = xmlReinstall.SelectSingleNode("//ConfigurationFile");
                if (xmlConfigurationFile != null)
                {
                    // The configuration file name is checked the same way as packaged files, so it
                    // must lie inside the update directory.
                    String sConfigurationFile = GetTargetFile(sUpdatePath, xmlConfigurationFile.InnerText);
                    if (File.Exists(sConfigurationFile))
                    {
                        XmlDocument xmlConfFile = new XmlDocument();
                        xmlConfFile.XmlResolver = null;
                        xmlConfFile.LoadXml(File.ReadAllText(sConfigurationFile));
                        XmlNode xmlPrepare = xmlConfFile.SelectSingleNode("//Prepare");
                        if (xmlPrepare != null)
                        {
                            // Prepare steps run right after the files are saved and before the
                            // config is renamed.
                            ExecuteScript(xmlPrepare.ChildNodes);
                        }
                        // Stored under a fixed name so a later install run can find it; MoveFile
                        // replaces any previous copy.
                        MoveFile(sConfigurationFile, sUpdatePath + "FENDANIA.Client.Stock.Reinstall.config");
                    }
                }
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// Returns false when the config file is missing; otherwise it runs its Installation steps,
        /// if any, and returns true.
        /// </summary>
        public static bool RunReinstall(string sConfigFile)
        {
            if (File.Exists(sConfigFile))
            {
                XmlDocument xmlConfFile = new XmlDocument();
                xmlConfFile.XmlResolver = null;
                xmlConfFile.LoadXml(File.ReadAllText(sConfigFile));
                XmlNode xmlRelease = xmlConfFile.SelectSingleNode("//Release");
                if (xmlRelease != null)
                {
                    Release = xmlRelease.InnerText;
                }
                XmlNode xmlInstallation = xmlConfFile.SelectSingleNode("//Installation");
                if (xmlInstallation != null)
                {
                    ExecuteScript(xmlInstallation.ChildNodes);
                }
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// Throws when the loader is not found next to the assembly; otherwise starts it with
        /// "-proc" and this process's ID and returns without waiting.
        /// </summary>
        public static void StartLoader()
        {
            string LoaderPath = GetFullPath(@"~\FENDANIA.Client.Stock.Loader.exe");
            if (!System.IO.File.Exists(LoaderPath))
            {
                throw new System.Exception("Nebyl naleze aktualizační program na uvedené cestě:\n" + LoaderPath);
            }
            Int32 intPID = Process.GetCurrentProcess().Id;
            Process.Start(LoaderPath, "-proc " + intPID.ToString());
        }

        /// <summary>
        /// A leading "~" expands to the assembly directory; the trailing separator is needed
        /// because file names are appended directly.
        /// </summary>
        public static String UpdatePath = @"~\update\";
    }
}
