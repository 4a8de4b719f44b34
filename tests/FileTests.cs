/*
 * Checks that the motion, adorn, work and ava file readers give back what was written. Each file
 * is built byte by byte or through the writers, and it must still be read while made immutable.
 * The readers must also refuse a wrong header, a missing file or a file cut short. WriteFile lays
 * out the shared header and WriteMotion gzips XML into its config. FullAnime and BareAnime build
 * anime from those files for the round trips, which Parts compares. The group XML parser and the
 * music, effect and text factories, with their shipped resources, are checked last.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Factory;
using FileManager;
using Info;
using Util;
using Xunit;

namespace Tests
{
	public class FileTests
	{
		/// <summary>
		/// Two frames, the first with one face whose corners hold 1 to 8 and the second empty, plus
		/// face rectangle items at rows 3 and 149; row 4 is not listed, so the test expects zeros
		/// there.
		/// </summary>
		const string MOTION_XML = "<info characterid='c1' id='m1' name='walk' previewFrameIndex='1'>"
			+ "<frame><face><leftTopX>1</leftTopX><leftTopY>2</leftTopY><leftBottomX>3</leftBottomX><leftBottomY>4</leftBottomY>"
			+ "<rightTopX>5</rightTopX><rightTopY>6</rightTopY><rightBottomX>7</rightBottomX><rightBottomY>8</rightBottomY></face></frame>"
			+ "<frame/><faceRect><item y='3' x1='10' x2='20'/><item y='149' x1='5' x2='6'/></faceRect></info>";

		/// <summary>
		/// Encodes a blank bitmap of the given size in the given format, so the template or image
		/// parts hold real image bytes.
		/// </summary>
		static byte[] ImageBytes(int width, int height, ImageFormat format)
		{
			MemoryStream ms = new MemoryStream();
			new Bitmap(width, height).Save(ms, format);
			return ms.ToArray();
		}

		/// <summary>A motion or adorn file: header byte, 1-based positions and lengths of config and template, then both.</summary>
		internal static string WriteFile(string path, byte header, byte[] config, byte[] template)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter bw = new BinaryWriter(ms);
			bw.Write(header);
			// BinaryWriter writes each int as four little-endian bytes, so the header is 1 + 4 × 4
			// = 17 bytes and the config starts at byte 18, counting from one.
			bw.Write(18);
			bw.Write(config.Length);
			// The template starts right after the config: with a 3-byte config its 1-based
			// position is 21.
			bw.Write(18 + config.Length);
			bw.Write(template.Length);
			bw.Write(config);
			bw.Write(template);
			File.WriteAllBytes(path, ms.ToArray());
			return path;
		}

		internal static string WriteMotion(string path, byte header, byte[] gif, string xml = MOTION_XML)
		{
			MemoryStream ms = new MemoryStream();
			// leaveOpen is true so that disposing the GZipStream flushes the gzip trailer without
			// closing ms, which is read after the block.
			using(GZipStream gz = new GZipStream(ms, CompressionMode.Compress, true))
			{
				byte[] bytes = Encoding.UTF8.GetBytes(xml);
				gz.Write(bytes, 0, bytes.Length);
			}
			return WriteFile(path, header, ms.ToArray(), gif);
		}

		/// <summary>Runs read while the file is read-only (immutable, which refuses writing to root too).</summary>
		static void ReadOnly(string path, Action read)
		{
			// Waiting for chattr makes the flag take effect before read runs. The finally clears
			// it so later writes to the same path, as in the work and ava loops, still succeed.
			Process.Start("chattr", "+i " + path).WaitForExit();
			try
			{
				read();
			}
			finally
			{
				Process.Start("chattr", "-i " + path).WaitForExit();
			}
		}

		[Fact]
		public void MotionFileReadsTheTemplateAndItsFaceRectangles()
		{
			string dir = Helpers.NewAppFolder();
			byte[] gif = ImageBytes(4, 3, ImageFormat.Gif);
			MotionInfo info = new MotionInfo { path = WriteMotion(dir + "m", MotionFile.header, gif) };
			// Reading under the immutable flag shows ReadFile succeeds without write access to the
			// file.
			ReadOnly(info.path, () => Assert.True(new MotionFile().ReadFile(info)));
			Assert.Equal(new[] { "m1", "walk", "c1" }, new[] { info.id, info.name, info.characterId });
			Assert.Equal(1, info.previewFrameIndex);
			Assert.Equal(2, info.frames.Count);
			MotionInfo.FaceRect r = (MotionInfo.FaceRect)((MotionInfo.Frame)info.frames[0]).faces[0];
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8 },
				new[] { r.leftTopX, r.leftTopY, r.leftBottomX, r.leftBottomY, r.rightTopX, r.rightTopY, r.rightBottomX, r.rightBottomY });
			Assert.Empty(((MotionInfo.Frame)info.frames[1]).faces);
			// faceRect is indexed by row y, then 0 for x1 and 1 for x2. Row 4 was not listed, so
			// both its values stay 0.
			Assert.Equal(new[] { 10, 20, 5, 6, 0, 0 },
				new[] { info.faceRect[3, 0], info.faceRect[3, 1], info.faceRect[149, 0], info.faceRect[149, 1], info.faceRect[4, 0], info.faceRect[4, 1] });
			// The template part comes back byte for byte as buffer.
			Assert.Equal(gif, info.buffer);

			// The motion reader refuses a file with the adorn header byte, and it refuses a path
			// with no file behind it.
			Assert.False(new MotionFile().ReadFile(new MotionInfo { path = WriteMotion(dir + "a", AdornFile.header, gif) }));
			Assert.False(new MotionFile().ReadFile(new MotionInfo { path = dir + "none" }));

			// a config of more than 50000 bytes is read whole
			MotionInfo large = new MotionInfo { path = WriteMotion(dir + "large", MotionFile.header, gif, MOTION_XML.Replace("<frame/>", string.Concat(Enumerable.Repeat("<frame/>", 10000)))) };
			Assert.True(new MotionFile().ReadFile(large));
			// One full frame plus the 10000 empty frames that replace the single <frame/> gives
			// 10001.
			Assert.Equal(10001, large.frames.Count);
			// a file cut short in its template
			byte[] whole = File.ReadAllBytes(info.path);
			// Dropping the last byte leaves the template one byte shorter than its stored length.
			File.WriteAllBytes(dir + "cut", whole.Take(whole.Length - 1).ToArray());
			Assert.False(new MotionFile().ReadFile(new MotionInfo { path = dir + "cut" }));
		}

		[Fact]
		public void AdornFileReadsTheImageAndRebuildsTheFile()
		{
			string path = WriteFile(Helpers.NewAppFolder() + "a", AdornFile.header, new byte[] { 7, 8, 9 }, ImageBytes(5, 4, ImageFormat.Png));
			AdornInfo info = new AdornInfo { path = path };
			ReadOnly(path, () => Assert.True(new AdornFile().ReadFile(info)));
			Assert.Equal(new Size(5, 4), info.image.Size);
			// For an adorn the buffer is the whole file, header and config included, not only the
			// image.
			Assert.Equal(File.ReadAllBytes(path), info.buffer);
			// a file cut short
			File.WriteAllBytes(path + "cut", info.buffer.Take(30).ToArray());
			Assert.False(new AdornFile().ReadFile(new AdornInfo { path = path + "cut" }));
		}

		/// <summary>An anime with every part set, its motion and adorn read from their files.</summary>
		static AnimeInfo FullAnime(string dir)
		{
			// Starts from BareAnime so the motion already has its id, path and buffer. Every other
			// part then gets distinct values, so a swapped or dropped field shows up in Parts.
			AnimeInfo info = BareAnime(dir);
			info.motion.scale = 0.5f;
			info.motion.translateX = 3.5f;
			info.motion.translateY = 4;
			info.face = new FaceInfo { id = "f1", path = dir + "f.png", image = new Bitmap(6, 7), lum = 3, sat = 1, angle = 30, scale = 1.5f, translateX = 2.5f, translateY = -1 };
			info.music = new MusicInfo { value = 2, volume = 40 };
			// The sound is compared by the bytes of the file at its path, so a real file is
			// written.
			File.WriteAllBytes(dir + "rec", new byte[] { 1, 2, 3 });
			info.sound = new SoundInfo { exist = "1", path = dir + "rec", volume = 50, recoderTime = 12 };
			info.bgImage = new BgImageInfo { exist = "1", image = new Bitmap(9, 8), scale = 0.8f, translateX = 5, translateY = 6 };
			info.adorn = new AdornInfo { id = "a1", scale = 2, translateX = 1, translateY = 2 };
			info.adorn.path = WriteFile(dir + "a", AdornFile.header, new byte[] { 7 }, ImageBytes(5, 4, ImageFormat.Png));
			// Reading the adorn file fills its buffer and image, which Parts compares.
			Assert.True(new AdornFile().ReadFile(info.adorn));
			// GetText(2) gives the bubble with id "2", as the factory test checks; its other
			// fields are overwritten below.
			info.text = TextFactory.GetText(2);
			info.text.text = "hi";
			info.text.font = "Sans";
			info.text.textColor = "#FF0000";
			info.text.textSize = 12.5f;
			info.text.scale = 1.2f;
			info.text.angle = 10;
			info.text.translateX = 7;
			info.text.translateY = 8;
			info.effect.value = 3;
			// count matches the two rows of the 2 × 2 points array.
			info.track = new TrackInfo { count = 2, points = new float[,] { { 1, 2 }, { 3.5f, 4 } } };
			return info;
		}

		/// <summary>A new anime with only its motion (read from its file).</summary>
		static AnimeInfo BareAnime(string dir)
		{
			// Makes sure the temp folder of the current Config exists before any file is made or
			// read.
			Directory.CreateDirectory(Config.GetConfig().TempPath);
			AnimeInfo info = new AnimeInfo { name = "anime", animeKey = "k1" };
			info.motion.id = "m1";
			info.motion.path = WriteMotion(dir + "m", MotionFile.header, ImageBytes(4, 3, ImageFormat.Gif));
			Assert.True(new MotionFile().ReadFile(info.motion));
			return info;
		}

		/// <summary>What both files give back alike.</summary>
		static object[] Parts(AnimeInfo a)
		{
			// Leaves out type, the motion and adorn paths and ids, and the face image, which the
			// two formats give back differently and each test checks on its own. The sound file
			// and track points are compared only when exist is "1" or count is nonzero.
			return new object[] { a.name, a.animeKey, a.motion.id, a.motion.buffer, a.motion.scale, a.motion.translateX, a.motion.translateY,
				a.face.lum, a.face.sat, a.face.angle, a.face.scale, a.face.translateX, a.face.translateY, a.music.value, a.music.volume,
				a.sound.exist, a.sound.volume, a.sound.recoderTime, a.sound.exist == "1" ? File.ReadAllBytes(a.sound.path) : null,
				a.bgImage.exist, a.bgImage.scale, a.bgImage.translateX, a.bgImage.translateY, a.bgImage.image?.Size,
				a.adorn.scale, a.adorn.translateX, a.adorn.translateY, a.adorn.image?.Size, a.adorn.buffer,
				a.text.id, a.text.text, a.text.font, a.text.textColor, a.text.textSize, a.text.scale, a.text.angle, a.text.translateX, a.text.translateY,
				a.effect.value, a.track.count, a.track.count == 0 ? null : a.track.points };
		}

		[Fact]
		public void WorkFileGivesBackEveryPartWithMotionAndAdornByPath()
		{
			string dir = Helpers.NewAppFolder();
			foreach(AnimeInfo info in new[] { FullAnime(dir), BareAnime(dir) })
			{
				// Writing to the same path on the second pass needs ReadOnly to have cleared the
				// immutable flag.
				Assert.True(new WkFile().MakeFile(info, dir + "anime.wk"));
				AnimeInfo read = new AnimeInfo { type = 1, path = dir + "anime.wk" };
				ReadOnly(read.path, () => Assert.True(new WkFile().ReadFile(read)));
				Assert.Equal(Parts(info), Parts(read));
				// A wk file keeps motion and adorn by id and path, so these come back as written.
				// type reads back as 0 although it was 1 before reading, and null face and adorn
				// paths come back as empty strings.
				Assert.Equal(new object[] { 0, info.motion.path, info.face.id, info.face.path ?? "", info.adorn.id, info.adorn.path ?? "" },
					new object[] { read.type, read.motion.path, read.face.id, read.face.path, read.adorn.id, read.adorn.path });
			}
		}

		[Fact]
		public void AvaFileGivesBackEveryPartWithMotionFaceBackgroundSoundAndAdornEmbedded()
		{
			string dir = Helpers.NewAppFolder();
			foreach(AnimeInfo info in new[] { FullAnime(dir), BareAnime(dir) })
			{
				Assert.True(new AvaFile().MakeFile(info, dir + "anime.ava", new Bitmap(3, 2)));
				// Deleting the motion and adorn files before reading shows the ava holds their
				// data itself.
				File.Delete(info.motion.path);
				File.Delete(dir + "a");
				AnimeInfo read = new AnimeInfo { path = dir + "anime.ava" };
				ReadOnly(read.path, () => Assert.True(new AvaFile().ReadFile(read)));
				Assert.Equal(Parts(info), Parts(read));
				// type comes back as 1, the embedded face image keeps its size, and the adorn id
				// is empty after reading exactly when it was empty before.
				Assert.Equal(new object[] { 1, info.face.image?.Size, "".Equals(info.adorn.id) },
					new object[] { read.type, read.face.image?.Size, "".Equals(read.adorn.id) });
			}
			// a file cut short, ten bytes into its face
			Assert.True(new AvaFile().MakeFile(FullAnime(dir), dir + "anime.ava", new Bitmap(3, 2)));
			byte[] whole = File.ReadAllBytes(dir + "anime.ava");
			// BitConverter reads the four bytes at offset 17 as BinaryWriter wrote them, giving
			// the position the cut is measured from.
			File.WriteAllBytes(dir + "cut", whole.Take(BitConverter.ToInt32(whole, 17) + 10).ToArray());
			Assert.False(new AvaFile().ReadFile(new AnimeInfo { path = dir + "cut" }));
		}

		[Fact]
		public void GroupXmlGivesTheGroupAndItsMotionsOrAdorns()
		{
			string dir = Helpers.NewAppFolder();
			foreach(string kind in new[] { "motion", "adorn" })
			{
				// The count attribute says 2, but the second item has empty id, name and deadline.
				File.WriteAllText(dir + kind, "<info id='g1' name='Group'><image>g.png</image><sortorder>3</sortorder><" + kind + " count='2'>"
					+ "<item id='i1' name='One' image='1.png' sortorder='1' deadline='2030-01-01' price='10'/>"
					+ "<item id='' name='' image='' sortorder='2' deadline='' price='0'/></" + kind + "></info>");
				GroupInfo group = XMLParser.LoadGroupInfo(dir + kind, 0);
				// itemCount is 2 from the count attribute, though Single below shows only one item
				// is kept.
				Assert.Equal(new object[] { "g1", "Group", "g.png", 3, 2 }, new object[] { group.id, group.name, group.previewImgName, group.sortOrder, group.itemCount });
				ItemInfo item = Assert.Single(group.items);
				Assert.Equal(new object[] { "i1", "One", "1.png", 1, "2030-01-01", 10 }, new object[] { item.id, item.name, item.previewImgName, item.sortOrder, item.deadLine, item.price });
			}
		}

		/// <summary>
		/// Draws one pixel of a known colour through the effect's colour matrix and returns what
		/// lands in the destination.
		/// </summary>
		static Color Effect(int value, Color color)
		{
			Bitmap src = new Bitmap(1, 1);
			src.SetPixel(0, 0, color);
			Bitmap dst = new Bitmap(1, 1);
			ImageAttributes attr = new ImageAttributes();
			attr.SetColorMatrix(new ColorMatrix(EffectFactory.GetMatrix(value)));
			using(Graphics g = Graphics.FromImage(dst))
			{
				// The source and destination rectangles are both 1 × 1, so no scaling blends the
				// pixel.
				g.DrawImage(src, new Rectangle(0, 0, 1, 1), 0, 0, 1, 1, GraphicsUnit.Pixel, attr);
			}
			return dst.GetPixel(0, 0);
		}

		[Fact]
		public void FactoriesKnowTheShippedMusicEffectsAndBubbles()
		{
			// The music files and bubble images are looked up under the test binary's folder.
			Config.CreateConfig(AppDomain.CurrentDomain.BaseDirectory);
			Assert.Equal(new[] { true, true, false, false },
				new[] { MusicFactory.IsExistValue(MusicFactory.MUSIC_DEFAULT), MusicFactory.IsExistValue(2), MusicFactory.IsExistValue(3), MusicFactory.IsExistValue(-1) });
			Assert.True(File.Exists(MusicFactory.GetPath(1)) && File.Exists(MusicFactory.GetPath(2)));

			Color c = Color.FromArgb(255, 200, 100, 50);
			Assert.Equal(new[] { true, true, false, false },
				new[] { EffectFactory.IsExistValue(0), EffectFactory.IsExistValue(3), EffectFactory.IsExistValue(4), EffectFactory.IsExistValue(-1) });
			Assert.Equal(c, Effect(0, c));
			// Value 4 is not a known effect, yet like 0 it leaves the colour unchanged.
			Assert.Equal(c, Effect(4, c));
			Color gray = Effect(1, c);
			// Effect 1 gives a gray: equal channels strictly between the lowest and highest input
			// channel.
			Assert.True(gray.R == gray.G && gray.G == gray.B && gray.R > 50 && gray.R < 200);
			// Effect 3 inverts each channel and keeps alpha: 255 − 200, 255 − 100 and 255 − 50
			// give 55, 155 and 205.
			Assert.Equal(Color.FromArgb(255, 55, 155, 205), Effect(3, c));

			for(int i = 1; i <= 2; i++)
			{
				TextInfo text = TextFactory.GetText(i);
				Bitmap bubble = new Bitmap(text.path);
				Assert.Equal(i.ToString(), text.id);
				// The text area, from point with realWidth and realHeight, must fit inside the
				// bubble image.
				Assert.True(text.point.X + text.realWidth <= bubble.Width && text.point.Y + text.realHeight <= bubble.Height);
			}
		}
	}
}
