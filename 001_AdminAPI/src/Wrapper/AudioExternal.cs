/*
 * Static bridge between AudioSound objects and a native audio library reached through
 * ExternalEntryPoints. Init must run before any sound is opened, since it starts the library and
 * creates the handle-to-sound table that AudioSound.Open fills and AudioSound.Close empties.
 * GetResult routes native notifications to the matching sound; most other methods forward a handle
 * and arguments unchanged, while SoundWriteBuffer copies managed bytes into the locked native
 * buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Wrapper
{
    public static class AudioExternal
    {
        /// <summary>
        /// Open sounds keyed by native handle, so GetResult can find the object a native event
        /// belongs to.
        /// </summary>
        internal static Dictionary<int, AudioSound> Sounds;
                               
        public static void    Init()
        {
            ExternalEntryPoints.WAudioInit();
            Sounds = new Dictionary<int,AudioSound>(37);
        }
        /// <summary>
        /// Each Dispose closes the sound, which removes it from Sounds, so the loop shrinks the
        /// table until it is empty.
        /// </summary>
        public static void    Exit()
        {
            while (Sounds.Count > 0)
            {
                Sounds.Values.First().Dispose();
            }
        }
        
        /// <summary>
        /// Acts only when bit 64 of the event flags is set; it fetches one native event, copies it
        /// into AudioEventData and drops it when the handle belongs to no open sound.
        /// </summary>
        public static void    GetResult(int ev)
        {  
            if ((ev & 64) == 0)
                return;
                
            IntPtr ptr = ExternalEntryPoints.WAudioGetResult();
            if (ptr == IntPtr.Zero)
                return;
            
            AudioSound sound;
            AudioEventData eventData = (AudioEventData)Marshal.PtrToStructure(ptr, typeof(AudioEventData));
            if (!Sounds.TryGetValue(eventData.m_Handle, out sound))
                return;            
            
            sound.OnEvent(eventData);
        }
        
        public static int     SoundAllocPcm8000(int SegmentSizeMs,int BufferSizeMs)
        {
            return ExternalEntryPoints.WAudioSoundAllocPcm8000(SegmentSizeMs, BufferSizeMs);
        }
        public static void    SoundFree(int hSound)
        {
            ExternalEntryPoints.WAudioSoundFree(hSound);
        }
        public static int     SoundPlay(int hSound)
        {
            return ExternalEntryPoints.WAudioSoundPlay(hSound);
        }
        public static int     SoundStop(int hSound)
        {
            return ExternalEntryPoints.WAudioSoundStop(hSound);
        }

        public static int     SoundFinish(int hSound)
        {
            return ExternalEntryPoints.WAudioSoundFinish(hSound);
        }
        
        public static int     SoundFlush(int hSound)
        {
            return ExternalEntryPoints.WAudioSoundFlush(hSound);
        }
        
        public static int     SoundLockBuffer(int hSound, int size, out IntPtr pLockPtr, out int pLockPtrSize, out IntPtr pLockWrappedPtr, out int pLockWrappedPtrSize)
        {
            return ExternalEntryPoints.WAudioSoundLockBuffer(hSound, size, out pLockPtr, out pLockPtrSize, out pLockWrappedPtr, out pLockWrappedPtrSize);
        }
        public static int     SoundUnlockBuffer(int hSound, IntPtr pLockPtr, int pLockPtrSize, IntPtr pLockWrappedPtr, int pLockWrappedPtrSize)
        {
            return ExternalEntryPoints.WAudioSoundUnlockBuffer(hSound, pLockPtr, pLockPtrSize, pLockWrappedPtr, pLockWrappedPtrSize);
        }
        
        /// <summary>
        /// Locks room for the whole array; the region may come back in two pieces, e.g. 320 bytes
        /// as 200 at pLockPtr and the remaining 120, from offset 200, at pLockWrappedPtr. Returns
        /// -1 when locking fails, otherwise the unlock result.
        /// </summary>
        public static int     SoundWriteBuffer(int hSound, byte[] data)
        {
            int pLockPtrSize;
            int pLockWrappedPtrSize;
            IntPtr pLockPtr;
            IntPtr pLockWrappedPtr;
            
            if (SoundLockBuffer(hSound, data.Length, out pLockPtr, out pLockPtrSize, out pLockWrappedPtr, out pLockWrappedPtrSize) == -1)
                return -1;
        
            if (pLockPtrSize != 0)
                Marshal.Copy(data, 0, pLockPtr, pLockPtrSize);
        
            if (pLockWrappedPtrSize != 0)
                Marshal.Copy(data, pLockPtrSize, pLockWrappedPtr, pLockWrappedPtrSize);
        
            return SoundUnlockBuffer(hSound, pLockPtr, pLockPtrSize, pLockWrappedPtr, pLockWrappedPtrSize);
        }        
        
    }
}
