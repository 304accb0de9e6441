/*
 * Installs an update delivered as XML. DownloadReinstall decodes the Base64 files embedded in the
 * XML into the update folder next to the executing assembly. It then runs the Prepare operations
 * from the named configuration file and renames that file to a fixed reinstall config name.
 * RunReinstall later loads such a config and runs its Installation operations, and both methods
 * store any Release text in the shared static field. Script paths go through GetFullPath, so a
 * leading "~" means the assembly's folder, and StartLoader launches the loader executable with the
 * current process id.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.IO;
using System.Reflection;

using ICSharpCode.SharpZipLib.Zip;

namespace FENDANIA.Client.Core
{
    public static class Reinstall
    {
        /// <summary>
        /// Holds the Release text of the last document that had one, and keeps its earlier value
        /// (initially null) otherwise.
        /// </summary>
        public static String Release;
        /// <summary>
        /// Callers append file names directly to the resolved value, so the trailing separator is
        /// required.
        /// </summary>
        public static String UpdatePath = @"~\update\";

        public static String GetFullPath(String sPath)
        {
            String sRealPath = sPath;

            if (sPath.Length > 0)
                if (sPath.Substring(0, 1) == "~")
                {
                    sRealPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
                    if (sPath.Length > 1)
                        sRealPath += sPath.Substring(1, sPath.Length - 1);
                }

            return sRealPath;
        }

        private static void UnZipFile(String FileName, String DirTarget)
        {
            // A missing archive is skipped without error.
            if (File.Exists(FileName))
            {
                FastZip fz = new FastZip();
                fz.ExtractZip(FileName, DirTarget, "");
            }
        }

        private static void CopyFile(String FileSource, String FileDest)
        {
            // A missing source is skipped; the destination folder is created if needed and an
            // existing target is overwritten.
            if (File.Exists(FileSource))
            {
                if (!Directory.Exists(Path.GetDirectoryName(FileDest)))
                    Directory.CreateDirectory(Path.GetDirectoryName(FileDest));

                File.Copy(FileSource, FileDest, true);
            }
        }

        private static void MoveFile(String FileSource, String FileDest)
        {
            if (File.Exists(FileSource))
            {
                // The existing target only needs deleting when the folder already existed, because
                // File.Move throws if the destination file is present.
                if (!Directory.Exists(Path.GetDirectoryName(FileDest)))
                    Directory.CreateDirectory(Path.GetDirectoryName(FileDest));
                else
                    if (File.Exists(FileDest))
                        File.Delete(FileDest);

                File.Move(FileSource, FileDest);
            }
        }

        private static void DeleteFile(String FileName)
        {
            if (File.Exists(FileName))
                File.Delete(FileName);

        }

        private static void CreateDirectory(String DirectoryName)
        {
            if (!Directory.Exists(DirectoryName))
                Directory.CreateDirectory(DirectoryName);
        }

        private static void DeleteDirectory(String DirectoryName)
        {
            if (Directory.Exists(DirectoryName))
                Directory.Delete(DirectoryName, true);

        }

        private static String GetPathInFolder(String BasePath, String FileName)
        {
            String sBase = Path.GetFullPath(BasePath);
            if (!sBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                sBase += Path.DirectorySeparatorChar;

            // Plain concatenation, so BasePath must already end with a separator.
            String sFull = Path.GetFullPath(BasePath + FileName);
            if (!sFull.StartsWith(sBase, StringComparison.OrdinalIgnoreCase))
                throw new InvalidDataException(FileName + " is outside of " + sBase + ".");

            return sFull;
        }

        /// <summary>
        /// Each File node needs Name and Content children, or the InnerText access throws.
        /// FileMode.Create overwrites any existing file of the same name.
        /// </summary>
        private static void SaveFiles(XmlNodeList xmlFiles, String TargetPath)
        {
            byte[] byteContent;
            FileStream fsOutput;
            for (int iCount = 0; iCount < xmlFiles.Count; iCount++)
            {
                byteContent = Convert.FromBase64String(xmlFiles.Item(iCount).SelectSingleNode("Content").InnerText);
                fsOutput = new FileStream(GetPathInFolder(TargetPath, xmlFiles.Item(iCount).SelectSingleNode("Name").InnerText), FileMode.Create);
                fsOutput.Write(byteContent, 0, byteContent.Length);
                fsOutput.Close();
            }
        }

        /// <summary>
        /// Operations run in document order, and element names not listed below, such as comment
        /// nodes, are ignored. A missing attribute makes GetNamedItem return null, so reading Value
        /// throws and the remaining operations are not run.
        /// </summary>
        private static void ExecuteScript(XmlNodeList xmlOperations)
        {
            for (int iOp = 0; iOp < xmlOperations.Count; iOp++)
                switch (xmlOperations.Item(iOp).Name)
                {
                    case "UnZipFile":
                        UnZipFile(GetFullPath(xmlOperations.Item(iOp).Attributes.GetNamedItem("FileName").Value), GetFullPath(xmlOperations.Item(iOp).Attributes.GetNamedItem("TargetDirectory").Value));
                        break;
                    case "CopyFile":
                        CopyFile(GetFullPath(xmlOperations.Item(iOp).Attributes.GetNamedItem("Src").Value), GetFullPath(xmlOperations.Item(iOp).Attributes.GetNamedItem("Dest").Value));
                        break;
                    case "MoveFile":
                        MoveFile(GetFullPath(xmlOperations.Item(iOp).Attributes.GetNamedItem("Src").Value), GetFullPath(xmlOperations.Item(iOp).Attributes.GetNamedItem("Dest").Value));
                        break;
                    case "DeleteFile":
                        DeleteFile(GetFullPath(xmlOperations.Item(iOp).Attributes.GetNamedItem("FileName").Value));
                        break;
                    case "CreateDirectory":
                        CreateDirectory(GetFullPath(xmlOperations.Item(iOp).Attributes.GetNamedItem("DirectoryName").Value));
                        break;
                    case "DeleteDirectory":
                        DeleteDirectory(GetFullPath(xmlOperations.Item(iOp).Attributes.GetNamedItem("DirectoryName").Value));
                        break;
                }

        }

        /// <summary>
        /// A null or empty string returns false without parsing, and malformed XML throws from
        /// LoadXml. A null resolver means no external resources are fetched.
        /// </summary>
        public static Boolean DownloadReinstall(String sXmlReinstall)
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
        /// Returns true for any non-null node, even when it has no files or configuration. Files
        /// are saved first because the configuration file is expected to be among them.
        /// </summary>
        public static Boolean DownloadReinstall(XmlNode xmlReinstall)
        {
            if (xmlReinstall != null)
            {
                XmlNode xmlRelease = xmlReinstall.SelectSingleNode("//Release");
                if (xmlRelease != null)
                    Release = xmlRelease.InnerText;

                String sUpdatePath = GetFullPath(UpdatePath);

                CreateDirectory(sUpdatePath);

                SaveFiles(xmlReinstall.SelectNodes("//File"), sUpdatePath);

                XmlNode xmlConfigFile = xmlReinstall.SelectSingleNode("//ConfigurationFile");
                if (xmlConfigFile != null)
                {
                    // The name is kept inside the update folder, and nothing happens if no saved
                    // file has that name.
                    String sConfigFileName = GetPathInFolder(sUpdatePath, xmlConfigFile.InnerText);
                    if (File.Exists(sConfigFileName))
                    {
                        XmlDocument xmlConfigItem = new XmlDocument();
                        xmlConfigItem.XmlResolver = null;
                        xmlConfigItem.Load(sConfigFileName);
                        XmlNode xmlPrepare = xmlConfigItem.SelectSingleNode("//Prepare");
                        if (xmlPrepare != null)
                            ExecuteScript(xmlPrepare.ChildNodes);

                        // The rename happens after Prepare has run, which leaves the Installation
                        // script under the fixed name for RunReinstall.
                        MoveFile(sConfigFileName, sUpdatePath + "FENDANIA.Client.Stock.Reinstall.config");
                    }
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false only when the file is missing; malformed XML throws from Load.
        /// </summary>
        public static Boolean RunReinstall(String sConfigFile)
        {
            if (File.Exists(sConfigFile))
            {
                XmlDocument xmlConfigItem = new XmlDocument();
                xmlConfigItem.XmlResolver = null;
                xmlConfigItem.Load(sConfigFile);

                XmlNode xmlRelease = xmlConfigItem.SelectSingleNode("//Release");
                if (xmlRelease != null)
                    Release = xmlRelease.InnerText;

                XmlNode xmlScript = xmlConfigItem.SelectSingleNode("//Installation");
                if (xmlScript != null)
                    ExecuteScript(xmlScript.ChildNodes);

                return true;
            }
            else
                return false;
        }

        public static void StartLoader()
        {
            String sLoaderPath = GetFullPath(@"~\FENDANIA.Client.Stock.Loader.exe");

            // Throws before any process starts if the loader is absent.
            if (!File.Exists(sLoaderPath))
                throw new Exception(sLoaderPath + " is not found.");

            int iProcessId = Process.GetCurrentProcess().Id;

            // Passes the current process id as "-proc <id>" and returns without waiting for the
            // loader.
            Process.Start(sLoaderPath, "-proc " + iProcessId.ToString());
        }
    }
}
