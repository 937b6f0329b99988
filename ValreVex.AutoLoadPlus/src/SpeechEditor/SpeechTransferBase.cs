/*
 * Base for the speech upload and download transfers. It holds the shared file names, the connected
 * site, the base progress offset and the error message. Start runs the subclass's Run on a new
 * named thread, and Stop aborts it. Progress and completion are both reported through the single
 * ProgressUpdate event, raised on the worker thread. m_transferEvent hands control from connection
 * callbacks back to the worker waiting on it.
 */
using ValreVex.RemoteControls.ArcPlus;
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ValreVex.AutoLoadPlus.SpeechEditor
{
    public abstract class SpeechTransferBase
    {
        public const string SignatureFile = "signature.bin";

        public const string CustomVocabXmlFile = "CustomSpeech.xml";

        public const string CustomVocabIndexFile = "CustomIndex.dat";

        public const string CustomVocabDataFile = "CustomData.dat";

        protected ArcSite m_site;

        /// <summary>
        /// Base offset of the file in progress: 0.0, 0.33 or 0.66 for the three files.
        /// </summary>
        protected double m_Total;

        /// <summary>
        /// Empty means success; Run's finally block maps it to OK or Cancel.
        /// </summary>
        protected string m_ErrorMessage;
        
        private Thread m_thread;

        protected abstract void Run();

        public string VocabPath
        {
            get
            {
                return Path.Combine(Paths.UserFolders[AutoLoadUserFolder.Vocab], m_site.ArcPlus.SerialNumberDigits);
            }
        }

        public event EventHandler<ProgressUpdateEventArgs> ProgressUpdate;

        /// <summary>
        /// Sends the per-file fraction together with m_Total; combining them is left to the
        /// listeners.
        /// </summary>
        protected void OnProgressUpdate(double Partial)
        {
            if (ProgressUpdate != null)
            {
                ProgressUpdate(this, new ProgressUpdateEventArgs(Partial, m_Total));
            }
        }

        /// <summary>
        /// Completion is told apart from progress by a Result other than None, with Partial and
        /// Total both 1.0.
        /// </summary>
        protected void OnProgressDone(DialogResult Result)
        {
            if (ProgressUpdate != null)
            {
                ProgressUpdate(this, new ProgressUpdateEventArgs(Result));
            }
        }

        public void Start()
        {
            m_thread = new Thread(Run);
            m_thread.Name = "Speech Transfer Thread";
            m_thread.Start();
        }

        public void Stop()
        {
            if (m_thread != null)
            {
                // Raises ThreadAbortException inside Run, which the subclasses catch to record
                // "User cancelled.".
                m_thread.Abort();
            }
        }

        /// <summary>
        /// Auto-reset: each Set releases a single WaitOne and then closes again.
        /// </summary>
        protected AutoResetEvent m_transferEvent = new AutoResetEvent(false);
    }

    public class ProgressUpdateEventArgs : EventArgs
    {
        public double Partial { get; set; }
        public double Total { get; set; }
        public DialogResult Result { get; set; }

        public ProgressUpdateEventArgs(DialogResult result)
        {
            Partial = Total = 1.0;
            Result = result;
        }

        public ProgressUpdateEventArgs(double Partial, double Total)
        {
            this.Partial = Partial;
            this.Total = Total;
            // None marks an ordinary progress update.
            Result = DialogResult.None;
        }
    }
}
