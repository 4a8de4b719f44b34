/*
 * Holds the one shared editing session for an animation and renders it. The loaded AnimeInfo
 * carries the motion frames, face, background, adornment, speech bubble, music, sound, effect and
 * recorded track. It is changed through the Set methods and through mouse drags, and
 * GetFrameBitmap composes every frame into a 300 by 200 bitmap. Playback runs on a background
 * thread that hands composed frames to a PictureBox through BeginInvoke; Play, Pause and Stop
 * control it through the static state field. Track recording samples the motion position on a
 * second thread while playback loops. Save writes the session to files and a database row, and
 * ExportAnime encodes all frames with a logo as GIF or, through ffmpeg, as MP4.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Management;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Factory;
using DataManager;
using Info;
using System.IO;
using System.Runtime.CompilerServices;
using LocalAnimeInfo = DataManager.Bean.LocalAnimeInfo;
using System.Diagnostics;
using GifManager;
using System.Drawing.Drawing2D;
using Util;
using System.Runtime.InteropServices;
using System.Threading;
using FileManager;

namespace Services.Manager
{
    /// <summary>
    /// Used as a singleton through GetInstance; the fields below belong to that one instance,
    /// except mState and instance, which are static.
    /// </summary>
    public class AnimeManager
    {
        /// <summary>
        /// Signatures used with BeginInvoke to move drawing, window messages and the sound restart
        /// onto the UI thread.
        /// </summary>
        private delegate void DrawDelegate(Bitmap bitmap);
        private delegate void PostMessageDelegate(int msg);
        private delegate void SoundDelegate();

        /// <summary>
        /// Playback states held in mState: STATE_INITIAL means no play thread should keep running,
        /// and STATE_PAUSE keeps the thread alive but idle.
        /// </summary>
        public const int STATE_INITIAL = 0;
        public const int STATE_PLAY = 1;
        public const int STATE_PAUSE = 2;

        /// <summary>
        /// Results of SetAnime. RTN_VERSION_ERROR and RTN_FACE_NOT_EXIST still leave the new anime
        /// loaded; only RTN_FILE_ERROR keeps the previous one.
        /// </summary>
        public const int RTN_OK = 0;
        public const int RTN_FILE_ERROR = 1;
        public const int RTN_VERSION_ERROR = 2;
        public const int RTN_FACE_NOT_EXIST = 3;

        /// <summary>
        /// Values of mTouch. They name which layer a drag moves and which selection frame is drawn;
        /// T_TRACK moves the motion as T_ANIME does.
        /// </summary>
        public const int T_NONE = 0;
        public const int T_ANIME = 1;
        public const int T_BGROUND = 2;
        public const int T_ADORN = 3;
        public const int T_TRACK = 4;
        public const int T_FACE = 5;
        public const int T_TEXT = 6;

        /// <summary>
        /// MAX_WIDTH by MAX_HEIGHT is the size of every composed frame and the area that dragged
        /// layers are clamped to; the MIN values are read only by CalcScale.
        /// </summary>
        public const int MAX_WIDTH = 300;
        public const int MAX_HEIGHT = 200;
        public const int MIN_WIDTH = 50;
        public const int MIN_HEIGHT = 50;

        /// <summary>
        /// TRACK_WAIT is the track sampling interval in milliseconds and also ExportAnime's
        /// fallback frame rate; 200 samples at 100 ms cover 20 seconds of dragging.
        /// </summary>
        private static int TRACK_WAIT = 100;
        private static int TRACK_MAX_COUNT = 200;

        /// <summary>
        /// PAUSE_SLEEP is how long a paused play thread idles between state checks; STOP_WAIT is
        /// how long Stop blocks so the play thread can see the state change.
        /// </summary>
        private const int PAUSE_SLEEP = 100;
        private const int STOP_WAIT = 200;

        /// <summary>
        /// Custom window messages posted to the form: WM_TRACK_END is 1025 and WM_MOTION_UPDATED is
        /// 1026.
        /// </summary>
        private const int WM_USER = 1024;
        public const int WM_TRACK_END = WM_USER + 1;
        public const int WM_MOTION_UPDATED = WM_USER + 2;

        /// <summary>
        /// Static, so the playback state is shared with the play thread, which polls it on every
        /// frame.
        /// </summary>
        private static int mState = STATE_INITIAL;
        private static AnimeManager instance = null;

        //operate_kubun
        private int mTouch = T_NONE;
        /// <summary>
        /// True while a track may be recorded. RecordTrack stops sampling as soon as it turns
        /// false, and in T_TRACK mode MakeRectMark shows the motion frame only while it is true.
        /// </summary>
        private bool mTracking = false;
        /// <summary>
        /// The most recently started play thread. PlayAnime exits once it is no longer this thread,
        /// so starting a new thread retires an old one.
        /// </summary>
        private Thread mPlayThread = null;

        /// <summary>
        /// Frame image stretched over the selected layer by MakeRectMark and MakeTextFrame; it is
        /// set through SetRangeImage.
        /// </summary>
        private Bitmap mSelectRange = null;

        /// <summary>
        /// Target control for composed frames; Draw does nothing while it is null.
        /// </summary>
        PictureBox picAnime = null;

        private AnimeInfo mAnimeInfo = null;

        /// <summary>
        /// Side length of the grid that the rows and columns of motion.faceRect use; CutFaceRect
        /// maps pixel coordinates onto it.
        /// </summary>
        private float FACE_RECT_WIDTH = 150f;

        /// <summary>
        /// Motion position from before track recording began; EndTrack restores it after the drag
        /// that recorded the track.
        /// </summary>
        private float mBackTransX;
        private float mBackTransY;

        /// <summary>
        /// Line layout produced by the last SpliteAndDraw run.
        /// </summary>
        private List<SpliteLineInfo> textInfo = null;

        /// <summary>
        /// Win32 PostMessageA, which queues a message on a window without waiting for it to be
        /// handled.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Ansi, EntryPoint = "PostMessageA")]
        private static extern int PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Runs on the UI thread and targets the form that contains picAnime, so picAnime must be
        /// set.
        /// </summary>
        private void Post(int msg)
        {
            PostMessage(picAnime.FindForm().Handle, msg, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Can be called from worker threads such as RecordTrack because it first moves to the
        /// active form's thread. When no form is active, or its handle isn't created yet, the
        /// message is dropped.
        /// </summary>
        public void PostMessage(int msg)
        {
            if (Form.ActiveForm != null && Form.ActiveForm.IsHandleCreated)
            {
                Form.ActiveForm.BeginInvoke(new PostMessageDelegate(Post), msg);
            }
        }

        /// <summary>
        /// Creates the instance on the first call only. That first call also deletes and recreates
        /// the configured temp directory, so anything an earlier run left there is removed.
        /// </summary>
        public static AnimeManager GetInstance()
        {
            if (null == instance)
            {
                instance = new AnimeManager();

                DirectoryInfo di = new DirectoryInfo(Config.GetConfig().TempPath);
                if (di.Exists)
                {
                    di.Delete(true);
                }
                di.Create();
            }

            return instance;
        }

        /// <summary>
        /// 生成動画情報。
        /// </summary>
        public void NewAnime()
        {
            // The current anime's resources are released before it is replaced with an empty
            // AnimeInfo.
            if (null != mAnimeInfo)
            {
                mAnimeInfo.Dispose(true);
            }
            mAnimeInfo = new AnimeInfo();
        }

        /// <summary>
        /// パラメータからアニメーション情報を取得する。
        /// </summary>
        public AnimeInfo GetAnime()
        {
            return mAnimeInfo;
        }

        /// <summary>
        /// 動画情報を設定する。
        /// </summary>
        public int SetAnime(AnimeInfo info)
        {
            // rtn can be overwritten: a missing face file (RTN_FACE_NOT_EXIST) replaces an earlier
            // RTN_VERSION_ERROR, so only the later problem is reported.
            int rtn = RTN_OK;

            bool result;
            // Type 0 is read as a WK file and any other type as an AVA file; the reader fills info
            // from its file.
            if (0 == info.type)
            {
                WkFile file = new WkFile();
                result = file.ReadFile(info);
            }
            else
            {
                AvaFile file = new AvaFile();
                result = file.ReadFile(info);
            }

            // On a read failure the current anime is left untouched.
            if (!result)
            {
                return RTN_FILE_ERROR;
            }
            // The old anime is disposed before the checks below, so from here on the method always
            // ends by installing info.
            if (null != mAnimeInfo)
            {
                mAnimeInfo.Dispose(true);
            }
            // Unknown music or effect values still load; only the return code reports them.
            if (!MusicFactory.IsExistValue(info.music.value) || !EffectFactory.IsExistValue(info.effect.value))
            {
                rtn = RTN_VERSION_ERROR;
            }
            // Only type 0 carries a face. If its image file is gone, the face is cleared to a
            // default FaceInfo.
            if (info.type == 0 && !"".Equals(info.face.id))
            {
                if (System.IO.File.Exists(info.face.path))
                {
                    info.face.image = UtilFunc.CreateBitmapFromFile(info.face.path);
                }
                else
                {
                    info.face = new FaceInfo();
                    rtn = RTN_FACE_NOT_EXIST;
                }
            }

            // For a non-default bubble the path comes from TextFactory by numeric id, so text.id
            // must parse as an int. If the file is missing, the image stays as the reader left it.
            if (!TextFactory.TEXT_DEFAULT.Equals(info.text.id))
            {
                string path = TextFactory.GetText(int.Parse(info.text.id)).path;
                if (System.IO.File.Exists(path))
                {
                    info.text.path = path;
                    info.text.image = UtilFunc.CreateBitmapFromFile(path);
                }                           
            }

            // mAnimeInfo must be assigned before SpliteAndDraw runs, because that method reads the
            // bubble image from mAnimeInfo.text, not from its argument.
            mAnimeInfo = info;
            SpliteAndDraw(info.text);
            GifDeviceManager.ReadAnimeInfo(mAnimeInfo, info.motion.buffer);

            return rtn;
        }

        /// <summary>
        /// 動きを設定する（差し替える）。
        /// </summary>
        public bool SetMotion(MotionInfo info)
        {
            // Without a loaded anime nothing changes and the method still returns true. False
            // means only that the motion file couldn't be read, and in that case the current
            // motion is kept.
            if (null != mAnimeInfo)
            {
                MotionFile file = new MotionFile();
                bool ret = file.ReadFile(info);
                if (!ret)
                {
                    return false;
                }

                // Current resources are released before the new motion and its buffer are
                // installed. InitAnimePoint then fits the scale and position to the new motion's
                // size.
                mAnimeInfo.Dispose(true);
                mAnimeInfo.motion = info;
                mAnimeInfo.motion.translateX = -1;
                GifManager.GifDeviceManager.ReadAnimeInfo(mAnimeInfo, info.buffer);
                InitAnimePoint();
            }

            return true;
        }

        /// <summary>
        /// 顔パーツを設定する。
        /// </summary>
        public void SetFace(FaceInfo info)
        {
            if (null != mAnimeInfo)
            {
                // Selecting the face already in use does nothing, so its image isn't reloaded.
                if (info.id.Equals(mAnimeInfo.face.id))
                {
                    return;
                }

                // The old face image is disposed because a fresh FaceInfo replaces it. The new
                // object starts with its own defaults for offset, angle and scale rather than the
                // old values.
                if (null != mAnimeInfo.face.image)
                {
                    mAnimeInfo.face.image.Dispose();
                    mAnimeInfo.face.image = null;
                }

                mAnimeInfo.face = new FaceInfo();
                mAnimeInfo.face.id = info.id;
                mAnimeInfo.face.path = info.path;
                // An empty id means no face: the image stays null, and MakeFaceFrame treats that
                // as nothing to draw.
                if (!"".Equals(info.id))
                {
                    mAnimeInfo.face.image = UtilFunc.CreateBitmapFromFile(info.path);
                }
            }
        }

        /// <summary>
        /// 吹き出しを設定する。
        /// </summary>
        /// <param name="info"></param>
        public void SetText(TextInfo info)
        {
            if (null != mAnimeInfo)
            {
                // The old bubble image is disposed first, in both branches.
                if (mAnimeInfo.text.image != null)
                {
                    mAnimeInfo.text.image.Dispose();
                    mAnimeInfo.text.image = null;
                }
                // A custom bubble reloads its plain image from file; SpliteAndDraw later replaces
                // it with a copy that has the text drawn in.
                if (!TextFactory.TEXT_DEFAULT.Equals(info.id))
                {
                    mAnimeInfo.text.id = info.id;
                    mAnimeInfo.text.path = info.path;
                    mAnimeInfo.text.image = UtilFunc.CreateBitmapFromFile(mAnimeInfo.text.path);
                }
                else
                {
                    // The default bubble replaces the whole TextInfo and skips rendering.
                    mAnimeInfo.text = info;
                    return;
                }
                // Text properties are copied only when new text is given. Otherwise the previous
                // text, font and position stay and are rendered onto the new bubble.
                if (!string.IsNullOrEmpty(info.text))
                {
                    mAnimeInfo.text.text     = info.text;
                    mAnimeInfo.text.font     = info.font;
                    mAnimeInfo.text.textSize = info.textSize;
                    mAnimeInfo.text.textColor = info.textColor;
                    mAnimeInfo.text.realHeight = info.realHeight;
                    mAnimeInfo.text.realWidth  = info.realWidth;
                    mAnimeInfo.text.locatePoint = info.locatePoint;
                }
                // Renders mAnimeInfo.text's text onto the bubble; the argument supplies only the
                // template id and the text color.
                SpliteAndDraw(info);
            }
        }

        public TextInfo GetText()
        {
            // Returns null when no anime is loaded, as the other getters do.
            if (null != mAnimeInfo)
            {
                return mAnimeInfo.text;
            }
            return null;
        }

        /// <summary>
        /// 音楽情報を設定する。
        /// </summary>
        public void SetMusic(MusicInfo info)
        {
            if (null != mAnimeInfo)
            {
                mAnimeInfo.music = info;
            }
        }

        public MusicInfo GetMusic()
        {
            if (null != mAnimeInfo)
            {
                return mAnimeInfo.music;
            }
            return null;
        }

        /// <summary>
        /// 背景画像を設定する。
        /// </summary>
        public void SetBgImage(Bitmap image)
        {
            if (null != mAnimeInfo)
            {
                // The old image is disposed, so a caller must not keep using a bitmap it passed
                // earlier; ownership of image passes to the anime.
                if (null != mAnimeInfo.bgImage.image)
                {
                    mAnimeInfo.bgImage.image.Dispose();
                }

                mAnimeInfo.bgImage = new BgImageInfo();

                // Passing null clears the background.
                if (null == image)
                {
                    return;
                }

                mAnimeInfo.bgImage.exist = "1";
                mAnimeInfo.bgImage.image = image;
                mAnimeInfo.bgImage.scale = 1f;
                // Centers the image at scale 1. For example, a 200 by 100 image gets translate
                // (50, 50), and an image larger than the frame gets a negative offset.
                mAnimeInfo.bgImage.translateX = (MAX_WIDTH - image.Width) / 2f;
                mAnimeInfo.bgImage.translateY = (MAX_HEIGHT - image.Height) / 2f;
            }
        }

        /// <summary>
        /// サウンドを設定する。
        /// </summary>
        public void SetSound(SoundInfo info)
        {
            if (null != mAnimeInfo)
            {
                mAnimeInfo.sound = info;
            }
        }

        public SoundInfo GetSound()
        {
            if (null != mAnimeInfo)
            {
                return mAnimeInfo.sound;
            }
            return null;
        }

        /// <summary>
        /// 飾り画像を設定する。
        /// </summary>
        public bool SetAdorn(AdornInfo info)
        {
            if (null != mAnimeInfo)
            {
                // Choosing the current adornment again succeeds without reloading it.
                if (info.id.Equals(mAnimeInfo.adorn.id))
                {
                    return true;
                }

                // The file is read before anything is disposed, so a failed read returns false and
                // leaves the current adornment in place.
                if (!"".Equals(info.id))
                {
                    AdornFile file = new AdornFile();
                    bool ret = file.ReadFile(info);
                    if (!ret)
                    {
                        return false;
                    }
                }

                // The previous image is disposed only after the new one has loaded.
                if (null != mAnimeInfo.adorn.image)
                {
                    mAnimeInfo.adorn.image.Dispose();
                }

                // An empty id clears the adornment.
                if ("".Equals(info.id))
                {
                    mAnimeInfo.adorn = new AdornInfo();
                    return true;
                }
                
                mAnimeInfo.adorn = info;
                mAnimeInfo.adorn.scale = 1f;
                // Centers at scale 1, as SetBgImage does. This reads info.image, so a successful
                // read must leave it set.
                mAnimeInfo.adorn.translateX = (MAX_WIDTH - info.image.Width) / 2f;
                mAnimeInfo.adorn.translateY = (MAX_HEIGHT - info.image.Height) / 2f;
            }
            return true;
        }

        /// <summary>
        /// エフェクトを設定する。
        /// </summary>
        public void SetEffect(int effect)
        {
            if (null != mAnimeInfo)
            {
                mAnimeInfo.effect.value = effect;
            }
        }

        /// <summary>
        /// Selects which layer SetAnimeTranslate moves and which selection frame is drawn; it takes
        /// one of the T_ values.
        /// </summary>
        public void SetTouchKubun(int kubun)
        {
            mTouch = kubun;
        }

        public int GetTouchKubun()
        {
            return mTouch;
        }

        /// <summary>
        /// Multiplies the current scale src by rate, then clamps so the image fits inside MAX_WIDTH
        /// by MAX_HEIGHT and is at least MIN_WIDTH by MIN_HEIGHT. For example, 100 by 80 with src 1
        /// and rate 4 gives 400 by 320, too large, so the result is min(3, 2.5) = 2.5. With rate
        /// 0.3 it gives 30 by 24, too small, so the result is max(0.5, 0.625) = 0.625.
        /// </summary>
        private float CalcScale(int width, int height, float src, float rate)
        {
            float value = 0;

            float bmpW = width * src * rate;
            float bmpH = height * src * rate;
            if (bmpW > MAX_WIDTH || bmpH > MAX_HEIGHT)
            {
                value = Math.Min((float)MAX_WIDTH / width, (float)MAX_HEIGHT / height);
            }
            else
            {
                if (bmpW < MIN_WIDTH || bmpH < MIN_HEIGHT)
                {
                    value = Math.Max((float)MIN_WIDTH / width, (float)MIN_HEIGHT / height);
                }
                else
                {
                    value = src * rate;
                }
            }

            return value;
        }

        /// <summary>
        /// Moves a layer of the given size by rate from position src and keeps it inside
        /// 0..maxSize. For example, size 100, src 180, rate 30 and maxSize 300 reach 310 at the far
        /// edge and are clamped to 200; src 10 with rate -20 gives 0.
        /// </summary>
        private float CalcTranslate(int size, float src, float rate, int maxSize)
        {
            float value = 0;

            if ((src + rate) < 0)
            {
                value = 0;
            }
            else
            {
                if ((src + rate + size) >= maxSize)
                {
                    value = maxSize - size;
                }
                else
                {
                    value = src + rate;
                }
            }

            return value;
        }

        //文字使用
        private float CalcTextTranslate(int size, float src, float rate, int maxSize)
        {
            float value = 0;

            // Unlike CalcTranslate, this lets the bubble hang up to half its size past either
            // edge, so the range is -size/2 to maxSize - size/2. For example, size 80, src -30 and
            // rate -20 give -50, clamped to -40. With maxSize 300, src 250 and rate 20, the test
            // 350 >= 340 holds, so the result is 260.
            if ((-size/2f) > (src+rate))
            {
                value = -size/2f;
            }
            else
            {
                if ((src + rate +size) >= maxSize+size/2f)
                {
                    value = maxSize-size + size/2f;
                }
                else
                {
                    value = src + rate;
                }
            }

            return value;
        }


        /// <summary>
        /// Applies a drag delta (x, y), in frame pixels, to the layer chosen by mTouch. mTouch
        /// holds a single value, so at most one branch below moves anything.
        /// </summary>
        public void SetAnimeTranslate(float x, float y)
        {
            if (null != mAnimeInfo)
            {
                if (T_ANIME == mTouch || T_TRACK == mTouch)
                {
                    // Clamping uses the size on screen, which is the image size times the layer's
                    // scale.
                    int width = (int)(mAnimeInfo.width * mAnimeInfo.motion.scale);
                    int height = (int)(mAnimeInfo.height * mAnimeInfo.motion.scale);

                    mAnimeInfo.motion.translateX = CalcTranslate(width, mAnimeInfo.motion.translateX, x, MAX_WIDTH);
                    mAnimeInfo.motion.translateY = CalcTranslate(height, mAnimeInfo.motion.translateY, y, MAX_HEIGHT);
                }
                if (T_BGROUND == mTouch && mAnimeInfo.bgImage.image != null)
                {
                    int width = (int)(mAnimeInfo.bgImage.image.Width * mAnimeInfo.bgImage.scale);
                    int height = (int)(mAnimeInfo.bgImage.image.Height * mAnimeInfo.bgImage.scale);

                    mAnimeInfo.bgImage.translateX = CalcTranslate(width, mAnimeInfo.bgImage.translateX, x, MAX_WIDTH);
                    mAnimeInfo.bgImage.translateY = CalcTranslate(height, mAnimeInfo.bgImage.translateY, y, MAX_HEIGHT);
                }
                if (T_ADORN == mTouch && mAnimeInfo.adorn.image != null)
                {
                    int width = (int)(mAnimeInfo.adorn.image.Width * mAnimeInfo.adorn.scale);
                    int height = (int)(mAnimeInfo.adorn.image.Height * mAnimeInfo.adorn.scale);

                    mAnimeInfo.adorn.translateX = CalcTranslate(width, mAnimeInfo.adorn.translateX, x, MAX_WIDTH);
                    mAnimeInfo.adorn.translateY = CalcTranslate(height, mAnimeInfo.adorn.translateY, y, MAX_HEIGHT);
                }

                if (T_TEXT == mTouch && mAnimeInfo.text.image != null)
                {
                    // The bubble uses its rendered image size and ignores text.scale here.
                    int width = mAnimeInfo.text.image.Width;
                    int height = mAnimeInfo.text.image.Height;

                    mAnimeInfo.text.translateX = CalcTextTranslate(width, mAnimeInfo.text.translateX, x, MAX_WIDTH);
                    mAnimeInfo.text.translateY = CalcTextTranslate(height, mAnimeInfo.text.translateY, y, MAX_HEIGHT);

                }

                // The face offset is stored in motion coordinates, which is why the delta is
                // divided by motion.scale. It is limited to 40% of the side lengths of the first
                // face rect in the preview frame. For example, a top edge of 30 by 40 is 50 long,
                // which gives a limit of 20 on x. An axis whose move would pass its limit stays
                // put while the other axis still moves.
                if (T_FACE == mTouch && !"".Equals(mAnimeInfo.face.id))
                {
                    // Requires the preview frame to have at least one face rect.
                    MotionInfo.Frame frame = (MotionInfo.Frame)mAnimeInfo.motion.frames[mAnimeInfo.motion.previewFrameIndex];
                    MotionInfo.FaceRect rect = (MotionInfo.FaceRect)frame.faces[0];

                    float dx1 = rect.rightTopX - rect.leftTopX;
                    float dy1 = rect.rightTopY - rect.leftTopY;

                    float dx2 = rect.leftBottomX - rect.leftTopX;
                    float dy2 = rect.leftBottomY - rect.leftTopY;

                    float trsX = (float)Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2))*0.4f;
                    float trsY = (float)Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2))*0.4f;

                    if (Math.Abs(mAnimeInfo.face.translateX + x / mAnimeInfo.motion.scale) <= trsX)
                    {
                        mAnimeInfo.face.translateX += x / mAnimeInfo.motion.scale;
                    }
                    if (Math.Abs(mAnimeInfo.face.translateY + y / mAnimeInfo.motion.scale) <= trsY)
                    {
                        mAnimeInfo.face.translateY += y / mAnimeInfo.motion.scale;
                    }
                }

            }
        }

        /// <summary>
        /// トラック開始。
        /// </summary>
        public void PrepareTrack()
        {
            // Enters track mode without recording yet. mTracking makes MakeRectMark show the
            // motion frame, and the preview frame is drawn so the user sees where to drag from.
            mTracking = true;
            mTouch = T_TRACK;
            ShowFirstBitmap();
        }

        /// <summary>
        /// トラック取消。
        /// </summary>
        public void CancelTrack()
        {
            // Ends recording and playback without restoring the motion position, unlike EndTrack.
            // Samples taken so far stay in the track, along with their count.
            mTracking = false;
            Stop();
        }

        /// <summary>
        /// トラックを記録する。
        /// </summary>
        public void StartTrack()
        {
            // Playback loops while recording, so the motion keeps animating as it is dragged.
            // Sampling runs on its own thread, leaving the UI thread free to handle the drag.
            Play(true);

            Thread thread = new Thread(new ThreadStart(RecordTrack));
            thread.Start();            
        }

        private void RecordTrack()
        {
            // The position before the drag is kept for EndTrack. count is 0 during recording, so
            // playback and GetFrameBitmap use the live, dragged position rather than old points.
            mBackTransX = mAnimeInfo.motion.translateX;
            mBackTransY = mAnimeInfo.motion.translateY;
            mAnimeInfo.track.count = 0;

            // A new array is made each time, so earlier points are dropped; the 200 slots at 100
            // ms each hold 20 seconds.
            mAnimeInfo.track.points = new float[TRACK_MAX_COUNT, 2];
            int i = 0;
            for (; i < TRACK_MAX_COUNT; i++)
            {
                // EndTrack or CancelTrack clear mTracking, and this loop notices within one sample
                // interval.
                if (!mTracking)
                {
                    break;
                }

                mAnimeInfo.track.points[i, 0] = mAnimeInfo.motion.translateX;
                mAnimeInfo.track.points[i, 1] = mAnimeInfo.motion.translateY;

                Thread.Sleep(TRACK_WAIT);
            }

            // Only a recording that filled every slot tells the form through WM_TRACK_END that it
            // stopped on its own.
            if (i == TRACK_MAX_COUNT)
            {
                this.PostMessage(AnimeManager.WM_TRACK_END);
            }

            // count is set last; a stop after 7 samples leaves count at 7.
            mAnimeInfo.track.count = i;
        }

        /// <summary>
        /// トラック終了。
        /// </summary>
        public void EndTrack()
        {
            // Stops the sampling loop, puts the motion back where it was before the drag, leaves
            // track mode and stops playback. The recorded points drive later playback and export.
            mTracking = false;
            mAnimeInfo.motion.translateX = mBackTransX;
            mAnimeInfo.motion.translateY = mBackTransY;
            mTouch = T_NONE;
            Stop();
        }

        /// <summary>
        /// トラックを削除する。
        /// </summary>
        public void DeleteTrack()
        {
            if (null != mAnimeInfo)
            {
                mAnimeInfo.track = new TrackInfo();
            }
        }

        /// <summary>
        /// モーションの先頭フレームを表示する。
        /// </summary>
        public void ShowFirstBitmap()
        {
            // Without loaded frames nothing is drawn. Otherwise it draws the motion's preview
            // frame at the live position, which is track index 0.
            if (null == mAnimeInfo || null == mAnimeInfo.frames)
            {
                return;
            }

            Draw(mAnimeInfo.motion.previewFrameIndex, 0);
        }

        private void InitAnimePoint()
        {
            // Fits the motion into the frame without enlarging it, then centers it. For example,
            // 600 by 300 gives min(0.5, 0.667) = 0.5, so the motion shows as 300 by 150 at (0,
            // 25). A 100 by 50 motion stays at scale 1 at (100, 75).
            float scale = Math.Min((float)MAX_WIDTH / mAnimeInfo.width, (float)MAX_HEIGHT / mAnimeInfo.height);
            if (scale > 1.0f)
            {
                scale = 1.0f;
            }

            mAnimeInfo.motion.scale = scale;
            mAnimeInfo.motion.translateX = (MAX_WIDTH - mAnimeInfo.width * scale) / 2;
            mAnimeInfo.motion.translateY = (MAX_HEIGHT - mAnimeInfo.height * scale) / 2;
        }

        /// <summary>
        /// パラメータをクリアする。
        /// </summary>
        public void ResetAnimeInfo()
        {
            if (null == mAnimeInfo)
            {
                return;
            }
            // Keeps the motion and resets every other part to a fresh object, then recenters the
            // motion.
            mAnimeInfo.Dispose(false);
            mAnimeInfo.face = new FaceInfo();
            mAnimeInfo.music = new MusicInfo();
            mAnimeInfo.bgImage = new BgImageInfo();
            mAnimeInfo.sound = new SoundInfo();
            mAnimeInfo.effect = new EffectInfo();
            mAnimeInfo.adorn = new AdornInfo();
            mAnimeInfo.track = new TrackInfo();
            mAnimeInfo.text  =new TextInfo();
            
            InitAnimePoint();
        }

        private void DoDraw(Bitmap bitmap)
        {
            // Runs on the UI thread. The PictureBox takes the new bitmap and the previous one is
            // disposed, so each composed frame lives until the next one arrives.
            if (null != picAnime.Image)
            {
                picAnime.Image.Dispose();
            }
            picAnime.Image = bitmap;
        }

        private void Draw(int frameIndex, int track)
        {
            // Composes on the calling thread, often the play thread, and moves only the assignment
            // to the UI thread.
            if (null == picAnime)
            {
                return;
            }

            Bitmap bitmap = GetFrameBitmap(frameIndex, track);
            if (picAnime.InvokeRequired)
            {
                // BeginInvoke doesn't wait, so the play thread goes on to its frame delay while
                // the UI updates.
                picAnime.BeginInvoke(new DrawDelegate(DoDraw), bitmap);
                return;
            }
            DoDraw(bitmap);
        }

        /// <summary>
        /// 現在の「再生/停止」の状態を取得
        /// </summary>
        /// <returns>現在の「再生/停止」状態</returns>
        public int GetState()
        {
            return mState;
        }

        /// <summary>
        /// モーションを再生する。
        /// </summary>
        public void Play(bool loop)
        {
            Play(loop, true);
        }
        public void Play(bool loop, bool playAudio)
        {
            // Calling Play while playing or paused only resumes. The existing thread keeps
            // running, and loop and playAudio are ignored.
            if (STATE_PLAY == mState || STATE_PAUSE == mState)
            {
                mState = STATE_PLAY;
                return;
            }
            // No thread starts until frames are loaded.
            if (null == mAnimeInfo || null == mAnimeInfo.frames)
            {
                return;
            }
            
            mState = STATE_PLAY;

            // Audio starts once here; at each loop wrap the play thread restarts the sound clip
            // through RestartSound.
            if (playAudio)
                AudioManager.PlayAudio(mAnimeInfo);

            // loop is passed as the thread argument and unboxed by PlayAnime.
            mPlayThread = new Thread(new ParameterizedThreadStart(PlayAnime));
            mPlayThread.Start(loop);
        }

        private void RestartSound()
        {
            // Runs on the UI thread at each loop wrap and restarts the recorded sound only if it
            // has finished, so a clip longer than the animation isn't cut off.
            if (AudioManager.IsStoped("sound"))
            {
                AudioManager.PlaySound(mAnimeInfo.sound);
            }
        }

        /// <summary>
        /// モーションを一時停止する。
        /// </summary>
        public void Pause()
        {
            // Only a playing animation pauses. The thread stays alive and checks the state every
            // PAUSE_SLEEP ms.
            if (STATE_PLAY == mState)
            {
                mState = STATE_PAUSE;
            }
        }

        /// <summary>
        /// モーション/トラック再生を停止する。
        /// </summary>
        public void Stop()
        {
            // The sleep gives the play thread time to see STATE_INITIAL and leave its loop; a
            // thread still sleeping on a longer frame delay exits at its next check. Audio is
            // stopped every time, even when nothing was playing.
            if (mState != STATE_INITIAL)
            {
                 mState = STATE_INITIAL;
                 Thread.Sleep(STOP_WAIT);
            }

            AudioManager.StopAudio();
        }

        private void PlayAnime(object loop)
        {
            // Each pass advances frameIndex, draws that frame with the current track point, then
            // sleeps for that frame's delay.
            int trackIndex = 0;
            int frameIndex = -1;
            // Exits when Stop resets the state or when Play has started a newer thread.
            while (mState != STATE_INITIAL && Thread.CurrentThread == mPlayThread)
            {
                if (STATE_PAUSE == mState)
                {
                    Thread.Sleep(PAUSE_SLEEP);
                    continue;
                }

                frameIndex++;
                // At the end of the frames, a looping run wraps to 0 and asks the UI thread to
                // restart the sound. A single run ends playback and shows the preview frame again.
                if (mAnimeInfo.frameCount == frameIndex)
                {
                    if ((bool)loop)
                    {
                        // The sound restart is posted through picAnime when it has a handle,
                        // otherwise through the active form. If neither is available, the restart
                        // is skipped for that loop.
                        if (picAnime != null && picAnime.IsHandleCreated)
                        {
                            picAnime.BeginInvoke(new SoundDelegate(RestartSound));
                        }
                        else if (Form.ActiveForm != null && Form.ActiveForm.IsHandleCreated && !Form.ActiveForm.Disposing)
                        {
                            Form.ActiveForm.BeginInvoke(new SoundDelegate(RestartSound));
                        }

                        frameIndex = 0;
                    }
                    else
                    {
                        mState = STATE_INITIAL;
                        ShowFirstBitmap();
                        return;
                    }
                }

                Draw(frameIndex, trackIndex);

                // The delay is read before the indices are reset below, so it belongs to the frame
                // just drawn.
                int delay = mAnimeInfo.delays[frameIndex];                

                // With a recorded track, both indices advance together, and once the last point is
                // reached both restart, so the frames realign with the start of the track. For
                // example, 10 frames and a 25-point track play frames 0..9 twice, then 0..4, and
                // then both indices return to 0.
                if (mAnimeInfo.track.count != 0)
                {
                    if (trackIndex == mAnimeInfo.track.count - 1)
                    {
                        frameIndex = -1;
                        trackIndex = 0;
                    }
                    else
                    {
                        trackIndex++;
                    }
                }

                Thread.Sleep(delay);
            }
        }

        /// <summary>
        /// 画像表示Boxを設定する
        /// </summary>
        /// <param name="pic">画像表示Box</param>
        public void SetPictureBox(PictureBox pic)
        {
            // Must be set before Draw shows anything and before Post can find a form.
            picAnime = pic;
        }

        /// <summary>
        /// モーションの画像を１枚取得する。
        /// </summary>
        /// <param name="frameIndex">取得するフレーム</param>
        /// <returns>画像</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private Bitmap GetFrameBitmap(int frameIndex,int track)
        {
            // Composes one frame on a transparent 300 by 200 canvas; the caller owns the returned
            // bitmap and must dispose it. The method is synchronized on this instance, so the play
            // thread and other callers never compose at the same time.
            int width = MAX_WIDTH;
            int height = MAX_HEIGHT;

            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            Graphics graphics = Graphics.FromImage(bitmap);


            ImageAttributes eAttr = MakeEffectAttr(mAnimeInfo.effect.value);

            MakeBackGroundFrame(graphics, eAttr);
            Matrix faceMatrix = null;
            float transX;
            float transY;
            // Track index 0 means the live motion position, not points[0]. Any other index reads
            // that recorded point, so it must be below the length of the points array.
            if (0 == track)
            {
                transX = mAnimeInfo.motion.translateX;
                transY = mAnimeInfo.motion.translateY;
            }
            else
            {
                transX = mAnimeInfo.track.points[track, 0];
                transY = mAnimeInfo.track.points[track, 1];
            }
           
            // Layers from bottom to top are background, face, motion frame, adornment, bubble and
            // selection frame. The face is drawn before the motion frame, so the motion frame
            // covers it wherever it isn't transparent.
            MakeFaceFrame(graphics, eAttr, faceMatrix, frameIndex, transX, transY);
            MakeMotionFrame(graphics, eAttr, frameIndex, transX, transY);
            MakeAdornFrame(graphics, eAttr);
            MakeTextFrame(graphics, eAttr);
            MakeRectMark(graphics, transX, transY);

            graphics.Dispose();
            eAttr.Dispose();

            return bitmap;
        }

        private ImageAttributes MakeEffectAttr(int effect)
        {
            // Background, face, motion and adornment are drawn through this color matrix; the
            // bubble and selection frame are not, so an effect leaves them unchanged.
            ImageAttributes eAttr = new ImageAttributes();
            ColorMatrix effectV = new ColorMatrix(EffectFactory.GetMatrix(effect));
            eAttr.SetColorMatrix(effectV, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

            return eAttr;
        }        

        private void MakeFaceFrame(Graphics graphics, ImageAttributes eAttr, Matrix faceMatrix, int frameIndex, float transX, float transY)
        {
            // Draws nothing when there is no face image or the frame has no face rect.
            if (null != mAnimeInfo.face.image && frameIndex < mAnimeInfo.frameCount)
            {
                MotionInfo.Frame frame = (MotionInfo.Frame)mAnimeInfo.motion.frames[frameIndex];
                if (frame.faces.Count != 0)
                {
                    // Fits the face image to this frame's first face rect. The size comes from
                    // faceMatrix elements times the motion scale, the rotation from the rect's top
                    // edge, and the position from the rect's smallest corner coordinates.
                    faceMatrix = MakeFaceMatrix((MotionInfo.FaceRect)frame.faces[0], mAnimeInfo.face.image);

                    MotionInfo.FaceRect rect = (MotionInfo.FaceRect)frame.faces[0];

                    int x = UtilFunc.GetMin(rect.leftBottomX, rect.leftTopX, rect.rightBottomX, rect.rightTopX);
                    int y = UtilFunc.GetMin(rect.leftBottomY, rect.leftTopY, rect.rightBottomY, rect.rightTopY);
                    // Rect coordinates are in motion pixels; for example, min x 40 at scale 0.5
                    // with transX 20 lands at x 40.
                    x = (int)(transX + x * mAnimeInfo.motion.scale);
                    y = (int)(transY + y * mAnimeInfo.motion.scale);

                    // Atan2 of the top edge gives the rect's tilt in radians, which is converted
                    // to degrees for UtilFunc.Rotate.
                    float angle = (float)Math.Atan2((rect.rightTopY - rect.leftTopY) * faceMatrix.Elements[0] * mAnimeInfo.motion.scale,
                                                    (rect.rightTopX - rect.leftTopX) * faceMatrix.Elements[3] * mAnimeInfo.motion.scale);

                    int width = (int)(mAnimeInfo.face.image.Width * faceMatrix.Elements[0] * mAnimeInfo.motion.scale);
                    int height = (int)(mAnimeInfo.face.image.Height * faceMatrix.Elements[3] * mAnimeInfo.motion.scale);

                    Bitmap bitmap = new Bitmap(mAnimeInfo.face.image, width, height);
                    Bitmap rotatedBitmap = UtilFunc.Rotate(bitmap, angle * 180 / Math.PI);
                    // Applies the user's offset, angle, scale and color settings, then makes
                    // everything outside the face outline transparent.
                    Bitmap faceBitmap = GetFaceBitmap(rotatedBitmap, mAnimeInfo);

                    graphics.DrawImage(faceBitmap, new Point(x, y));
                    graphics.DrawImage(faceBitmap, new Rectangle(x, y, faceBitmap.Width, faceBitmap.Height), 0, 0, faceBitmap.Width, faceBitmap.Height, GraphicsUnit.Pixel, eAttr);

                    // All temporary bitmaps and the matrix are disposed; only the target graphics
                    // keeps the result.
                    bitmap.Dispose();
                    rotatedBitmap.Dispose();
                    faceBitmap.Dispose();
                    faceMatrix.Dispose();
                }
            }
        }

        private void MakeTextFrame(Graphics graphics, ImageAttributes eAttr)
        {
            // Moves the bubble by its translate and rotates it by text.angle around its own
            // center. While the bubble is selected, the selection frame is drawn under it at the
            // same size. The transform is reset afterwards so later layers draw untransformed.
            if (mAnimeInfo.text.image != null)
            {
                Matrix tMatrix = new Matrix();
                tMatrix.Translate(mAnimeInfo.text.translateX, mAnimeInfo.text.translateY);
                tMatrix.RotateAt((float)mAnimeInfo.text.angle, new PointF(mAnimeInfo.text.image.Width / 2f, mAnimeInfo.text.image.Height / 2f));

                graphics.Transform = tMatrix;
                if (T_TEXT == mTouch)
                {
                    graphics.DrawImage(mSelectRange, new Rectangle(0, 0, mAnimeInfo.text.image.Width, mAnimeInfo.text.image.Height), 0, 0, mSelectRange.Width, mSelectRange.Height, GraphicsUnit.Pixel);
                }
                graphics.DrawImage(mAnimeInfo.text.image, new Rectangle(0, 0, mAnimeInfo.text.image.Width, mAnimeInfo.text.image.Height), 0, 0, mAnimeInfo.text.image.Width, mAnimeInfo.text.image.Height, GraphicsUnit.Pixel);
                graphics.ResetTransform();
                tMatrix.Dispose();
            }
        }

        private void MakeBackGroundFrame(Graphics graphics, ImageAttributes eAttr)
        {
            if (null != mAnimeInfo.bgImage.image)
            {
                graphics.DrawImage(mAnimeInfo.bgImage.image,
                        new Rectangle((int)mAnimeInfo.bgImage.translateX, (int)mAnimeInfo.bgImage.translateY,
                                      (int)(mAnimeInfo.bgImage.image.Width * mAnimeInfo.bgImage.scale),
                                      (int)(mAnimeInfo.bgImage.image.Height * mAnimeInfo.bgImage.scale)),
                        0, 0, mAnimeInfo.bgImage.image.Width, mAnimeInfo.bgImage.image.Height, GraphicsUnit.Pixel, eAttr);
            }
        }

        public int GetMovieHeight()
        {
            // Size of the loaded motion in its own pixels, before motion.scale is applied.
            return mAnimeInfo.height;
        }

        public int GetMovieWidth()
        {
            return mAnimeInfo.width;
        }

    

        private void MakeMotionFrame(Graphics graphics, ImageAttributes eAttr, int frameIndex, float transX, float transY)
        {
            // frameIndex must be a valid index into frames. The motion is drawn scaled at (transX,
            // transY), which is either the live position or a track point.
            Bitmap bitmap = mAnimeInfo.frames[frameIndex];
            graphics.DrawImage(bitmap,
                               new Rectangle((int)transX, (int)transY,
                                             (int)(bitmap.Width * mAnimeInfo.motion.scale),
                                             (int)(bitmap.Height * mAnimeInfo.motion.scale)),
                               0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, eAttr);
        }

        private void MakeAdornFrame(Graphics graphics, ImageAttributes eAttr)
        {
            // Tested by id rather than by image; SetAdorn installs a non-empty id only together
            // with the image it has read.
            if (!"".Equals(mAnimeInfo.adorn.id))
            {
                graphics.DrawImage(mAnimeInfo.adorn.image,
                                   new Rectangle((int)mAnimeInfo.adorn.translateX, (int)mAnimeInfo.adorn.translateY,
                                                 (int)(mAnimeInfo.adorn.image.Width * mAnimeInfo.adorn.scale),
                                                 (int)(mAnimeInfo.adorn.image.Height * mAnimeInfo.adorn.scale)),
                                   0, 0, mAnimeInfo.adorn.image.Width, mAnimeInfo.adorn.image.Height, GraphicsUnit.Pixel, eAttr);
            }
        }

        private void MakeRectMark(Graphics graphics, float transX, float transY)
        {
            // Stretches the selection frame over the layer being moved: the motion in T_ANIME mode
            // or while tracking, otherwise the background or adornment when present. The bubble's
            // frame is drawn in MakeTextFrame instead.
            if (T_ANIME == mTouch || (T_TRACK == mTouch && mTracking))
            {
                graphics.DrawImage(mSelectRange,
                                   new Rectangle((int)transX, (int)transY,
                                                 (int)(mAnimeInfo.width * mAnimeInfo.motion.scale),
                                                 (int)(mAnimeInfo.height * mAnimeInfo.motion.scale)),
                                   0, 0, mSelectRange.Width, mSelectRange.Height, GraphicsUnit.Pixel);
            }
            else if (T_BGROUND == mTouch)
            {
                if (null != mAnimeInfo.bgImage.image)
                {
                    graphics.DrawImage(mSelectRange,
                                       new Rectangle((int)mAnimeInfo.bgImage.translateX, (int)mAnimeInfo.bgImage.translateY,
                                                        (int)(mAnimeInfo.bgImage.image.Width * mAnimeInfo.bgImage.scale),
                                                        (int)(mAnimeInfo.bgImage.image.Height * mAnimeInfo.bgImage.scale)),
                                       0, 0, mSelectRange.Width, mSelectRange.Height, GraphicsUnit.Pixel);
                }
            }
            else if (T_ADORN == mTouch)
            {
                if (null != mAnimeInfo.adorn.image)
                {
                    graphics.DrawImage(mSelectRange,
                                       new Rectangle((int)mAnimeInfo.adorn.translateX, (int)mAnimeInfo.adorn.translateY,
                                                        (int)(mAnimeInfo.adorn.image.Width * mAnimeInfo.adorn.scale),
                                                        (int)(mAnimeInfo.adorn.image.Height * mAnimeInfo.adorn.scale)),
                                       0, 0, mSelectRange.Width, mSelectRange.Height, GraphicsUnit.Pixel);
                }
            }


        }

        private Bitmap CutFaceRect(MotionInfo info, Bitmap src)
        {
            // Masks the face. For each row of a 150 by 150 grid, faceRect holds the start and end
            // column of the face. Every pixel maps to a grid cell, and it becomes fully
            // transparent when its row holds 0 and 0 or its column is at or outside those bounds.
            // For example, on a 300 by 300 image, pixel (10, 100) maps to row 50, column 5; with
            // bounds 20 and 130 it is cleared.
            Bitmap bitmap = src;
            int width = bitmap.Width;
            int height = bitmap.Height;
            // The index calculation below assumes four bytes per pixel, stored row after row.
            byte[] data = GifDeviceManager.GetPixels(bitmap);

            float scaleX = FACE_RECT_WIDTH / width;
            float scaleY = FACE_RECT_WIDTH / height;

            int[,] faceRect = info.faceRect;
            // Without a faceRect the image comes back unmasked, rebuilt from its bytes.
            if (null != faceRect)
            {
                for (int y = 0; y < height; y++)
                {
                    int row = (int)(y * scaleY);
                    for (int x = 0; x < width; x++)
                    {
                        int faceS = faceRect[row, 0];
                        int faceE = faceRect[row, 1];
                        int col = (int)(x * scaleX);

                        int i = (y * width + x) * 4;

                        if (faceS == 0 && faceE == 0)
                        {
                            data[i] = 0;
                            data[i + 1] = 0;
                            data[i + 2] = 0;
                            data[i + 3] = 0;
                        }
                        else
                        {
                            if (col <= faceS || col >= faceE)
                            {
                                data[i] = 0;
                                data[i + 1] = 0;
                                data[i + 2] = 0;
                                data[i + 3] = 0;
                            }
                        }
                    }
                }
            }

            return GifDeviceManager.CreateBitmap(data, width, height);
        }

        private Bitmap GetFaceBitmap(Bitmap src, AnimeInfo info)
        {
            // Applies the user's face settings in one transform, acting on points as scale, then
            // rotation about the scaled image's center, then offset. The offset is in motion units
            // times the motion scale. The canvas keeps the source size, so parts moved or scaled
            // past it are cropped.
            Matrix mtrTranslate = new Matrix();
            mtrTranslate.Translate(info.face.translateX * info.motion.scale, info.face.translateY * info.motion.scale);
            mtrTranslate.RotateAt((float)info.face.angle, new PointF(src.Width * info.face.scale / 2, src.Height * info.face.scale / 2));
            mtrTranslate.Scale(info.face.scale, info.face.scale);

            Bitmap transformed = new Bitmap(src.Width, src.Height);
            Graphics graphics = Graphics.FromImage(transformed);
            graphics.Transform = mtrTranslate;
            ImageAttributes faceAttr = MakeFaceAttr(info.face);
            graphics.DrawImage(src, new Rectangle(0, 0, src.Width, src.Height),
                                    0, 0, src.Width, src.Height, GraphicsUnit.Pixel, faceAttr);
            graphics.Dispose();
            faceAttr.Dispose();
            mtrTranslate.Dispose();

            Bitmap bitmap = CutFaceRect(info.motion, transformed);
            transformed.Dispose();

            return bitmap;
        }

        private ImageAttributes MakeFaceAttr(FaceInfo info)
        {
            // Builds a brightness and saturation matrix from face.lum and face.sat, where 2 is
            // neutral for both. The row weights are per-channel luminance weights; a factor below
            // 1 pulls colors toward gray and a factor above 1 pushes them away. For example, lum 4
            // adds 20/255 to each channel, sat 3 gives a factor of 1.1, and sat 0 gives 0.8. With
            // lum 2 and sat 2 the matrix is the identity.
            int lum = (info.lum - 2) * 10;
            float sat = 1 + (info.sat - 2) * 0.1F;

            float[][] co ={ new float[] {(0.3086f*(1-sat))+sat, 0.3086f*(1-sat),       0.3086f*(1-sat),       0.0f, 0.0f},
                            new float[] {0.6094f*(1-sat),       (0.6094f*(1-sat))+sat, 0.6094f*(1-sat),       0.0f, 0.0f},
                            new float[] {0.082f*(1-sat),        0.082f*(1-sat),        (0.082f*(1-sat))+sat,  0.0f, 0.0f},
                            new float[] {0.0f,                  0.0f,                  0.0f,                  1.0f, 0.0f},
                            new float[] {lum/255f,              lum/255f,              lum/255f,              0.0f, 1.0f}};
            ColorMatrix effectV = new ColorMatrix(co);
            ImageAttributes eAttr = new ImageAttributes();
            eAttr.SetColorMatrix(effectV, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

            return eAttr;
        }

        private Matrix MakeFaceMatrix(MotionInfo.FaceRect info, Bitmap image)
        {
            // Maps the face image onto a face rect. It scales by the lengths of the rect's top and
            // left edges over the image size, rotates by the direction of the top edge, and
            // translates to the top-left corner.
            Matrix matrix = new Matrix();
            int imageWidth  = image.Width;
            int imageHeight = image.Height;

            float dx1 = info.rightTopX - info.leftTopX;
            float dy1 = info.rightTopY - info.leftTopY;

            float dx2 = info.leftBottomX - info.leftTopX;
            float dy2 = info.leftBottomY - info.leftTopY;

            float w = (float)Math.Sqrt(Math.Pow(dx1, 2) + Math.Pow(dy1, 2));
            float h = (float)Math.Sqrt(Math.Pow(dx2, 2) + Math.Pow(dy2, 2));

            matrix.Scale(w / imageWidth, h / imageHeight);
            float res;
            // A vertical top edge would divide by zero, so it is handled separately. For example,
            // dy1 10 sets res to -90 degrees, which becomes a 90-degree rotation after the sign
            // flip below.
            if (0 == dx1)
            {
                res = (float)Math.PI / 2;
                if (dy1 > 0)
                {
                    res = res * (-1);
                }
            }
            else
            {
                // Y grows downward, hence -dy1; when dx1 < 0, π is added so edges pointing left
                // keep their direction. For example, dx1 10 and dy1 10 give res of -45 degrees and
                // a rotation of 45 degrees.
                res = (float)Math.Atan(-dy1 / dx1);
                if (dx1 < 0)
                {
                    res = (float)Math.PI + res;
                }
            }

            matrix.Rotate((float)(0 - ((res / Math.PI) * 180)));

            matrix.Translate(info.leftTopX, info.leftTopY);
            return matrix;
        }


        private void SpliteAndDraw(TextInfo info)
        {

            // Renders the bubble's text into its image. The bubble is redrawn at text.scale, the
            // text is fitted into the template's text area with a shrinking font and centered
            // vertically, and the result replaces text.image. text.image must be the plain bubble,
            // which is why callers load it from file just before calling.
            if (mAnimeInfo.text.image == null)
            {
                return;
            }
            float textImageWidth  = mAnimeInfo.text.image.Width  * mAnimeInfo.text.scale;
            float textImageHeight = mAnimeInfo.text.image.Height * mAnimeInfo.text.scale;


            // The size and position of the text area come from the TextFactory template for
            // info.id, scaled by text.scale.
            int textSingleImageWidth  = (int)(TextFactory.GetText(int.Parse(info.id)).realWidth * mAnimeInfo.text.scale);
            int textSingleImageHeight = (int)(TextFactory.GetText(int.Parse(info.id)).realHeight * mAnimeInfo.text.scale);

            float textSize  = 1;     //文字サイズ
            Font font  = null;

            float textInfoHeight = 0;  //文字情報の高さ
            float textInfoWidth  = 0;  //文字情報の幅
             
            Bitmap textImage = new Bitmap((int)textImageWidth, (int)textImageHeight);

            Bitmap bitmap = null;

            //空の文字情報を作る
            textInfo = new List<SpliteLineInfo>();
            Graphics g = Graphics.FromImage(textImage);

            Graphics draw = null;
            //吹き出し本体（edit_text）を描画
            g.DrawImage(mAnimeInfo.text.image,
                        new Rectangle(0, 0, (int)textImageWidth, (int)textImageHeight),
                        0, 0, mAnimeInfo.text.image.Width, mAnimeInfo.text.image.Height, GraphicsUnit.Pixel);

            if (!string.IsNullOrEmpty(mAnimeInfo.text.text))
            {
                //吹き出し画像に合わせて最適な文字サイズを算出する。                
                textSize = (float)Math.Sqrt(textSingleImageWidth * textSingleImageHeight / mAnimeInfo.text.text.Length);

                bitmap = new Bitmap(textSingleImageWidth, textSingleImageHeight);
                draw = Graphics.FromImage(bitmap);

                // The font shrinks by 1 each pass until the wrapped lines fit the area height.
                // mAnimeInfo.text.textSize keeps the size that fit, because it is stored before
                // the decrement.
                do
                {
                    mAnimeInfo.text.textSize = textSize;
                    textInfoWidth  = 0;                    
                    if (font != null)
                        font.Dispose();
                    font  = new Font(mAnimeInfo.text.font, textSize);

                    textInfo = SplitLine(mAnimeInfo.text.text, textSingleImageWidth, draw, font);
                    textInfoHeight = 0;
                    float fontSize = textInfo[0].width;
                    for (int i = 0; i < textInfo.Count; i++)
                    {
                        textInfoWidth += textInfo[i].height * textInfo[i].width;
                        textInfoHeight += textInfo[i].height;
                    }
                    textSize--;

                }
                while (textInfoHeight > textSingleImageHeight);
                // The leftover height is split so the block sits vertically centered; for example,
                // an area 60 high holding 3 lines of 16 gives an offset of 6.
                textInfoHeight = (textSingleImageHeight - textInfoHeight) / 2;

                for (int i = 0; i < textInfo.Count; i++)
                {
                    // Alpha is forced to 255 whatever textColor holds.
                    Color col = System.Drawing.ColorTranslator.FromHtml(info.textColor);
                    Brush brush = new SolidBrush(Color.FromArgb(255, col.R, col.G, col.B));
                    //画像に文字を追加
                    draw.DrawString(textInfo[i].text, font, brush, new PointF(textInfo[i].point.X, textInfo[i].point.Y + textInfoHeight));
                    brush.Dispose();
                }
                
                //作った画像を文字情報・編集画像に上書き
                g.DrawImage(bitmap,
                            new Rectangle((int)(TextFactory.GetText(int.Parse(info.id)).point.X * mAnimeInfo.text.scale), (int)(TextFactory.GetText(int.Parse(info.id)).point.Y* mAnimeInfo.text.scale), textSingleImageWidth, textSingleImageHeight),
                            0, 0, textSingleImageWidth, textSingleImageHeight, GraphicsUnit.Pixel);
                draw.Dispose();
                font.Dispose();
                bitmap.Dispose();
            }

            // The plain bubble is disposed and replaced by the composed one, so text.image now
            // includes the text.
            mAnimeInfo.text.image.Dispose();
            mAnimeInfo.text.image = textImage;
            
            g.ResetTransform();
            g.Dispose();

        }
        

        //1文字を加えた文字列を返す
        private string AddOneWord(string dst, string src, int mark)
        {
            // Appends the character at mark when it exists; otherwise dst comes back unchanged.
            if (mark <= src.Length - 1)
            {
                dst += src[mark];
            }
            return dst;
        }

        //文字と文字情報を返す


        private List<SpliteLineInfo> SplitLine(string src, int picWidth, Graphics graphics, Font font)
        {

            // Wraps greedily one character at a time: a character is added while the measured
            // width plus one average character width stays below picWidth. Each line is centered
            // horizontally and stacked by its own height. If the remaining text can't be cut, an
            // empty list is returned.
            List<SpliteLineInfo> lineInfo = new List<SpliteLineInfo>();

            string rest = src;

            SizeF lineSize = new SizeF();
            PointF point = new PointF();

            int y = 0;
            while (rest.Length > 0)
            {
                SpliteLineInfo splitInfo = new SpliteLineInfo();
                int len = 0;
                
                int mark = 0;
                string tText = "";
                for (mark = 0; mark < rest.Length; mark++)
                {
                    if (!string.IsNullOrEmpty(tText))
                    {
                        // Average character width from the previous measurement, used as room for
                        // the next character.
                        splitInfo.width    = len / tText.Length;
                    }
                    lineSize = graphics.MeasureString(tText, font);
                    splitInfo.height  = lineSize.Height;
                    len               = (int)(lineSize.Width + splitInfo.width);
                    if (len < picWidth)
                    {                       
                        tText = AddOneWord(tText, rest, mark);
                    }
                    else
                    {
                        splitInfo.text   = tText;
                        break;
                    }
                }

                // Reaching the end of the text takes what is left as the last line.
                if (mark >= rest.Length)
                {
                    splitInfo.text = tText;
                }

                
                splitInfo.width = graphics.MeasureString(tText, font).Width;

                try
                {
                    if(!string.IsNullOrEmpty(tText))
                        rest = rest.Substring(tText.Length);
                }
                catch
                {
                    return lineInfo = new List<SpliteLineInfo>();
                }
                lineSize = graphics.MeasureString(tText, font);
                splitInfo.height   = lineSize.Height;
                splitInfo.width    = lineSize.Width ;
                point.X            = (picWidth - splitInfo.width) / 2;
                point.Y            = y * splitInfo.height;
                splitInfo.point    = point;
                splitInfo.fontSize = font.Size;
                y++;
                lineInfo.Add(splitInfo);
            }

            return lineInfo;
        }

        /// <summary>
        /// One wrapped line: its text, its measured size, its top-left position within the text
        /// area and the font size used.
        /// </summary>
        public struct SpliteLineInfo
        {
            public string text;
            public float width;
            public float height;
            public PointF point;
            public float fontSize;
            public int textColor;

        }

        

        /// <summary>
        /// パラメータ保存。
        /// </summary>
        /// <param name="types">保存種類</param>
        /// <param name="name">保存名</param>
        /// <returns></returns>
        public bool Save(ArrayList types, string name)
        {
            // Stops playback and audio first, then saves one copy for each entry in types, each
            // with its own key, database id and folder. Any failure returns false at once, and the
            // remaining types aren't saved.
            Stop();
            for (int i = 0; i < types.Count; i++)
            {
                // Each copy shares the current anime's parts but gets its own id, type, name and
                // key.
                AnimeInfo saveInfo = CloneAnime();
                saveInfo.animeKey = MakeAnimeKey();

                DBCommon db = new DBCommon();
                db.Open();

                try
                {
                    NumberManagerInfoTableAdapter numManager = new NumberManagerInfoTableAdapter(db);
                    // The id comes from the number manager table and names both the temp folder
                    // and the final folder.
                    saveInfo.id = numManager.getManagedTopNum(NumberManagerInfoTableAdapter.TYPE_ANIME).ToString();
                    saveInfo.type = (int)types[i];               

                    saveInfo.name = name;

                    // Files are written to a fresh temp folder first and moved into the user's
                    // anime folder only after writing succeeds.
                    string tempPath = Config.GetConfig().TempPath + saveInfo.id;
                    DirectoryInfo di = new DirectoryInfo(tempPath);
                    if (di.Exists)
                    {
                        di.Delete(true);
                    }
                    di.Create();

                    string binFile = "";
                    bool result;
                    if (saveInfo.type == 0)
                    {
                        binFile = Constants.WK_BIN_FILE;
                        result = SaveAsWk(saveInfo, tempPath);
                    }
                    else
                    {
                        binFile = Constants.AVA_BIN_FILE;
                        //from entry
                        if (1 == mAnimeInfo.type)
                        {
                            result = SaveAsAvaSound(saveInfo, tempPath);
                        }
                        else
                        {
                            result = SaveAsAva(saveInfo, tempPath);
                        }
                    }

                    if (!result)
                    {
                        return false;
                    }
                
                    string userId = LoginUserManager.getInstance().getUserId();
                    string storePath = Config.GetConfig().GetAnimePath(userId) + saveInfo.id;
                    DirectoryInfo storeDir = new DirectoryInfo(storePath);
                    if (storeDir.Exists)
                    {
                        storeDir.Delete(true);
                    }
                    // An existing folder with the same id is removed, and the parent is created so
                    // MoveTo has a destination.
                    storeDir.Parent.Create();
                    // Refresh updates the cached DirectoryInfo before it is moved.
                    di.Refresh();
                    di.MoveTo(storePath);

                    LocalAnimeInfo animeInfo = new LocalAnimeInfo();
                    animeInfo.userId = userId;
                    animeInfo.animeKey = saveInfo.animeKey;
                    animeInfo.animeId = saveInfo.id;
                    animeInfo.name = saveInfo.name;
                    animeInfo.type = saveInfo.type;
                    // The database row records paths inside the final folder, not the temp one.
                    animeInfo.binPath = storePath + Constants.SLASH + binFile;
                    animeInfo.previewPath = storePath + Constants.SLASH + Constants.PREVIEW_IMAGE;
                    LocalAnimeTableAdapter adapter = new LocalAnimeTableAdapter(db);
                    bool success = adapter.insertLocalAnime(animeInfo);
                    if (!success)
                    {
                        return false;
                    }
                }
                finally
                {
                    // The connection is closed on every pass, including early returns.
                    db.Close();
                }
            }

            return true;
        }

        private string MakeAnimeKey()
        {
            // The key is the MAC address text, then three random digits, then local time to the
            // second. Next(1000) + 1000 lies in 1000..1999, and dropping the first digit leaves a
            // zero-padded 000..999; for example, 1042 becomes 042.
            Random random = new Random();
            int k = random.Next(1000) + 1000;
            return GetMacAdress() + k.ToString().Substring(1) + DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        private string GetMacAdress()
        {
            // Returns the MAC address of the first IP-enabled adapter that WMI reports, or a fixed
            // fallback string when none is enabled.
            ManagementClass wmi = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection adapter = wmi.GetInstances();

            foreach (ManagementObject item in adapter)
            {

                if ("True".Equals(item["IPEnabled"].ToString()))
                {
                    return item["MacAddress"].ToString();
                }
            }
            return "00:00:00:00:00:00";
        }

        private Bitmap MakePreviewImage(Bitmap src)
        {
            float scale = Math.Max((float)src.Width / MAX_WIDTH, (float)src.Height / MAX_HEIGHT);
            int width = (int)(src.Width / scale);
            int height = (int)(src.Height / scale);
            int x = (MAX_WIDTH - width) / 2;
            int y = (MAX_HEIGHT - height) / 2;

            // Returns a new 300 by 200 image that the caller disposes.
            Bitmap bitmap = new Bitmap(MAX_WIDTH, MAX_HEIGHT, PixelFormat.Format32bppArgb);
            Graphics graphics = Graphics.FromImage(bitmap);
            // The whole source is stretched over the full MAX_WIDTH by MAX_HEIGHT canvas; frames
            // from GetFrameBitmap already have that size.
            graphics.DrawImage(src, new Rectangle(0, 0, MAX_WIDTH, MAX_HEIGHT), new Rectangle(0, 0, src.Width, src.Height), GraphicsUnit.Pixel);

            graphics.Dispose();

            return bitmap;
        }

        private AnimeInfo CloneAnime()
        {
            // Copies field by field. Reference-typed parts such as text, music, sound, frames and
            // delays are shared, not duplicated, so the file writers read the live data.
            AnimeInfo info = new AnimeInfo();
            info.motion = mAnimeInfo.motion;
            info.face = mAnimeInfo.face;
            info.music = mAnimeInfo.music;
            info.bgImage = mAnimeInfo.bgImage;
            info.sound = mAnimeInfo.sound;
            info.effect = mAnimeInfo.effect;
            info.adorn = mAnimeInfo.adorn;
            info.text  = mAnimeInfo.text;
            info.track = mAnimeInfo.track;
            info.buffer = mAnimeInfo.buffer;

            info.previewPath = mAnimeInfo.previewPath;
            info.id = mAnimeInfo.id;
            info.userId = mAnimeInfo.userId;
            info.name = mAnimeInfo.name;
            info.animeKey = mAnimeInfo.animeKey;
            info.path = mAnimeInfo.path;
            info.previewImgUrl = mAnimeInfo.previewImgUrl;
            info.downloadUrl = mAnimeInfo.downloadUrl;

            info.frameCount = mAnimeInfo.frameCount;
            info.frames = mAnimeInfo.frames;
            info.delays = mAnimeInfo.delays;
            info.colorTableSize = mAnimeInfo.colorTableSize;
            info.colorTable = mAnimeInfo.colorTable;

            info.width = mAnimeInfo.width;
            info.height = mAnimeInfo.height;

            return info;
        }

        private bool SaveAsAva(AnimeInfo saveInfo, string tempPath)
        {
            Bitmap bitmap = null;
            Bitmap preview = null;

            // Chooses the preview frame. Without a track it is the preview frame at the live
            // position. With a track, the same index serves as both frame and track point, and
            // falls back to 0 when it is past the end of the track. For example, preview index 5
            // and a 3-point track use frame 0 at the live position.
            int index = mAnimeInfo.motion.previewFrameIndex;
            if (0 == mAnimeInfo.track.count)
            {
                bitmap = GetFrameBitmap(index, 0);
            }
            else
            {
                if (index >= mAnimeInfo.track.count)
                {
                    index = 0;
                }

                bitmap = GetFrameBitmap(index, index);
            }
            preview = MakePreviewImage(bitmap);

            string previewImage = tempPath + Constants.SLASH + Constants.PREVIEW_IMAGE;
            preview.Save(previewImage, ImageFormat.Png);

            string binFile = tempPath + Constants.SLASH + Constants.AVA_BIN_FILE;

            AvaFile file = new AvaFile();
            // AVA files embed the preview image, so it is disposed only after MakeFile has used
            // it.
            bool result = file.MakeFile(saveInfo, binFile, preview);
            bitmap.Dispose();
            preview.Dispose();
            if (!result)
            {
                return false;
            }

            return true;
        }

        
        private bool SaveAsAvaSound(AnimeInfo saveInfo, string tempPath)
        {
            // Copies the stored preview image, saving it as PNG, instead of rendering a frame.
            Bitmap preview = new Bitmap(mAnimeInfo.previewPath);            

            string previewImage = tempPath + Constants.SLASH + Constants.PREVIEW_IMAGE;
            preview.Save(previewImage, ImageFormat.Png);

            string binFile = tempPath + Constants.SLASH + Constants.AVA_BIN_FILE;

            AvaFile file = new AvaFile();
            bool result = file.MakeFile(saveInfo, binFile, preview);
            preview.Dispose();
            if (!result)
            {
                return false;
            }
            return true;
        }
        

        private bool SaveAsWk(AnimeInfo saveInfo, string tempPath)
        {
            string previewImage = tempPath + Constants.SLASH + Constants.PREVIEW_IMAGE;
            // Renders the preview frame at the live position; the WK file itself doesn't take the
            // preview.
            Bitmap bitmap = GetFrameBitmap(mAnimeInfo.motion.previewFrameIndex, 0);
            Bitmap preview = MakePreviewImage(bitmap);
            preview.Save(previewImage, ImageFormat.Png);
            bitmap.Dispose();
            preview.Dispose();

            string binFile = tempPath + Constants.SLASH + Constants.WK_BIN_FILE;
       
            WkFile file = new WkFile();
            bool result = file.MakeFile(saveInfo, binFile);
            if (!result)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A flags enum, so Mp4 | Gif exports both.
        /// </summary>
        [Flags]
        public enum ExportMode
        {
            Mp4 = 0x01,
            Gif = 0x02
        }
        /// <summary>
        /// logo and mark are drawn onto every frame; FilePath is the output folder and is created
        /// if needed.
        /// </summary>
        public struct ExportParameter
        {
            public ExportMode mode;
            public Image logo;
            public Image mark;
            public string FilePath;
        }

        public string ExportAnime(ExportParameter parameter)
        {
            // Renders all frames once into a new GUID-named folder under the system temp path,
            // then writes name.gif and/or name.mp4 into FilePath. Returns an empty string on
            // success, or the exception's message on failure; the frames and the temp folder are
            // removed either way.
            string path = Path.GetTempPath().TrimEnd(Constants.SLASH.ToCharArray()) + Constants.SLASH + Guid.NewGuid().ToString() + Constants.SLASH;
            List<Bitmap> listBmp = null;
            try
            {
                Directory.CreateDirectory(path);
                Directory.CreateDirectory(parameter.FilePath);
                listBmp = FrameAddLogo(parameter.logo, parameter.mark);
                // The frame rate comes from the first frame delay: 50 ms gives 20 fps, and 2000 ms
                // gives max(1, 0) = 1. Without a usable delay, TRACK_WAIT (100) is used as the
                // rate.
                int frameRate = TRACK_WAIT;
                if (mAnimeInfo.delays.Length > 0 && mAnimeInfo.delays[0] > 0)
                {
                    frameRate = Math.Max(1, 1000 / mAnimeInfo.delays[0]);
                }
                if ((parameter.mode & ExportMode.Gif) == ExportMode.Gif)
                {
                    // Old output files are deleted first; File.Delete doesn't throw when the file
                    // is missing.
                    File.Delete(parameter.FilePath + Constants.SLASH + mAnimeInfo.name + ".gif");
                    ExportToGif(path, parameter.FilePath + Constants.SLASH + mAnimeInfo.name + ".gif", listBmp, frameRate);
                }
                if ((parameter.mode & ExportMode.Mp4) == ExportMode.Mp4)
                {
                    File.Delete(parameter.FilePath + Constants.SLASH + mAnimeInfo.name + ".mp4");
                    ExportToMp4(path, parameter.FilePath + Constants.SLASH + mAnimeInfo.name + ".mp4", listBmp, frameRate);
                }
                return string.Empty;
            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally
            {
                if (listBmp != null)
                {
                    foreach (Bitmap bmp in listBmp)
                    {
                        bmp.Dispose();
                    }
                    listBmp.Clear();
                }
                // The recursive delete removes the JPEG frames, the music copy and the
                // intermediate outputs.
                Directory.Delete(path, true);
            }
        }

        private List<Bitmap> FrameAddLogo(Image logo, Image mark)
        {
           Graphics graphics = null;
           SolidBrush solidBrush = new SolidBrush(Color.White);
            List<Bitmap> listBmp = new List<Bitmap>();
            // Builds one export frame per step for max(frame count, track count) steps. Frame and
            // track indices wrap independently, so a longer track repeats frames. With a track
            // count of 0 every step uses index 0, the live position.
            int count = mAnimeInfo.frameCount > mAnimeInfo.track.count ? mAnimeInfo.frameCount : mAnimeInfo.track.count;
            try
            {
                int topHeight = 23;
                int width = AnimeManager.MAX_WIDTH;
                // The canvas is the 300 by 200 frame plus a 23-pixel band above and below, so 300
                // by 246, black with the frame area filled white.
                int height = AnimeManager.MAX_HEIGHT + topHeight * 2;
                int trackindex = 0, frameIndex = 0;
                for (int i = 0; i < count; i++)
                {
                    if (frameIndex >= mAnimeInfo.frameCount)
                    {
                        frameIndex = 0;
                    }
                    if (trackindex >= mAnimeInfo.track.count)
                    {
                        trackindex = 0;
                    }
                    Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                    graphics = Graphics.FromImage(bmp);
                    graphics.Clear(Color.Black);
                    graphics.FillRectangle(solidBrush, new Rectangle(0, topHeight, AnimeManager.MAX_WIDTH, AnimeManager.MAX_HEIGHT));
                    Bitmap frame = GetFrameBitmap(frameIndex, trackindex);
                    graphics.DrawImage(frame,
                                       0,
                                       topHeight,
                                       AnimeManager.MAX_WIDTH,
                                       AnimeManager.MAX_HEIGHT);
                    frame.Dispose();
                    // The logo sits in the lower-right corner of the frame area, and the mark is
                    // centered in the bottom band; for example, a mark 13 high lands at y 246 - 23
                    // + 5 = 228.
                    graphics.DrawImage(logo, width - logo.Width, height - topHeight - logo.Height, logo.Width, logo.Height);
                    graphics.DrawImage(mark, (width - mark.Width) / 2, height - topHeight + (topHeight - mark.Height) / 2, mark.Width, mark.Height);
                    graphics.Save();
                    graphics.Dispose();
                    listBmp.Add(bmp);
                    trackindex++;
                    frameIndex++;
                }
            }
            catch (Exception e)
            {
                // On failure the finished frames are disposed before rethrowing, so the caller
                // gets no list to clean up.
                System.Console.WriteLine(e.Message);
                listBmp.ForEach(bmp => bmp.Dispose());
                throw;
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
                if (solidBrush != null)
                {
                    solidBrush.Dispose();
                }
            }
            return listBmp;
        }

        public void ExportToGif(string tempPath, string savePath, List<Bitmap> listBmp, int frameRate)
        {
            AnimatedGifEncoder encoder = new OctreeAnimatedGifEncoder();
            encoder.Start(tempPath + "image.gif");
            // Each frame lasts 1000 / frameRate ms; for example, 20 fps gives 50. The GIF is
            // encoded in the temp folder and then copied over savePath.
            encoder.SetDelay(1000 / frameRate);
            encoder.SetRepeat(0);
            for (int i = 0; i < listBmp.Count; i++)
            {
                encoder.AddFrame(listBmp[i]);
            }
            encoder.Finish();
            File.Copy(tempPath + "image.gif", savePath, true);
        }

        public void ExportToMp4(string tempPath, string savePath, List<Bitmap> listBmp, int frameRate)
        {
           
            // Builds a video from the exported frames with ffmpeg, looping the images over a
            // computed duration and adding the recorded sound or the selected music when present.
            Process ffmpeg = new Process();
            // Base length in ms; for example, 12 frames at 10 fps give 1200.
            int time = listBmp.Count * 1000 / frameRate;
            int frameTime = time;
            string musicPath = tempPath + "music.mp3";
            // Recorded sound takes precedence over music. The length grows by whole animation
            // cycles until it reaches recoderTime * 100, so the video ends on a cycle boundary;
            // for example, 1200 against 3000 becomes 3600.
            if ("1".Equals(mAnimeInfo.sound.exist))
            {
                File.Copy(mAnimeInfo.sound.path, musicPath);
               
                while (frameTime > 0 && time < mAnimeInfo.sound.recoderTime * 100)
                {
                    time += frameTime;
                }
            }
            else if (MusicFactory.MUSIC_DEFAULT != mAnimeInfo.music.value)
            {
                File.Copy(MusicFactory.GetPath(mAnimeInfo.music.value), musicPath);
            }


            // Short lengths are stretched until they exceed 3000: up to 1000 times 5, up to 2000
            // times 3, otherwise times 2. For example, 500 becomes 2500 and then 5000, and 1200
            // becomes 3600.
            while (time > 0 && time <= 3000)
            {
                if (time <= 1000)
                {
                    time = time * 5;
                }
                else if (time <= 2000)
                {
                    time = time * 3;
                }
                else
                {
                    time = time * 2;
                }
            }

            for (int i = 0; i < listBmp.Count; i++)
            {
                // Frames are saved as image_0.jpg, image_1.jpg and so on, which the image_%d.jpg
                // input pattern reads in order.
                listBmp[i].Save(tempPath + "image_" + i + ".jpg", ImageFormat.Jpeg);
            }
            ffmpeg.StartInfo.FileName = Config.GetConfig().ApplicationPath + "ffmpeg";
            if (File.Exists(musicPath))
            {
                // -t sets the duration. DateTime ticks are 100 ns, so time * 10000 converts
                // milliseconds to ticks, formatted as HH:mm:ss.fff; for example, 3600 ms gives
                // 00:00:03.600.
                ffmpeg.StartInfo.Arguments = "-f image2 -r " + frameRate + " -loop_input -i \"" + tempPath + "image_%d.jpg\" -i \"" + musicPath +
                                             "\" -t " + (new DateTime(time * 10000).ToString("HH:mm:ss.fff")) + " -r " + frameRate +
                                             " -s cif -vcodec mpeg4 -acodec libfaac -ac 1 -ar 8000  -ab 12200 -y \"" + tempPath + "temp.mp4\"";
            }
            else
            {
                ffmpeg.StartInfo.Arguments = "-f image2 -r " + frameRate + "  -loop_input -i \"" + tempPath + "image_%d.jpg\" -t " + (new DateTime(time * 10000).ToString("HH:mm:ss.fff")) + " -r " + frameRate +
                                             " -s cif -vcodec mpeg4 -y \"" + tempPath + "temp.mp4\"";
            }

            ffmpeg.StartInfo.UseShellExecute = false;
            ffmpeg.StartInfo.RedirectStandardInput = true;
            // Standard error is redirected and read asynchronously, so ffmpeg's output doesn't
            // fill the pipe and stall the process while WaitForExit blocks.
            ffmpeg.StartInfo.RedirectStandardError = true;
            ffmpeg.StartInfo.CreateNoWindow = true;
            ffmpeg.Start();
            ffmpeg.BeginErrorReadLine();
            ffmpeg.WaitForExit();
            ffmpeg.Close();
            // ffmpeg writes temp.mp4 in the temp folder, and the result is then copied over
            // savePath.
            File.Copy(tempPath + "temp.mp4", savePath, true);
        }

        /// <summary>
        /// トラックの矩形枠画像を設定する。
        /// </summary>
        public void SetRangeImage(Bitmap image)
        {
            // The image is kept by reference and isn't disposed here; MakeRectMark and
            // MakeTextFrame need it whenever a layer is selected.
            mSelectRange = image;
        }

        /// <summary>
        /// 名前を設定する。
        /// </summary>
        /// <param name="name">name</param>
        public void SetName(string name)
        {
            if (null != mAnimeInfo)
            {
                mAnimeInfo.name = name;
            }
        }

    }
}
