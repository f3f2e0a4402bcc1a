/*
 * Connects a ZenlavikStream source to an AudioSound output. Play subscribes to events from both
 * objects. Stream data events record how many bytes are available and set the preload flag, and
 * audio fill events pull bytes from the stream and write them to the sound. The boolean flags are
 * shared by these handlers and the public methods. Stream and Compression must be set before Play.
 * Stop drops the stream, so each new playback needs the Stream property set again.
 */
namespace Wrapper.Zenlavik
{
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;

  using CommonUtils.Wave;


  /// <summary>
  /// Plays a ZENLAVIK stream through AudioSound as 8 kHz mono PCM, converting G.711 input as it plays.
  /// The stream is read only after a preload threshold is reached.
  /// </summary>
  public class ZenlavikPlayer : System.ComponentModel.Component
  {
    #region Private Const Members
    /// <summary>
    /// These are scaled by m_StreamSegmentSize / m_SegmentSize to give stream byte counts. With
    /// G.711 (2400), the load delay becomes 4800 bytes and the buffer becomes 24000 bytes.
    /// </summary>
    const Int32 m_LoadDelay = 600;
    const Int32 m_SegmentSize = 300;
    const Int32 m_BufferSize = 3000;
    #endregion

    #region Public Events
    public event System.EventHandler<System.EventArgs> StateChanged;
    #endregion

    #region Private Members
    ZenlavikStream m_Stream;
    AudioSound m_Sound;
    WaveCompression m_Compression;
    ZenlavikPlayerState m_State;
    Boolean m_StreamActive = false;
    Boolean m_Play = false;
    Boolean m_Paused = false;
    Boolean m_SoundBuffered = false;
    Int32 m_StreamSegmentSize;
    /// <summary>
    /// This is the number of output bytes per stream byte. It is 2 for G.711, where each byte
    /// decodes to a 16-bit sample, and 1 for PCM.
    /// </summary>
    Int32 m_StreamSoundSizeRatio;
    /// <summary>
    /// Set from each stream data event and reduced by the bytes that WriteSound actually reads.
    /// </summary>
    Int32 m_AvailableDataCount = 0;
    System.ComponentModel.IContainer components = null;
    #endregion

    #region Public Properties
    [Browsable(false)]
    public ZenlavikPlayerState State
    {
      get { return m_State; }
      // StateChanged fires only on a real change, so WriteSound setting Play on every fill raises
      // it once.
      private set
      {
        if (m_State == value)
          return;

        m_State = value;
        if (StateChanged != null) StateChanged(this, new EventArgs());
      }
    }
    
    [Description("Data source stream to be played")]
    [Browsable(false)]
    public ZenlavikStream Stream
    { set { Stop(); m_Stream = value; } }

    [Description("Comression of data source stream to be played")]
    [Browsable(false)]
    public WaveCompression Compression
    {
      get { return m_Compression; }
      set
      {
        // An unsupported value throws before any field is assigned, so the previous compression
        // and sizes stay in effect.
        switch (value)
        {
          case WaveCompression.Pcm:
            m_StreamSoundSizeRatio = 1;
            m_StreamSegmentSize = 4800;
            break;
          case WaveCompression.G711ALaw:
            m_StreamSoundSizeRatio = 2;
            m_StreamSegmentSize = 2400;
            break;
          case WaveCompression.G711uLaw:
            m_StreamSoundSizeRatio = 2;
            m_StreamSegmentSize = 2400;
            break;
          default:
            throw new System.SystemException("Unsuported compression");
        } // switch (value)

        m_Compression = value;
      } // set
    } // public WaveCompression Compression
    #endregion

    #region Object Construction
    public ZenlavikPlayer()
    {
      Init();
    } // public ZenlavikPlayer()


    public ZenlavikPlayer(System.ComponentModel.IContainer container)
    {
      container.Add(this);
      Init();
    } // public ZenlavikPlayer(System.ComponentModel.IContainer container)
    #endregion


