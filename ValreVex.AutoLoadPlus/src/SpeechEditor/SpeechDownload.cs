/*
 * Makes sure a local, unpacked copy of the device's custom speech files exists, and exposes its
 * folder in SelectedPath. Run executes on the worker thread from Start. It opens the cached
 * combined .bin for the device serial number and keeps it if its signature.bin matches the
 * device's current signature. If not, it deletes the stale folder, downloads the XML, index and
 * data files one after another, packs them with a fresh signature into the .bin, and reopens it.
 * Each Download blocks on m_transferEvent until FileDownloadedCallback has stored the bytes in the
 * next m_TempFile slot and signalled.
 */
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Esi;
using ValreVex.RemoteControls.ArcPlus.IO;
using ValreVex.RemoteControls.ArcPlus.Protocol;
using System;
using System.IO;
using System.Windows.Forms;

namespace ValreVex.AutoLoadPlus.SpeechEditor
{
    public class SpeechDownload : SpeechTransferBase
    {
        private int m_TempFileIndex;

        public string SelectedPath { get; private set; }

        private string[] m_TempFile = new string[3];

        public SpeechDownload(ArcSite ArcPlusSite)
        {
            m_site = ArcPlusSite;
        }

        protected override void Run()
        {
            m_ErrorMessage = "";
            // Saved here so the finally block can restore it; the transfers turn keep-alive off.
            bool oldConnectionKeepAliveState = m_site.Connection.KeepAlive;
            string rootPath = "";
            try
            {
                bool signatureValidated = false;
                
                // Check for presence of custom speech recognition files.
                String SerialNumber = m_site.ArcPlus.SerialNumberDigits;

                if (!Directory.Exists(Paths.UserFolders[AutoLoadUserFolder.Vocab]))
                {
                    Directory.CreateDirectory(Paths.UserFolders[AutoLoadUserFolder.Vocab]);
                }

                try
                {
                    // Any failure to open the cached file is treated as "no cache", which leaves
                    // rootPath empty and forces a fresh download.
                    rootPath = CombinedSpeechFile.Open(Path.Combine(Paths.UserFolders[AutoLoadUserFolder.Vocab], SerialNumber) + ".bin");
                }
                catch
                {
                    rootPath = "";
                }

                // The cache is trusted only if the opened folder exists and holds a signature
                // file.
                if (Directory.Exists(rootPath) && File.Exists(Path.Combine(rootPath, SignatureFile)))
                {
                    using (FileStream signatureFile = new FileStream(Path.Combine(rootPath, SignatureFile), FileMode.Open, FileAccess.Read))
                    {
                        using (BinaryReader reader = new BinaryReader(signatureFile))
                        {
                            try
                            {
                                // The first four bytes are compared with the device's current
                                // signature. A file shorter than four bytes throws, and the catch
                                // leaves signatureValidated false, so the files are downloaded
                                // again.
                                if (reader.ReadUInt32() == m_site.ArcPlus.CustomSpeechSignature)
                                {
                                    signatureValidated = true;
                                }
                            }
                            catch (Exception)
                            {
                                // Don't mind if it fails
                            }
                        }
                    }
                }

                if (!signatureValidated)
                {
                    // An empty rootPath means nothing was opened, so there is nothing to delete.
                    // Directory.Delete is not recursive, so only top-level files are cleared
                    // first.
                    if (rootPath != "")
                    {
                        foreach(string f in Directory.GetFiles(rootPath))
                        {
                            File.Delete(f);
                        }
                        Directory.Delete(rootPath);
                    }

                    // Keep-alive and the inactivity timeout stay off during the downloads; the
                    // finally block restores both.
                    m_site.Connection.KeepAlive = false;
                    ((TcpConnection)m_site.Connection).InactivityTimeoutEnabled = false;
                    // The calls short-circuit in order, so m_TempFile[0..2] hold the XML, index
                    // and data files. The second argument is the base progress offset for each
                    // file. Download returns false only when the connection is not a
                    // TcpConnection.
                    if (Download(CustomVocabXmlFile, 0.0) && Download(CustomVocabIndexFile, 0.33) && Download(CustomVocabDataFile, 0.66))
                    {
                        // The files are assembled in a fresh random temp folder so they can be
                        // packed under their expected names; the folder is deleted once packed.
                        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                        Directory.CreateDirectory(path);
                        // The temp files get random names, so they are copied under the names the
                        // packed file expects.
                        File.Copy(m_TempFile[0], Path.Combine(path, CustomVocabXmlFile));
                        File.Copy(m_TempFile[1], Path.Combine(path, CustomVocabIndexFile));
                        File.Copy(m_TempFile[2], Path.Combine(path, CustomVocabDataFile));
                        // DeleteFile ignores failures, so a temp file that can't be removed
                        // doesn't abort the packing.
                        DeleteFile(m_TempFile[0]);
                        DeleteFile(m_TempFile[1]);
                        DeleteFile(m_TempFile[2]);
                        string signatureFilename = Path.Combine(path, SignatureFile);
                        // File.Create overwrites any existing file, so the signature written is
                        // always the device's current one.
                        using (FileStream file = File.Create(signatureFilename))
                        {
                            using (BinaryWriter writer = new BinaryWriter(file))
                            {
                                try
                                {
                                    writer.Write(m_site.ArcPlus.CustomSpeechSignature);
                                }
                                catch (Exception)
                                {
                                    // Don't mind if it fails
                                }
                            }
                        }
                        string[] sourceFilenames = new string[4];
                        sourceFilenames[0] = Path.Combine(path, CustomVocabXmlFile);
                        sourceFilenames[1] = Path.Combine(path, CustomVocabIndexFile);
                        sourceFilenames[2] = Path.Combine(path, CustomVocabDataFile);
                        // signatureFilename is already rooted, so Path.Combine returns it
                        // unchanged.
                        sourceFilenames[3] = Path.Combine(path, signatureFilename);
                        // Builds the same path that was opened above: the vocab folder plus serial
                        // number plus ".bin".
                        string combinedFilePath = Path.Combine(Paths.UserFolders[AutoLoadUserFolder.Vocab], SerialNumber + ".bin");
                        CombinedSpeechFile.TrySave(combinedFilePath, sourceFilenames);
                        // The assembled folder is deleted recursively once packed, and the packed
                        // file is reopened. Its folder becomes rootPath and ends up in
                        // SelectedPath.
                        Directory.Delete(path, true);
                        rootPath = CombinedSpeechFile.TryOpen(combinedFilePath);
                    }
                    else
                    {
                        // Slots for downloads that never finished may be null; DeleteFile swallows
                        // the resulting exception.
                        DeleteFile(m_TempFile[0]);
                        DeleteFile(m_TempFile[1]);
                        DeleteFile(m_TempFile[2]);
                        // Shown from the worker thread.
                        MessageBox.Show(m_ErrorMessage);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Raised inside Run when Stop aborts the thread. The finally block still restores
                // the connection and reports Cancel.
                m_ErrorMessage = "User cancelled.";
            }
            catch (IOException e)
            {
                m_ErrorMessage = e.Message;
            }
            finally
            {
                m_site.Connection.KeepAlive = oldConnectionKeepAliveState;
                ((TcpConnection)m_site.Connection).InactivityTimeoutEnabled = true;

                // An empty error message is the only success signal: it leads to OK, anything else
                // to Cancel.
                if (m_ErrorMessage == "")
                {
                    OnProgressDone(DialogResult.OK);
                }
                else
                {
                    OnProgressDone(DialogResult.Cancel);
                }
                SelectedPath = rootPath;
            }
        }

        /// <summary>
        /// Best-effort delete that ignores every exception, including a null or missing path.
        /// </summary>
        private void DeleteFile(string Filename)
        {
            try
            {
                File.Delete(Filename);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// m_Total is set before the request, so progress events for this file are reported against
        /// its base offset. The handlers are attached before the request, so a fast reply can't be
        /// missed.
        /// </summary>
        private bool Download(string Filename, double Total)
        {
            TcpConnection connection = m_site.Connection as TcpConnection;
            if (connection == null)
            {
                m_ErrorMessage = "Not a TCP connection to the ARC Plus.";
                return false;
            }
            m_Total = Total;
            connection.FileDownloadStatus += new EventHandler<FileLoadStatusEventArgs>(FileDownloadStatusCallback);
            connection.FileDownloaded += new EventHandler<FileFinishedEventArgs>(FileDownloadedCallback);
            connection.RequestFileDownload(Filename);
            // Waits without a timeout until FileDownloadedCallback signals. A download that never
            // completes blocks until Stop aborts the thread.
            m_transferEvent.WaitOne();
            return true;
        }

        public void FileDownloadStatusCallback(object sender, FileLoadStatusEventArgs e)
        {
            OnProgressUpdate(e.Partial);
        }

        /// <summary>
        /// Forces progress to 1.0 for this file, writes the received bytes to a new temp file and
        /// advances the slot index. It then detaches both handlers so the next Download doesn't get
        /// duplicate callbacks, and releases the waiting Download.
        /// </summary>
        public void FileDownloadedCallback(object sender, FileFinishedEventArgs e)
        {
            OnProgressUpdate(1.0);
            m_TempFile[m_TempFileIndex] = Path.GetTempFileName();
            using (FileStream downloadedFile = File.Create(m_TempFile[m_TempFileIndex]))
            {
                downloadedFile.Write(e.Data, 0, e.Data.Length);
            }
            m_TempFileIndex++;
            TcpConnection connection = m_site.Connection as TcpConnection;
            // Removal works with a new delegate instance because delegates compare equal by target
            // and method.
            connection.FileDownloadStatus -= new EventHandler<FileLoadStatusEventArgs>(FileDownloadStatusCallback);
            connection.FileDownloaded -= new EventHandler<FileFinishedEventArgs>(FileDownloadedCallback);
            m_transferEvent.Set();
        }
    }
}
