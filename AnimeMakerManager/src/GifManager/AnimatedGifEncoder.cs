using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace GifManager
{
    /// <summary>
    /// アニメーションGIF（GIF89a）を書き出す。Start、SetDelay、SetRepeat、フレームごとにAddFrame、Finish。
    /// 各フレームはQuantizeで作った256色のカラーテーブルを持つ。
    /// </summary>
    public abstract class AnimatedGifEncoder
    {
        private BinaryWriter mWriter;
        private bool mFirstFrame;
        private int mDelay;
        private int mRepeat;

        public void Start(string path)
        {
            mWriter = new BinaryWriter(File.Create(path));
            mWriter.Write(Encoding.ASCII.GetBytes("GIF89a"));
            mFirstFrame = true;
        }

        /// <summary>
        /// 各フレームの表示時間（ms、ファイルには1/100秒で保存）。
        /// </summary>
        public void SetDelay(int ms)
        {
            mDelay = (ms + 5) / 10;
        }

        /// <summary>
        /// 繰り返し回数（0は無限）。
        /// </summary>
        public void SetRepeat(int count)
        {
            mRepeat = count;
        }

        public void AddFrame(Bitmap frame)
        {
            int[] pixels = new int[frame.Width * frame.Height];
            BitmapData data = frame.LockBits(new Rectangle(0, 0, frame.Width, frame.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            frame.UnlockBits(data);
            byte[] indices = new byte[pixels.Length];
            Color[] palette = Quantize(pixels, indices);

            if (mFirstFrame)
            {
                //論理画面記述子（グローバルカラーテーブルなし）、NETSCAPE2.0の繰り返しブロック
                mWriter.Write((short)frame.Width);
                mWriter.Write((short)frame.Height);
                mWriter.Write(new byte[] { 0, 0, 0, 0x21, 0xFF, 11 });
                mWriter.Write(Encoding.ASCII.GetBytes("NETSCAPE2.0"));
                mWriter.Write(new byte[] { 3, 1 });
                mWriter.Write((short)mRepeat);
                mWriter.Write((byte)0);
                mFirstFrame = false;
            }
            //表示時間のグラフィック制御拡張
            mWriter.Write(new byte[] { 0x21, 0xF9, 4, 0 });
            mWriter.Write((short)mDelay);
            mWriter.Write(new byte[] { 0, 0 });
            //イメージ記述子とローカルカラーテーブル（256色）
            mWriter.Write((byte)0x2C);
            mWriter.Write(0); //左端、上端
            mWriter.Write((short)frame.Width);
            mWriter.Write((short)frame.Height);
            mWriter.Write((byte)0x87);
            for (int i = 0; i < 256; i++)
            {
                Color color = i < palette.Length ? palette[i] : Color.Black;
                mWriter.Write(new byte[] { color.R, color.G, color.B });
            }
            WriteLzw(indices);
        }

        public void Finish()
        {
            mWriter.Write((byte)0x3B);
            mWriter.Close();
        }

        /// <summary>
        /// ARGBの画素を256色以下に減色する。indicesに色番号を入れ、カラーテーブルを返す。
        /// </summary>
        protected abstract Color[] Quantize(int[] pixels, byte[] indices);

        /// <summary>
        /// 画像データを書き出す。LZW符号（開始8ビット）を255バイト以下のサブブロックで。
        /// </summary>
        private void WriteLzw(byte[] indices)
        {
            const int CLEAR = 256, END = 257, MAX_CODE = 4096;
            MemoryStream output = new MemoryStream();
            Dictionary<int, int> table = new Dictionary<int, int>();
            int bits = 0, bitCount = 0, codeSize = 9, next = END + 1;
            void Emit(int code)
            {
                bits |= code << bitCount;
                for (bitCount += codeSize; bitCount >= 8; bitCount -= 8, bits >>= 8)
                {
                    output.WriteByte((byte)bits);
                }
            }

            Emit(CLEAR);
            int prefix = indices[0];
            for (int i = 1; i < indices.Length; i++)
            {
                int key = prefix << 8 | indices[i];
                if (table.TryGetValue(key, out int code))
                {
                    prefix = code;
                    continue;
                }
                Emit(prefix);
                if (next < MAX_CODE)
                {
                    table[key] = next++;
                    if (next > 1 << codeSize)
                    {
                        codeSize++;
                    }
                }
                else
                {
                    Emit(CLEAR);
                    table.Clear();
                    codeSize = 9;
                    next = END + 1;
                }
                prefix = indices[i];
            }
            Emit(prefix);
            Emit(END);
            if (bitCount > 0)
            {
                output.WriteByte((byte)bits);
            }

            byte[] bytes = output.ToArray();
            mWriter.Write((byte)8);
            for (int offset = 0; offset < bytes.Length; offset += 255)
            {
                int count = Math.Min(255, bytes.Length - offset);
                mWriter.Write((byte)count);
                mWriter.Write(bytes, offset, count);
            }
            mWriter.Write((byte)0);
        }
    }
}
