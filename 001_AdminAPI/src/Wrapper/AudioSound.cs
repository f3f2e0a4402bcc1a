/*
 * Wraps one native playback sound limited to 8 kHz mono PCM and tracks a Play or Stop state for
 * listeners. Open allocates the native handle and registers the object in AudioExternal.Sounds so
 * native events reach OnEvent; other calls do nothing while the handle is -1. StateEvent fires on
 * each change of state, whether from Play, Stop, Close or a finished notification, and FillEvent
 * passes on the size carried by a fill notification.
 */
using System;
using System.Collections.Generic;

using CommonUtils.Wave;

namespace Wrapper
{
    public class AudioSound : IDisposable
    {
        public    delegate void AudioSoundStateDelegate(AudioSound sound);
        public    delegate void AudioSoundFillDelegate(AudioSound sound, int FillCount);
        public event AudioSoundStateDelegate StateEvent;
        public event AudioSoundFillDelegate  FillEvent;
        
        /// <summary>
        /// Handle is -1 whenever no native sound is allocated.
        /// </summary>
        private AudioState State_;
        private int        Handle;


        
        public AudioSound()
        {
            Handle = -1;
            State_  = AudioState.Stop;
        }

        public AudioState State
        {
            get
            {
                return State_;
            }
            // Fires StateEvent only on a real change, so calling Play twice raises it once.
            set
            {
                if (value == State_)
                    return;
                
                State_ = value;

                if (StateEvent != null)
                    StateEvent(this);
            }
        }
        
        /// <summary>
        /// Accepts only PCM, one channel, 8000 Hz; when already open it returns true without
        /// reallocating, so new segment and buffer sizes are ignored.
        /// </summary>
        public bool Open(WaveCompression compression, int channels, int sampleRate, int segmentSizeMs, int bufferSizeMs)
        {            
            if (compression != WaveCompression.Pcm)
                return false;
            if (channels != 1)
                return false;
            if (sampleRate != 8000)
                return false;
            if (Handle != -1)
                return true;
            
            Handle = AudioExternal.SoundAllocPcm8000(segmentSizeMs, bufferSizeMs);
            if (Handle == -1)
                return false;
            
            // Throws when the native handle is already registered to another object.
            if (AudioExternal.Sounds.ContainsKey(Handle))
                throw(new Exception("Audio sound already exist"));
            
            AudioExternal.Sounds.Add(Handle, this);
            
            return true;
        }
        /// <summary>
        /// Stops native playback, reports Stop, frees the handle and unregisters it, so no later
        /// events reach this object.
        /// </summary>
        public void Close()
        {
            if (Handle == -1)
                return;
            
            AudioExternal.SoundStop(Handle);
            
            State = AudioState.Stop;
            
            AudioExternal.SoundFree(Handle);
            AudioExternal.Sounds.Remove(Handle);   
            
            Handle = -1;
        }
        
        public void Play()
        {
            if (Handle == -1)
                return;
            
            // State becomes Play before the native call, whereas Stop below changes it after.
            State = AudioState.Play;
            AudioExternal.SoundPlay(Handle);     
        }
        public void Stop()
        {
            if (Handle == -1)
                return;
            
            AudioExternal.SoundStop(Handle);
            State = AudioState.Stop;          
        }

        public void Finish()
        {
            if (Handle == -1)
                return;
            
            AudioExternal.SoundFinish(Handle);  
        }
        
        public void Flush()
        {
            if (Handle == -1)
                return;
            
            AudioExternal.SoundFlush(Handle);  
        }
        
        public void WriteBuffer(byte[] data)
        {
            if (Handle == -1)
                return;
            
            AudioExternal.SoundWriteBuffer(Handle, data);  
        }
        
        /// <summary>
        /// Disposing simply closes the sound; a later Open can allocate a new handle.
        /// </summary>
        public void Dispose()
        {
            Close();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called by AudioExternal.GetResult; event kinds other than these two are ignored.
        /// </summary>
        internal void OnEvent(AudioEventData eventData)
        {
            if (Handle == -1)
                return;
            
            switch ((AudioEvent)eventData.Event)
            {
                case AudioEvent.SoundFinished:
                    State = AudioState.Stop;
                    break;
                case AudioEvent.SoundFill:
                    if (FillEvent != null)
                        FillEvent(this, eventData.Size);
                    break;
            }
        }
    }
}
