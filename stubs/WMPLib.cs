// Stand-in for the Windows Media Player COM object (WMPLib), which does not exist here: play()
// writes one line naming the file it plays and the volume.
using System;

namespace WMPLib
{
    public class WindowsMediaPlayer
    {
        public string URL;
        public Settings settings = new Settings();
        public Controls controls;

        public WindowsMediaPlayer()
        {
            controls = new Controls(this);
        }

        public class Settings
        {
            public int volume;
        }

        public class Controls
        {
            private readonly WindowsMediaPlayer player;

            public Controls(WindowsMediaPlayer player)
            {
                this.player = player;
            }

            public void play()
            {
                Console.WriteLine($"Playing {player.URL} at volume {player.settings.volume}");
            }
        }
    }
}