    public void SetFileStream(ZenlavikAddr Addr, String FileName)
    { } // public void SetFileStream(ZenlavikAddr Addr, String FileName)


    /// <summary>
    /// Play does nothing while loading or playing, and reports UnknownStream if no stream is set.
    /// When paused (m_Play still true), it only restarts the sound. Otherwise it starts fresh.
    /// </summary>
    public void Play()
    {
      if (m_State == ZenlavikPlayerState.Load || m_State == ZenlavikPlayerState.Play)
        return;

      if (m_Stream == null)
      {
        State = ZenlavikPlayerState.UnknownStream;
        return;
      }

      if (m_Play == true)
      {
        m_Sound.Play();
        return;
      }

      m_Play = true;
      m_SoundBuffered = false;
      m_AvailableDataCount = 0;

      // The stream receive buffer gets m_BufferSize scaled to stream bytes, for example 3000 ×
      // 2400 / 300 = 24000 for G.711. The Int64 cast keeps the product from overflowing.
      m_Sound.Open(WaveCompression.Pcm, 1, 8000, m_SegmentSize, m_BufferSize);
      m_Stream.SetRx((Int32)(((Int64)m_BufferSize * m_StreamSegmentSize) / m_SegmentSize), m_StreamSegmentSize);

      m_Stream.StateEvent += new ZenlavikStream.ZenlavikStreamStateDelegate(OnStreamStateEvent);
      m_Stream.RxDataEvent += new ZenlavikStream.ZenlavikStreamRxDataDelegate(OnStreamDataEvent);

      // The sound starts before the stream is opened and activated, so fill events can arrive
      // before any data. WriteSound ignores them until preload completes.
      m_Sound.Play();
      m_Stream.Open();
      m_Stream.Activate();
    } // public void Play()


    /// <summary>
    /// Stop does nothing unless playing. The handlers are removed with new delegate instances,
    /// which works because delegates compare by target and method. State is not changed here;
    /// OnAudioStateEvent sets Stop.
    /// </summary>
    public void Stop()
    {
      if (m_Play != true)
        return;

      if (m_Stream != null)
      {
        m_Stream.Close();

        m_Stream.StateEvent -= new ZenlavikStream.ZenlavikStreamStateDelegate(OnStreamStateEvent);
        m_Stream.RxDataEvent -= new ZenlavikStream.ZenlavikStreamRxDataDelegate(OnStreamDataEvent);

        m_Stream = null;
        m_StreamActive = false;
      } // if (m_Stream != null)

      m_Sound.Stop();
      m_Sound.Flush();
      m_Play = false;
      m_Paused = false;
    } // public void Stop()


    public void Pause()
    {
      if (m_Play != true)
        return;

      // m_Paused is set before stopping the sound so that the resulting audio stop event keeps the
      // stream.
      m_Paused = true;
      m_Sound.Stop();
      State = ZenlavikPlayerState.Pause;
    } // public void Pause()


    void Init()
    {
      // Setting Compression here fills in the segment size and ratio before any Play.
      Compression = WaveCompression.Pcm;

      InitializeComponent();

      // Component.Dispose raises Disposed, so disposing the player also stops it and releases the
      // stream.
      this.Disposed += new EventHandler(DisposedEventHandler);

      m_Sound = new AudioSound();
      m_Sound.StateEvent += new AudioSound.AudioSoundStateDelegate(OnAudioStateEvent);
      m_Sound.FillEvent += new AudioSound.AudioSoundFillDelegate(OnAudioFillEvent);
    } // void Init()


    void DisposedEventHandler(Object sender, EventArgs args)
    {
      Stop();
    } // void DisposedEventHandler(Object sender, EventArgs args)


