/*
 * Uploads the XML, index and data files from m_Path to the device, one at a time, on the worker
 * thread. After all three succeed, it asks the device for the new custom vocabulary signature and
 * polls for up to 20 seconds, then writes it to signature.bin in m_Path. Whatever the outcome,
 * every file in m_Path is repacked into the serial's combined .bin and OK or Cancel is reported.
 * Upload sends a file and waits on m_transferEvent in 10-second slices. Status callbacks keep it
 * waiting, and only the FileUploaded callback sets doneUploading and ends the wait.
 */
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Esi;
using ValreVex.RemoteControls.ArcPlus.IO;
using ValreVex.RemoteControls.ArcPlus.Protocol;
using ValreVex.RemoteControls.ArcPlus.Protocol.Packets;
using ValreVex.RemoteControls.ObjectModel;
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ValreVex.AutoLoadPlus.SpeechEditor
{
    public class SpeechUpload : SpeechTransferBase
    {
        private string m_Path;

        public SpeechUpload(string Path, ArcSite ArcPlusSite)
        {
            m_Path = Path;
            m_site = ArcPlusSite;
        }

        protected override void Run()
        {
            m_ErrorMessage = "";
            bool oldConnectionKeepAliveState = m_site.Connection.KeepAlive;
            try
            {
                m_site.Connection.KeepAlive = false;
                ((TcpConnection)m_site.Connection).InactivityTimeoutEnabled = false;
                // The calls short-circuit, so a failed upload stops the rest. The second argument
                // is each file's base progress offset.
                if (Upload(Path.Combine(m_Path, CustomVocabXmlFile), 0.0) && Upload(Path.Combine(m_Path, CustomVocabIndexFile), 0.33) && Upload(Path.Combine(m_Path, CustomVocabDataFile), 0.66))
                {
                    // Compute download signature.
                    m_site.ArcPlus.ArcData.ResetData(new Pid(PidParameter.CustomVocabSignature));
                    // The signature parameter is reset and polled, and the queue flushed. The loop
                    // below then waits while ArcData reports Uninitialized.
                    m_site.ArcPlus.ArcData.PollUninitialized(m_site.Connection, ArcUnitNumber.COMMAND);
                    m_site.Connection.FlushQueue();
                    DateTime startTime = DateTime.Now;
                    bool timedOut = false;
                    while (m_site.ArcPlus.ArcData.Uninitialized)
                    {
                        Thread.Sleep(10); // Wait 10 milliseconds.
                        // Checked every 10 ms against a 20-second limit from startTime, which is
                        // roughly 2000 iterations.
                        if (DateTime.Now - startTime > new TimeSpan(0, 0, 20))
                        {
                            timedOut = true;
                            break;
                        }
                    }

                    // On timeout no signature file is written, and the error leads to Cancel.
                    if (timedOut)
                    {
                        m_ErrorMessage = "Error calculating custom vocabulary signature.";
                    }
                    else
                    {
                        SaveCustomVocabSignatureToFile();
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                m_ErrorMessage = "User cancelled.";
            }
            catch (NotConnectedException)
            {
                m_ErrorMessage = "Not connected.";
            }
            catch (IOException e)
            {
                m_ErrorMessage = e.Message;
            }
            finally
            {
                m_site.Connection.KeepAlive = oldConnectionKeepAliveState;
                ((TcpConnection)m_site.Connection).InactivityTimeoutEnabled = true;

                // Runs on every outcome, including cancel and failure, packing whatever files are
                // in m_Path. That includes signature.bin only if it was written this time or
                // earlier.
                CombinedSpeechFile.TrySave(Path.Combine(Paths.UserFolders[AutoLoadUserFolder.Vocab],
                                                       m_site.ArcPlus.SerialNumberDigits) + ".bin", Directory.GetFiles(m_Path));
                if (m_ErrorMessage == "")
                {
                    OnProgressDone(DialogResult.OK);
                }
                else
                {
                    OnProgressDone(DialogResult.Cancel);
                }
            }
        }

        /// <summary>
        /// Writes the device's signature into m_Path, replacing any existing file. It records an
        /// error instead if the folder is gone.
        /// </summary>
        private void SaveCustomVocabSignatureToFile()
        {
            string signatureFilename = Path.Combine(m_Path, SignatureFile);
            if (Directory.Exists(m_Path))
            {
                using (FileStream file = new FileStream(signatureFilename, FileMode.Create, FileAccess.Write))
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
            }
            else
            {
                m_ErrorMessage = "Unable to save signature file.";
            }
        }

        /// <summary>
        /// Set only by connection_FileUploaded and reset at the start of each Upload. It tells a
        /// real completion apart from a status wake-up.
        /// </summary>
        private bool doneUploading = false;

        /// <summary>
        /// Returns true only after FileUploaded arrives; otherwise it sets the error message and
        /// returns false.
        /// </summary>
        private bool Upload(string Filename, double Total)
        {
            m_Total = Total;
            doneUploading = false;
            TcpConnection connection = m_site.Connection as TcpConnection;
            // Reading the file throws if it is missing, before any handler is attached; Run reports
            // the failure.
            byte[] bytes = File.ReadAllBytes(Filename);
            connection.FileUploadStatus += new EventHandler<FileLoadStatusEventArgs>(connection_FileUploadStatus);
            connection.FileUploaded += new EventHandler<FileUploadFinishedEventArgs>(connection_FileUploaded);
            // Only the bare file name is sent, with the byte count, before the data itself.
            connection.RequestFileUpload(Path.GetFileName(Filename), bytes.Length);
            connection.SendFile(bytes);
            // WaitOne returns false after 10 s with no signal. Each status update also signals, so
            // the wait goes on as long as progress arrives at least every 10 s. For example,
            // status at 3 s and 8 s and completion at 12 s succeeds.
            while (m_transferEvent.WaitOne(10 * 1000))
            {
                if (doneUploading)
                {
                    break;
                }
            }
            if (!doneUploading)
            {
                // The handlers are detached here, since no FileUploaded came to detach them.
                connection.FileUploadStatus -= new EventHandler<FileLoadStatusEventArgs>(connection_FileUploadStatus);
                connection.FileUploaded -= new EventHandler<FileUploadFinishedEventArgs>(connection_FileUploaded);
                m_ErrorMessage = "Error uploading file.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Detaches both handlers and reports 1.0 for the file. doneUploading is set before Set, so
        /// the woken Upload loop sees it and leaves.
        /// </summary>
        private void connection_FileUploaded(object sender, FileUploadFinishedEventArgs e)
        {
            TcpConnection connection = m_site.Connection as TcpConnection;
            connection.FileUploadStatus -= new EventHandler<FileLoadStatusEventArgs>(connection_FileUploadStatus);
            connection.FileUploaded -= new EventHandler<FileUploadFinishedEventArgs>(connection_FileUploaded);
            OnProgressUpdate(1.0);
            doneUploading = true;
            m_transferEvent.Set();
        }

        /// <summary>
        /// The signal wakes the Upload loop, which finds doneUploading false and starts a new
        /// 10-second wait.
        /// </summary>
        private void connection_FileUploadStatus(object sender, FileLoadStatusEventArgs e)
        {
            OnProgressUpdate(e.Partial);
            m_transferEvent.Set();
        }
    }
}
