/*
 * Streams audio from a ZenlavikStream into an AudioSound opened as 8 kHz mono PCM. Play opens the
 * sound and the stream and subscribes to their events. When the stream reports Active, a read is
 * requested from StreamOffset, and each data event records how many bytes are available. Once that
 * count passes a load threshold, the sound's fill events pull bytes from the stream, decoding
 * G.711 into 16-bit PCM when needed. The flags m_Play, m_SoundBuffered, m_Paused and
 * m_StreamActive coordinate these callbacks, and every change of State raises StateChanged. Stop
 * drops the stream, so a new one must be assigned before the next Play.
 */
using Wrapper;
using CommonUtils.Wave;

namespace AdminAPI.Zenlavik
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Plays a ZenlavikStream through AudioSound as 8 kHz mono PCM, decoding the stream according to
    /// Compression.
    /// </summary>
    public class ZenlavikPlayer : Component
    {
        //
        //  Buffered sound initialization delay.
        // 

        private const int m_LoadDelay = 600;
        
        //
        //  Size of stream accounted in PCM segments.
        //

        private const int m_SegmentSize = 300;

        // 
        //  Size of sound in proportion of m_SegmentSize.
        //

        private const int m_BufferSize = 3000;

        //
        //  Raised when player state is changed.
        //
        public event EventHandler<EventArgs> StateChanged;

        //
        //  Output sound descriptor.
        //

        ZenlavikStream m_Stream;
        AudioSound m_Sound;
        WaveCompression m_Compression;
        ZenlavikPlayerState m_State;

        //
        //  Stream processing fields.
        //

        bool m_StreamActive;
        bool m_Play;
        bool m_SoundBuffered;
        bool m_Paused;
        int m_StreamSegmentSize;
        /// <summary>
        /// Sound bytes produced per stream byte, used to divide each fill request into a stream
        /// read size.
        /// </summary>
        int m_StreamSoundSizeRatio;
        /// <summary>
        /// Unread stream bytes, taken from the latest data event and reduced by each Read in
        /// WriteSound.
        /// </summary>
        int m_AvailableDataCount;

        /// <summary>
        /// Stream position passed to ReadRequest when the stream becomes active.
        /// </summary>
        public int StreamOffset;

        private System.ComponentModel.IContainer components;

        //
        // Stream properties
        //

        [Browsable(false)]
        public ZenlavikPlayerState State
        {
            get { return m_State; }
            private set
            {
                if (m_State != value)
                {
                    m_State = value;
                    if (StateChanged != null)
                        StateChanged(this, new EventArgs());
                }
            }
        }

        [Browsable(false)]
        [Description("Data source stream to be played")]
        public ZenlavikStream Stream
        {
            set
            {
                Stop();
                m_Stream = value;
            }
        }

        [Browsable(false)]
        [Description("Comression of data source stream to be played")]
        public WaveCompression Compression
        {
            get { return m_Compression; }
            set
            {
                switch (value)
                {
                    case WaveCompression.Pcm:
                        // PCM is passed through unchanged, so one stream byte fills one sound
                        // byte, with a stream segment of 300 * 16 = 4800 bytes.
                        m_StreamSoundSizeRatio = 1;
                        m_StreamSegmentSize = m_SegmentSize * 16;
                        break;
                    case WaveCompression.G711ALaw:
                        // Each G.711 byte decodes to a 16-bit sample, so a fill of 600 sound bytes
                        // reads 300 stream bytes.
                        m_StreamSoundSizeRatio = 2;
                        m_StreamSegmentSize = 2400;
                        break;
                    case WaveCompression.G711uLaw:
                        m_StreamSoundSizeRatio = 2;
                        m_StreamSegmentSize = 2400;
                        break;
                    default:
                        throw new SystemException("Unsuported compression");
                }
                m_Compression = value;
            }
        }

        //
        //  Default consructor.
        //

        public ZenlavikPlayer() { Init(); }

        //
        //  Container attached consructor.
        //

        public ZenlavikPlayer(System.ComponentModel.IContainer container) 
        { 
            container.Add(this);
            Init(); 
        }

        public void SetFileStream(ZenlavikAddr Addr, String FileName)
        {
        }
        
        
        public void Play()
        {
            // Load and Play mean playback is already running, so a repeated call does nothing.
            if (m_State == ZenlavikPlayerState.Load || m_State == ZenlavikPlayerState.Play)
                return;

            if (m_Stream == null)
            {
                State = ZenlavikPlayerState.UnknownStream;
                return;
            }

            // m_Play still set here means the player was paused, so the sound is restarted without
            // reopening the stream.
            if (m_Play)
            {
                m_Sound.Play();
                return;
            }

            m_Play = true;
            m_SoundBuffered = false;
            m_AvailableDataCount = 0;

            m_Sound.Open(WaveCompression.Pcm, 1, 8000, m_SegmentSize, m_BufferSize);
            // The sound buffer size is scaled into stream bytes: 3000 * 2400 / 300 = 24000 for
            // G.711, and 3000 * 4800 / 300 = 48000 for PCM.
            m_Stream.SetRx(m_BufferSize * m_StreamSegmentSize / m_SegmentSize, m_StreamSegmentSize);
            // Handlers are attached before Open and Activate, so the notifications those calls
            // raise reach them.
            m_Stream.StateEvent += OnStreamStateEvent;
            m_Stream.RxDataEvent += OnStreamDataEvent;

            m_Sound.Play();

            m_Stream.Open();

            m_Stream.Activate();
        }

        public void Stop()
        {
            if (!m_Play)
                return;

            if (m_Stream != null)
            {
                m_Stream.Close();

                m_Stream.StateEvent -= OnStreamStateEvent;
                m_Stream.RxDataEvent -= OnStreamDataEvent;
                // With the stream cleared, a later Play reports UnknownStream until Stream is
                // assigned again.
                m_Stream = null;
                m_StreamActive = false;
            }

            m_Sound.Stop();
            m_Sound.Flush();
            m_Play = false;
            m_Paused = false;
        }

        public void Pause()
        {
            if (!m_Play)
                return;

            // m_Paused is set before the sound stops, so OnAudioStateEvent treats the resulting
            // Stop event as a pause and not as the end of playback.
            m_Paused = true;
            State = ZenlavikPlayerState.Pause;
            m_Sound.Stop();
        }

        //
        //  Componet initialization.
        //

        void Init()
        {
            // Setting Compression first gives the segment size and ratio valid values before any
            // Play.
            Compression = WaveCompression.Pcm;

            InitializeComponent();
            // Disposing the component stops playback and detaches the stream handlers.
            this.Disposed += DisposedEventHandler;

            m_Sound = new AudioSound();
            m_Sound.StateEvent += OnAudioStateEvent;
            m_Sound.FillEvent += OnAudioFillEvent;
        }

        void DisposedEventHandler(Object sender, EventArgs args)
        {
            Stop();
        }

        //
        //  Stream event handlers.
        //

        void OnStreamStateEvent(ZenlavikStream Stream)
        {
            switch (Stream.State)
            {
                case ZenlavikState.Ready:
                case ZenlavikState.Unready:
                    // Finish is called only on the transition out of active, so repeated Ready or
                    // Unready notifications do not call it again.
                    if (m_StreamActive)
                    {
                        m_StreamActive = false;
                        m_Sound.Finish();
                    }
                    break;
                case ZenlavikState.Active:
                {
                    m_StreamActive = true;
                    m_Stream.ReadRequest(StreamOffset, -1);

                    break;
                }
            }
        }

        void OnStreamDataEvent(ZenlavikStream Stream, int AvailableCount)
        {
            if (!m_Play)
                return;

            m_AvailableDataCount = AvailableCount;

            if (m_SoundBuffered)
                return;

            // Writing waits until enough data is queued: 600 * 2400 / 300 = 4800 bytes for G.711,
            // or 9600 bytes for PCM.
            if (m_AvailableDataCount < m_LoadDelay * m_StreamSegmentSize / m_SegmentSize)
                return;

            m_SoundBuffered = true;
        }

        //
        //  Sound processing.
        //

        void WriteSound(int FillCount)
        {
            if (FillCount <= 0)
                return;
            if (!m_SoundBuffered)
                return;

            // State moves to Play on the first fill after buffering, even if no bytes are waiting
            // at that moment.
            State = ZenlavikPlayerState.Play;

            if (m_AvailableDataCount <= 0)
                return;

            int count = FillCount / m_StreamSoundSizeRatio;

            // Clamping to the available count keeps Read from being asked for more than has
            // arrived.
            if (m_AvailableDataCount < count)
                count = m_AvailableDataCount;

            byte[] buffer = new byte[count];

            count = m_Stream.Read(buffer, 0, count);
            // Read may return fewer bytes than requested, so the counter is reduced by the actual
            // count.
            m_AvailableDataCount -= count;
            if (count == 0)
                return;

            switch (m_Compression)
            {
                case WaveCompression.Pcm:
                    m_Sound.WriteBuffer(buffer);
                    break;
                case WaveCompression.G711ALaw:
                    m_Sound.WriteBuffer(WaveG711.ConvertAlawTo16bitPcm(buffer));
                    break;
                case WaveCompression.G711uLaw:
                    m_Sound.WriteBuffer(WaveG711.ConvertUlawTo16bitPcm(buffer));
                    break;
            }

            // Once the receive buffer is drained, the sound is told to finish.
            if (m_Stream.IsRxEmpty)
                m_Sound.Finish();
        }

        void OnAudioStateEvent(AudioSound Sound)
        {
            switch (Sound.State)
            {
                case AudioState.Stop:
                    if (m_Paused)
                        break;
                    // A stop not caused by Pause ends playback completely and reports Stop to
                    // listeners.
                    Stop();
                    State = ZenlavikPlayerState.Stop;
                    break;
                case AudioState.Play:
                    m_Paused = false;
                    // Audio starting or resuming reports Load; WriteSound later moves the state to
                    // Play once buffered data is being written.
                    State = ZenlavikPlayerState.Load;
                    break;
            }
        }

        void OnAudioFillEvent(AudioSound Sound, int FillCount)
        {
            if (!m_Play)
                return;
            WriteSound(FillCount);
        }

        //
        //  Component initialisation.
        //

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