    void OnStreamStateEvent(ZenlavikStream Stream)
    {
      switch (Stream.State)
      {
        case ZenlavikState.Unready:
        case ZenlavikState.Ready:
          // When the stream leaves Active, the sound is told to finish, and the flag makes this
          // happen only once.
          if (m_StreamActive == true)
          {
            m_StreamActive = false;
            m_Sound.Finish();
          } // if (m_StreamActive == true)

          break;
        case ZenlavikState.Active:
          m_StreamActive = true;
          // Reading begins only once the stream reports Active.
          m_Stream.ReadRequest(0, -1);
          break;
      } // switch (Stream.State)
    } // void OnStreamStateEvent(ZenlavikStream Stream)


    void OnStreamDataEvent(ZenlavikStream Stream, Int32 AvailableCount)
    {
      if (m_Play != true)
        return;

      m_AvailableDataCount = AvailableCount;

      // Preload completes once the available data reaches m_LoadDelay in stream bytes, for example
      // 600 × 4800 / 300 = 9600 for PCM.
      if (m_SoundBuffered == false)
        if (m_AvailableDataCount >= (m_LoadDelay * m_StreamSegmentSize) / m_SegmentSize)
          m_SoundBuffered = true;
    } // void OnStreamDataEvent(ZenlavikStream Stream, Int32 AvailableCount)


    /// <summary>
    /// Each fill request is turned into stream bytes and capped by the available data. For example,
    /// a FillCount of 4800 with G.711 asks for 2400 bytes; if only 1000 are available, up to 1000
    /// are read, which decode to 2000 bytes.
    /// </summary>
    void WriteSound(Int32 FillCount)
    {
      if (FillCount <= 0)
        return;

      if (m_SoundBuffered == false)
        return;

      // State becomes Play as soon as preload is done, even if this fill finds no data.
      State = ZenlavikPlayerState.Play;

      if (m_AvailableDataCount <= 0)
      {
        return;
      } // if (m_AvailableDataCount <= 0)

      Int32 Count = FillCount / m_StreamSoundSizeRatio;
      if (m_AvailableDataCount < Count)
        Count = m_AvailableDataCount;

      var buf = new Byte[Count];
      // Read may return fewer bytes than requested, so the actual count is what is subtracted and
      // written.
      Count = m_Stream.Read(buf, 0, Count);
      m_AvailableDataCount -= Count;

      if (Count == 0)
        return;

      switch (m_Compression)
      {
        case WaveCompression.Pcm:
          m_Sound.WriteBuffer(buf);
          break;
        case WaveCompression.G711ALaw:
          m_Sound.WriteBuffer(WaveG711.ConvertAlawTo16bitPcm(buf));
          break;
        case WaveCompression.G711uLaw:
          m_Sound.WriteBuffer(WaveG711.ConvertUlawTo16bitPcm(buf));
          break;
      } // switch
      
      // This is the second point where the sound is told to finish: after the stream has gone
      // inactive, once the receive buffer is drained.
      if (m_StreamActive == false && m_Stream.IsRxEmpty)
        m_Sound.Finish();
    } // void WriteSound(Int32 FillCount)


    void OnAudioStateEvent(AudioSound Sound)
    {
      switch (Sound.State)
      {
        case AudioState.Stop:
          // A pause stops only the sound; the stream stays for the resume.
          if (m_Paused)
            break;
          // An unpaused audio stop tears down playback first and then publishes the Stop state.
          Stop();
          State = ZenlavikPlayerState.Stop;
          break;
        case AudioState.Play:
          // Resuming or starting clears the pause and shows Load until WriteSound switches to
          // Play.
          m_Paused = false;
          State = ZenlavikPlayerState.Load;
          break;
      } // switch (Sound.State)
    } // void OnAudioStateEvent(AudioSound Sound)


    void OnAudioFillEvent(AudioSound Sound, Int32 FillCount)
    {
      // Fill events that arrive after Stop are ignored.
      if (m_Play != true)
        return;

      WriteSound(FillCount);
    } // void OnAudioFillEvent(AudioSound Sound, Int32 FillCount)


    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();

      base.Dispose(disposing);
    } // protected override void Dispose(bool disposing)


    void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    } // void InitializeComponent()
  } // public class ZenlavikPlayer : System.ComponentModel.Component
} // namespace Wrapper.Zenlavik
