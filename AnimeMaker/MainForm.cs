/*
 * Plays one animation in a window. The constructor sizes the window, adds the picture box and
 * gives it and a range image to the shared AnimeManager instance. OnShown then opens the file
 * named at startup and calls Play(true). Closing the form stops playback, and WndProc passes the
 * manager's track-end message back to it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Info;
using Services.Manager;

namespace AnimeMaker
{
    /// <summary>
    /// メイン画面：動画を 300x200 の PictureBox に再生する。
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Sized to the whole client area, so the animation fills the window.
        /// </summary>
        private PictureBox picAnime = new PictureBox();
        /// <summary>
        /// The path from the first command-line argument; it is null when no argument was given,
        /// and then OnShown plays nothing.
        /// </summary>
        private string mFile;

        public MainForm(string file)
        {
            mFile = file;
            Text = "Anime Maker";
            ClientSize = new Size(AnimeManager.MAX_WIDTH, AnimeManager.MAX_HEIGHT);
            picAnime.Size = ClientSize;
            Controls.Add(picAnime);

            // The constructor and OnShown use the same singleton, so the picture box and range
            // image are set before any animation is loaded or played.
            AnimeManager manager = AnimeManager.GetInstance();
            manager.SetPictureBox(picAnime);
            manager.SetRangeImage(new Bitmap(typeof(MainForm).Assembly.GetManifestResourceStream("range.png")));
        }

        /// <summary>
        /// .wk / .ava は作品として、それ以外はモーションとして開き、繰り返し再生する。
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (null == mFile)
            {
                return;
            }

            AnimeManager manager = AnimeManager.GetInstance();
            // Lower-casing makes "Clip.AVA" match ".ava". A path with no extension gives "", which
            // falls through to the motion branch.
            string extension = Path.GetExtension(mFile).ToLower();
            if (".wk".Equals(extension) || ".ava".Equals(extension))
            {
                AnimeInfo info = new AnimeInfo();
                // ".wk" gives type 0 and ".ava" gives type 1.
                info.type = ".wk".Equals(extension) ? 0 : 1;
                info.path = mFile;
                int rtn = manager.SetAnime(info);
                if (AnimeManager.RTN_OK != rtn)
                {
                    // Any failure code other than the file or version error gets the face-photo
                    // message.
                    MessageBox.Show(this, mFile + (AnimeManager.RTN_FILE_ERROR == rtn ? ": cannot be opened."
                        : AnimeManager.RTN_VERSION_ERROR == rtn ? ": made by a newer version." : ": its face photo is missing."));
                }
                // Only a file error stops here; for example, a version error shows its message and
                // still reaches Play.
                if (AnimeManager.RTN_FILE_ERROR == rtn)
                {
                    return;
                }
            }
            else
            {
                // The manager is reset with a new animation before the motion is loaded. If
                // SetMotion returns false, Play is never called.
                manager.NewAnime();
                MotionInfo motion = new MotionInfo();
                motion.path = mFile;
                if (!manager.SetMotion(motion))
                {
                    MessageBox.Show(this, mFile + ": cannot be opened.");
                    return;
                }
            }
            manager.Play(true);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            AnimeManager.GetInstance().Stop();
            base.OnFormClosed(e);
        }

        protected override void WndProc(ref Message m)
        {
            // The manager's track-end message is handled here and still passed to the base handler
            // afterwards.
            if (AnimeManager.WM_TRACK_END == m.Msg)
            {
                AnimeManager.GetInstance().EndTrack();
            }
            base.WndProc(ref m);
        }
    }
}
