/*
 * Copies a file between a local path and a remote storage reachable through a ZenlavikStream, in
 * either direction, and also sends a local file as a firmware upgrade. A caller starts a transfer
 * with DownloadFile, UploadFile or FirmwareUpgrade; each first calls Close, opens both ends, sets
 * Connecting and calls Open on the remote stream. The stream's StateEvent then reaches
 * DownloadStarted or UploadStarted, which keep a window of asynchronous reads or writes in flight
 * and refill it from each completion callback. The four byte counters and the two stream fields
 * are shared by all these steps, and Close resets them together.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Wrapper
{
    public class ZenlavikFile : Component
    {
        #region Properties
        public event EventHandler<EventArgs> StateChanged;
        /// <summary>
        /// Raises StateChanged only when the value actually changes, so setting the same state
        /// twice notifies listeners once.
        /// </summary>
        [Browsable(false)]
        public ZenlavikFileState State {
            get {
                return m_FileState;
            }
            private set {
                // Save Modify
                if (m_FileState != value) {
                    m_FileState = value;

                    if (StateChanged != null) {
                        StateChanged(this, new EventArgs());
                    }
                }
            }
        }
        /// <summary>
        /// Percentage of the transfer done, 0 to 100, recomputed in each completion callback; like
        /// State it raises StateChanged only when the whole-number value changes.
        /// </summary>
        [Browsable(false)]
        public int Complete {
            get {
                return m_Complete;
            }
            private set {
                // Save Modify
                if (m_Complete != value) {
                    m_Complete = value;

                    if (StateChanged != null) {
                        StateChanged(this, new EventArgs());
                    }
                }
            }
        }
        #endregion

        #region Consturctor / Destructor

        /// <summary>
        /// Both constructors go through Init, which hooks Disposed so that disposing the component
        /// closes any open transfer.
        /// </summary>
        public ZenlavikFile() {
            Init();
        }

        /// <summary>
        /// Registers with the designer container before initialising, so disposing the container
        /// also disposes this component.
        /// </summary>
        public ZenlavikFile(IContainer container) {
            container.Add(this);
            
            Init();
        }

        #endregion

        #region      Private Methods

        /// <summary>
        /// Construction Common Initialize Function
        /// </summary>
        void Init() {
            // Init Designer Component  - MAY Be Not Used
            InitializeComponent();

            // Set Close Event Handler
            Disposed += DisposedEventHandler;
            
            // Clear Fields
            State = ZenlavikFileState.Closed;
            FailureReason = string.Empty;

            // Source
            SourceName = string.Empty;
            FullSourceName = string.Empty;

            // Destination
            DestinationName = string.Empty;
            FullDestinationName = string.Empty;
        }

        /// <summary>
        /// If Dispose Calling - So, Self Destroy - Close ZENLAVIK Connection
        /// </summary>
        void DisposedEventHandler(object sender, EventArgs args) {
            // Runs when the component is disposed, releasing both streams through the normal Close
            // path.
            Close();
        }

        /// <summary>
        /// Close Opened ZENLAVIK Stream
        /// </summary>
        public void Close() {
            // file reference Release - File Stream
            if (ZenlavikStream != null) {
                // Each stream is set to null after closing; the completion callbacks test these
                // fields to ignore requests that finish after Close.
                ZenlavikStream.Close();
                ZenlavikStream = null;
            }

            // file reference Release - File Storage File
            if (FileStream != null) {
                FileStream.Close();
                FileStream = null;
            }

            // Resetting all four counters together keeps the next transfer's window and percentage
            // arithmetic starting from zero.
            ReadRequestBytes = 0;
            ReadBytes        = 0;
            WriteBytes       = 0;
            WriteRequestBytes= 0;

            // clear complete %
            m_Complete = 0;

            // clear status
            FailureReason = string.Empty;

            // Source
            SourceName = string.Empty;
            FullSourceName = string.Empty;

            // Destination
            DestinationName = string.Empty;
            FullDestinationName = string.Empty;

            // Wait
            State = ZenlavikFileState.Closed;
        }

        #endregion

        #region      Download Methods

        /// <summary>
        /// when download read completed...
        /// </summary>
        void DownloadRead(IAsyncResult r) {
            // Completion callback for one BeginRead; the remote data arrives in result.Buffer.
            ZenlavikAsyncResult result = (ZenlavikAsyncResult)r;

            // extend ZenlavikFileStream Read
            if (ZenlavikStream == null || FileStream == null) {
                // A read can complete after Close or after a failed transfer has released the
                // streams, so it is dropped here.
                return;     // already closed
            }
            int bytesRead = ZenlavikStream.EndRead(result);

            ReadBytes += bytesRead;

            // Example: 512 bytes read of a 2048-byte source gives 51200 / 2048 = 25 percent.
            Complete = (int)((ReadBytes * 100) / ZenlavikStream.Length);

            // write Storage files
            FileStream.Write(result.Buffer, 0, bytesRead);

            WriteBytes += bytesRead;

            // The end check comes before the success check, so the last block marks the transfer
            // Complete, and no further reads are requested once every byte is written.
            if (WriteBytes >= ZenlavikStream.Length){
                State = ZenlavikFileState.Complete;
            }
            else if(result.IsSuccesful()){
                // next read request, if there is anymore. 
                DownloadReadRequest();
            }
            else{
                // A failed read records the stream's reason and releases both ends instead of
                // asking for more data.
                FailureReason = result.GetFailureReason();
                State = ZenlavikFileState.SourceError;
                Close();
            }
        }

        /// <summary>
        /// Keeps asynchronous reads in flight until the bytes requested but not yet received reach
        /// DataWindow, each request at most DataGrid bytes.
        /// </summary>
        void DownloadReadRequest() {
            int requestSize;
            long remaining;
            long requestsOutstanding = (ReadRequestBytes - ReadBytes);
            // Example: DataWindow 4096, DataGrid 1024, Length 3000 issues requests of 1024, 1024
            // and 952, then finds 0 remaining and stops.
            while (requestsOutstanding < ZenlavikStream.DataWindow){

                // how much remains to be read?
                remaining  = ZenlavikStream.Length;
                remaining -= ReadRequestBytes;

                // request up to DataGram bytes...
                if (remaining > ZenlavikStream.DataGrid){
                    requestSize = ZenlavikStream.DataGrid;
                }
                else {
                    requestSize = (int)remaining;
                }

                // Zero remaining means every byte of the source has already been requested, even
                // if some reads are still pending.
                if (requestSize == 0) {
                    return;     // end-of file
                }

                // Read to Async Extend Function
                ZenlavikStream.BeginRead(new byte[requestSize], 0, requestSize,
                                     DownloadRead, null);

                // Both totals grow by the requested size at issue time, so later calls count these
                // bytes as outstanding until DownloadRead adds them to ReadBytes.
                requestsOutstanding += requestSize;
                ReadRequestBytes += requestSize;
            }
        }

        /// <summary>
        /// when download started
        /// </summary>
        void DownloadStarted(ZenlavikStream resource) {
            // Handler for the remote stream's StateEvent during a download; only the Active and
            // Error states are acted on.
            switch (ZenlavikStream.State)
            {
                case ZenlavikState.Active:
                    State = ZenlavikFileState.Downloading;

                    // An empty source has nothing to read, so it completes at once, since no read
                    // callback would ever fire to finish it.
                    if (ZenlavikStream.Length == 0){
                        State = ZenlavikFileState.Complete;
                    }
                    else {
                        DownloadReadRequest();
                    }
                    break;

                case ZenlavikState.Error:
                    FailureReason = ZenlavikStream.LastResult.ToString();
                    State = ZenlavikFileState.SourceError;
                    Close();
                    break;
            }
        }

        #endregion

        #region      Public Methods

        /// <summary>
        /// Download File - Caller calling
        /// </summary>
        /// <param name="storage">file storage address</param>
        /// <param name="source">file storage path</param>
        /// <param name="destination">local file path</param>
        public void DownloadFile(ZenlavikAddr storage, string source, string destination) {
            // Releases any earlier transfer and clears counters so this object can be reused for a
            // new download.
            Close();

            // init file info
            SourceName = source;
            DestinationName = destination;

            // source stream open
            try {
                ZenlavikStream = new ZenlavikFileStream(storage, SourceName, FileMode.Open, FileAccess.Read);
                // The handler is attached before Open is called at the end of this method, so it
                // is already in place for the stream's state changes.
                ZenlavikStream.StateEvent += DownloadStarted;
            } catch (Exception ex) {
                FailureReason = ex.Message;
                State = ZenlavikFileState.SourceError;
                Close();
                return;
            }

            // destination create
            try {
                // FileMode.Create truncates an existing destination file; a failure here is
                // reported as DestinationError rather than SourceError.
                FileStream = new FileStream(DestinationName, FileMode.Create, FileAccess.Write, FileShare.Write);
            } catch (Exception ex) {
                FailureReason = ex.Message;
                State = ZenlavikFileState.DestinationError;
                Close();
                return;
            }

            // Set full info
            FullSourceName = ZenlavikStream.Address.ToString() + ":/" + SourceName;
            FullDestinationName = DestinationName;

            // set connect state 
            State = ZenlavikFileState.Connecting;

            // start open
            ZenlavikStream.Open();
        }
        #endregion

        #region      Upload Methods

        /// <summary>
        /// Completion callback for one BeginWrite during an upload or firmware upgrade; progress is
        /// measured against the local file's length.
        /// </summary>
        void UploadWrite(IAsyncResult r) {
            ZenlavikAsyncResult result = (ZenlavikAsyncResult)r;

            // extended zenlavik function
            if (ZenlavikStream == null || FileStream == null) {
                return;     // already closed
            }
            ZenlavikStream.EndWrite(result);

            // Counts the size stored in the async result, which is the byte count read from the
            // local file for this request.
            WriteBytes += result.Count;

            // set complete percent
            Complete = (int)((WriteBytes * 100) / FileStream.Length);

            // complete?
            if (WriteBytes >= FileStream.Length){
                State = ZenlavikFileState.Complete;
            }
            else if(result.IsSuccesful()){
                UploadReadRequest();
            }
            else {
                FailureReason = result.GetFailureReason();
                State = ZenlavikFileState.DestinationError;
                Close();
            }
        }

        /// <summary>
        /// Same windowing as DownloadReadRequest, but each request first reads its block
        /// synchronously from the local file and then sends it with BeginWrite.
        /// </summary>
        void UploadReadRequest() {
            int requestSize;
            long remaining;
            long requestsOutstanding = (WriteRequestBytes - WriteBytes);
            while (requestsOutstanding < ZenlavikStream.DataWindow){

                // how much remains to be read?
                remaining = FileStream.Length;
                remaining -= WriteRequestBytes;

                // request up to DataGram bytes...
                if (remaining > ZenlavikStream.DataGrid){
                    requestSize = ZenlavikStream.DataGrid;
                } else {
                    requestSize = (int)remaining;
                }

                if (requestSize == 0) {
                    return;     // end-of file
                }

                // read bytes from file
                byte[] buffer = new byte[requestSize];
                // Read may return fewer bytes than asked; requestSize is replaced so the write and
                // both counters use the bytes actually read.
                requestSize = FileStream.Read(buffer, 0, requestSize);

                // write to async extened func
                ZenlavikStream.BeginWrite(buffer, 0, requestSize, UploadWrite, null);

                requestsOutstanding += requestSize;
                WriteRequestBytes += requestSize;
            }
        }

        /// <summary>
        /// Shared by uploads and firmware upgrades; an Active stream starts the write window, and
        /// an Error is reported as DestinationError.
        /// </summary>
        void UploadStarted(ZenlavikStream resource) {
            switch (ZenlavikStream.State)
            {
                case ZenlavikState.Active:
                    State = ZenlavikFileState.Uploading;

                    if (FileStream.Length == 0){
                        State = ZenlavikFileState.Complete;
                    }
                    else {
                        UploadReadRequest();
                    }
                    break;

                case ZenlavikState.Error:
                    FailureReason = ZenlavikStream.LastResult.ToString();
                    State = ZenlavikFileState.DestinationError;
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Mirrors DownloadFile with the roles swapped: the local file is opened for reading first,
        /// then the remote file is created for writing.
        /// </summary>
        public void UploadFile(string source, ZenlavikAddr storage, string destination) {
            Close();

            // init file info
            SourceName = source;
            DestinationName = destination;

            // srcphone file open
            try {
                // A missing or unreadable local file stops here as SourceError, before any remote
                // stream is created.
                FileStream = new FileStream(SourceName, FileMode.Open, FileAccess.Read);
            } catch (Exception ex) {
                FailureReason = ex.Message;
                State = ZenlavikFileState.SourceError;
                Close();
                return;
            }

            // destphone file create
            try {
                ZenlavikStream = new ZenlavikFileStream(storage, DestinationName, 
                                                FileMode.Create, FileAccess.Write);
                ZenlavikStream.StateEvent += UploadStarted;
            } catch (Exception ex) {
                FailureReason = ex.Message;
                State = ZenlavikFileState.DestinationError;
                Close();
                return;
            }

            // Set full info
            FullSourceName = SourceName;
            // Only the remote side gets the address prefix; the local path is used as given.
            FullDestinationName = ZenlavikStream.Address.ToString() + ":/" + DestinationName;

            // set connect state 
            State = ZenlavikFileState.Connecting;

            // start open
            ZenlavikStream.Open();
        }
        #endregion

        #region      UpdateFirmware Methods
        /// <summary>
        /// Runs the upload path against a ZenlavikFirmwareStream; DestinationName and
        /// FullDestinationName keep the empty values set by Close.
        /// </summary>
        public void FirmwareUpgrade(string source) {
            Close();

            // init file info
            SourceName = source;

            // srcphone file open
            try {
                FileStream = new FileStream(SourceName, FileMode.Open, FileAccess.Read);
            } catch (Exception ex) {
                FailureReason = ex.Message;
                State = ZenlavikFileState.SourceError;
                Close();
                return;
            }

            // destphone file create
            try {
                // The firmware stream is given the local file size, which UploadWrite also uses as
                // the completion target.
                ZenlavikStream = new ZenlavikFirmwareStream(FileStream.Length);
                ZenlavikStream.StateEvent += UploadStarted;
            } catch (Exception ex) {
                FailureReason = ex.Message;
                State = ZenlavikFileState.DestinationError;
                Close();
                return;
            }

            // set connect state 
            State = ZenlavikFileState.Connecting;

            // start open
            ZenlavikStream.Open();
        }
        #endregion

        #region      Dispose Generated Codes

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when designer code creates it; the Disposed handler set
            // in Init still closes the streams.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region      Component Designer Generated Codes

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        #region      Member Variables

        // file Request/Read/Write 
        long ReadRequestBytes;
        /// <summary>
        /// Bytes delivered by completed reads; ReadRequestBytes minus this is the amount still in
        /// flight during a download.
        /// </summary>
        long ReadBytes;
        /// <summary>
        /// Bytes written to the destination; used as the completion measure in both directions.
        /// </summary>
        long WriteBytes;
        long WriteRequestBytes;

        // Field File Statys
        int m_Complete;
        /// <summary>
        /// Backing fields are written through the properties so that StateChanged fires.
        /// </summary>
        private ZenlavikFileState m_FileState;
        
        // target/Source Save
        internal string SourceName;
        internal string DestinationName;

        // use class member
        internal ZenlavikStream ZenlavikStream;
        internal FileStream FileStream;

        /// <summary>
        /// Set only after both ends open successfully, and reset to empty by Close.
        /// </summary>
        public  string FullSourceName;       // address:/filesystem/filename 
        public  string FullDestinationName;  // filename
        public  string FailureReason;

        
        /// <summary>
        /// Designer container, disposed in Dispose(bool) when present.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
    }
}
