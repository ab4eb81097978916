/*
 * Plays the embedded success sound quietly. The resource stream is copied into a byte array,
 * written to vmscc.mp3 in the user's temp folder, and that path is given to a Windows Media Player
 * instance at volume 10. Any exception is swallowed, so the caller gets no error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WMPLib;

namespace VisionConnectSetup
{
    public static class SoundSystem
    {
        public static void Play()
        {
            try
            {
                WMPLib.WindowsMediaPlayer wplayer = new WindowsMediaPlayer();
                byte[] file;
                using (var em = new System.IO.MemoryStream())
                {
                    Properties.Resources.Success_Sound_Effect.CopyTo(em);
                    file = em.ToArray();
                }
                // The file is rewritten on each call, and the same path is then given to the
                // player.
                System.IO.File.WriteAllBytes(Environment.ExpandEnvironmentVariables(@"%TEMP%\vmscc.mp3"), file);
                wplayer.URL = Environment.ExpandEnvironmentVariables(@"%TEMP%\vmscc.mp3");
                wplayer.settings.volume = 10;
                // play() starts playback and returns at once without waiting for the sound to end.
                wplayer.controls.play();
            }
            catch (Exception) { }
        }
    }
}
