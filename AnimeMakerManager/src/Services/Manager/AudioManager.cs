using System.Diagnostics;
using Factory;
using Info;

namespace Services.Manager
{
    /// <summary>
    /// 音楽と録音を再生する。サウンドデバイスの代わりに ffplay（Debian の ffmpeg）で鳴らす。
    /// </summary>
    public class AudioManager
    {
        /// <summary>
        /// At most one music process and one recording process exist at a time; each new start
        /// first stops the one it replaces.
        /// </summary>
        private static Process mMusic = null;
        private static Process mSound = null;

        /// <summary>
        /// 動画の音楽と録音を再生する。
        /// </summary>
        public static void PlayAudio(AnimeInfo info)
        {
            // Stopping first keeps the previous video's music or recording from overlapping the
            // new one.
            StopAudio();
            if (MusicFactory.MUSIC_DEFAULT != info.music.value)
            {
                mMusic = Play(MusicFactory.GetPath(info.music.value), info.music.volume);
            }
            // Any value other than the string "1", null included, skips the recording.
            if ("1".Equals(info.sound.exist))
            {
                PlaySound(info.sound);
            }
        }

        public static void PlaySound(SoundInfo info)
        {
            Stop(mSound);
            mSound = Play(info.path, info.volume);
        }

        /// <summary>
        /// "sound"（録音）または "music"（音楽）が止まっているか。
        /// </summary>
        public static bool IsStoped(string kind)
        {
            // Any kind other than "sound", null included, reads the music process.
            Process process = "sound".Equals(kind) ? mSound : mMusic;
            return null == process || process.HasExited;
        }

        public static void StopAudio()
        {
            Stop(mMusic);
            Stop(mSound);
            // Clearing the fields lets IsStoped report stopped without reading disposed processes.
            mMusic = null;
            mSound = null;
        }

        private static Process Play(string path, int volume)
        {
            // -autoexit makes ffplay quit at the end of the file, so HasExited turns true; -volume
            // takes 0 to 100.
            ProcessStartInfo start = new ProcessStartInfo("ffplay", "-nodisp -autoexit -nostats -loglevel quiet -volume " + volume + " \"" + path + "\"");
            start.UseShellExecute = false;
            return Process.Start(start);
        }

        private static void Stop(Process process)
        {
            // An exited process is only disposed, not killed.
            if (null != process && !process.HasExited)
            {
                process.Kill();
            }
            if (null != process)
            {
                process.Dispose();
            }
        }
    }
}
