/*
 * Installs or updates a desktop program and then launches it. Main builds a per-user folder under
 * ApplicationData with one subfolder per language, reads the remote version from updateWin.xml and
 * the stored one from currentVer.xml through getVersion, and calls downloadApplication when
 * nothing is installed, isNewerVersion finds a newer release, or /clean is passed. It then settles
 * the language and sets cWorkDir to the matching folder, and startProcess runs the program there.
 * The static fields carry these paths and flags between the steps, so Main sets them before any
 * helper runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using System.IO.Compression;

namespace ValneRa
{
    static class Program
    {
        /// <summary>
        /// updateURL appends "updates/" directly to this value, so it needs its own trailing slash.
        /// </summary>
        static string custURL = Settings.Default.custURL;
        static string custFolder = "QuasimodoCRM-MIDETEC";
        static string updateURL = "";
        static string cProgram = "Quasimodo CRM.exe";
        static string cArguments = "";
        static string cWorkDir = "";
        static DirectoryInfo mainDirectory;
        static DirectoryInfo appDirectoryFR;
        static DirectoryInfo appDirectoryEN;
        static string cFileXml = "";
        static string cCustFile = "";
        static string currentLanguage = "";
        static bool lFR = false;
        static bool lEN = false;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string [] args)
        {
            // Only the first argument is read: /clean forces a reinstall and a fresh language
            // prompt, while /fr or /FR and /en or /EN force the language; mixed case such as /Fr
            // matches none of them.
            Boolean lForceClean = false;
            if (args.Length > 0) {
                lForceClean = (args[0] == "/clean");
                lFR = ((args[0] == "/fr") || (args[0] == "/FR"));
                lEN = ((args[0] == "/en") || (args[0] == "/EN"));
            }

            updateURL = custURL + "updates/";
            try
            {
                mainDirectory = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), custFolder));
                appDirectoryFR = new DirectoryInfo(Path.Combine(mainDirectory.FullName, "QuasiDesktopCRM_FR"));
                appDirectoryEN = new DirectoryInfo(Path.Combine(mainDirectory.FullName, "QuasiDesktopCRM_EN"));
                cFileXml = Path.Combine(mainDirectory.FullName, "currentVer.xml");
                cCustFile = Path.Combine(mainDirectory.FullName, "custURL.txt");
                if (!mainDirectory.Exists)
                {
                    mainDirectory.Create();
                }
                if (!appDirectoryFR.Exists)
                {
                    appDirectoryFR.Create();
                }
                if (!appDirectoryEN.Exists)
                {
                    appDirectoryEN.Create();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to create/access App Directory: " + ex.Message);
                return;
            }

            // An empty remote version means the file could not be read or had no versionNumber,
            // and the launcher then stops without starting the installed program.
            string cNewVersion = getVersion(updateURL + "updateWin.xml");
            if (cNewVersion == "") { return; }

            // if no version number, no app installed
            string cCurrentVersion = "";
            if (File.Exists(cFileXml)) {
                cCurrentVersion = getVersion(cFileXml);
            }

            // get new version
            if (cCurrentVersion == "" || isNewerVersion(cCurrentVersion, cNewVersion) || lForceClean)
            {
                // The notice is shown modelessly, so downloadApplication runs on this thread while
                // it is visible, and it is closed when the download returns.
                FormDownloading fDown = new FormDownloading();
                fDown.Show();
                downloadApplication();
                fDown.Close();
            }

            // check user language, default to french
            bool lChanged = false; // if chosen language is changed, will have to save
            try
            {
                // Reading inside a try leaves currentLanguage empty if the setting cannot be read.
                currentLanguage = (string)Settings.Default["userLanguage"];
            }
            catch
            {
            }

            // A language given on the command line overrides the stored one and skips the dialog;
            // lChanged is set only when the value actually differs, so the settings are saved only
            // then.
            if (lFR || lEN)
            {
                if (lFR)
                {
                    if (currentLanguage != "F") { lChanged = true; }
                    currentLanguage = "F";
                }
                else
                {
                    if (currentLanguage != "E") { lChanged = true; }
                    currentLanguage = "E";
                }
            } 
            else if (currentLanguage == "" || lForceClean)
            {
                // The dialog preselects the stored language, falling back to French, and always
                // returns "E" or "F".
                FormChooseLanguage fLanguage = new FormChooseLanguage(currentLanguage);
                fLanguage.ShowDialog();
                currentLanguage = fLanguage.mcChosenLanguage;
                lChanged = true;
            }
            if (lChanged) {
                Settings.Default["userLanguage"] = currentLanguage;
                Settings.Default.Save();
            }
            if (currentLanguage == "" || currentLanguage == "F") {
                cWorkDir = appDirectoryFR.FullName;
            } else {
                cWorkDir = appDirectoryEN.FullName;
            }

            // Start errors, such as a missing executable after a failed download, are shown in a
            // message box instead of being thrown.
            try
            {
                startProcess();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Downloads and extracts the French archive and then the English one, overwriting existing
        /// files, then replaces currentVer.xml with the remote updateWin.xml and writes custURL in
        /// Latin-1 (code page 28591). The version file is written only after both extractions,
        /// since any exception jumps straight to the catch; that catch shows the message without
        /// rethrowing, so Main goes on to launch whatever is present.
        /// </summary>
        static private void downloadApplication()
        {
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    //French downloading
                    string cFullFile = Path.Combine(mainDirectory.FullName, "QuasiFR.zip");
                    webClient.DownloadFile(updateURL + "QuasiFR.zip", cFullFile);
                    using (FileStream zipFileStream = new FileStream(cFullFile, FileMode.Open))
                    using (ZipArchive zipArchive = new ZipArchive(zipFileStream, ZipArchiveMode.Read))
                    {
                        zipArchive.ExtractToDirectory(appDirectoryFR.FullName, true);
                    }

                    // English downloading
                    cFullFile = Path.Combine(mainDirectory.FullName, "QuasiEN.zip");
                    webClient.DownloadFile(updateURL + "QuasiEN.zip", cFullFile);
                    using (FileStream zipFileStream = new FileStream(cFullFile, FileMode.Open))
                    using (ZipArchive zipArchive = new ZipArchive(zipFileStream, ZipArchiveMode.Read))
                    {
                        zipArchive.ExtractToDirectory(appDirectoryEN.FullName, true);
                    }

                    // save version xml file
                    File.Delete(cFileXml);
                    webClient.DownloadFile(updateURL + "updateWin.xml", cFileXml);

                    // save customer url
                    File.WriteAllText(cCustFile, custURL, System.Text.Encoding.GetEncoding(28591));
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to install CRM: " + ex.Message);

            }

        }

        /// <summary>
        /// Reads the XML at a URL or file path and returns the text of the last versionNumber
        /// element, tracking the current element name so that only text right after a versionNumber
        /// start tag counts. It returns "" when no such element exists, and on any read error it
        /// shows a message and also returns "".
        /// </summary>
        static private string getVersion (string pcURL)
        {
            string cVersionNumber = "";
            try
            {
                using (XmlTextReader xmlReader = new XmlTextReader(pcURL))
                {
                    xmlReader.DtdProcessing = DtdProcessing.Ignore;
                    string cNodeName = "";
                    while (xmlReader.Read())
                    {
                        switch (xmlReader.NodeType)
                        {
                            case XmlNodeType.Element:
                                cNodeName = xmlReader.Name;
                                break;

                            case XmlNodeType.Text:
                                if (cNodeName == "versionNumber")
                                {
                                    cVersionNumber = xmlReader.Value;
                                }
                                break;
                            case XmlNodeType.EndElement:
                                cNodeName = "";
                                break;
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("Unable to get current version number.");
                return "";
            }
            return cVersionNumber;
        }

        // Start the process
        static Process mainProcess;
        /// <summary>
        /// Starts the program from cWorkDir with cArguments and blocks until it exits, doing
        /// nothing if either the program name or the folder is empty.
        /// </summary>
        static private void startProcess()
        {
            if (cProgram == "" || cWorkDir == "")
            {
                return;
            }
            ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(cWorkDir, cProgram));
            startInfo.Arguments = cArguments;
            startInfo.WorkingDirectory = cWorkDir;

            startInfo.CreateNoWindow = true;
            mainProcess = Process.Start(startInfo);
            // After the program's message loop goes idle, the loop waits in 9-second slices until
            // HasExited, so the launcher stays alive as long as the program runs.
            mainProcess.WaitForInputIdle();
            do
            {
                mainProcess.WaitForExit(9000);
            } while(!mainProcess.HasExited);
        }

        /// <summary>
        /// Compares the first three dot-separated numbers in order and returns true at the first
        /// position where the update is larger. Example: 1.2.9 against 1.3.0 ties at 1, then 3 &gt;
        /// 2 gives true. Equal versions give false, and any parts past the third are ignored. Fewer
        /// than three parts or a non-numeric part throws inside the try, which also yields false.
        /// </summary>
        static private Boolean isNewerVersion(string pcCurrent, string pcUpdate)
        {
            string[] laCurrent = pcCurrent.Split('.');
            string[] laUpdate = pcUpdate.Split('.');
            try
            {
                for (int i = 0; i < 3; i++)
                {
                    int lnCurrent = int.Parse(laCurrent[i]);
                    int lnUpdate = int.Parse(laUpdate[i]);
                    if (lnCurrent > lnUpdate)
                    {
                        return false;
                    } else if (lnUpdate > lnCurrent)
                    {
                        return true;
                    }
                }
            } catch
            {
                return false;
            }
            return false;
        }

    }
}
