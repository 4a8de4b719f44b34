/*
 * Drives the animation engine, AnimeManager, end to end through the program's own start-up on a
 * fresh program folder. A GIF motion template is built on the fly, its magenta hole made
 * transparent, packed with its face XML as a motion file and loaded; checks then read pixels from
 * the PictureBox the program draws into. The tests cover fitting and centring, drawing of face,
 * background, adorn, effect and text, playback with audio, track recording, saving and reopening
 * .wk and .ava works with their catalogue rows, and GIF and MP4 export through the ffmpeg
 * executable copied next to the program.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FileManager;
using DataManager;
using GifManager;
using Info;
using Services.Manager;
using Util;
using Xunit;

namespace Tests
{
	public class EngineTests
	{
		/// <summary>The template's face: a hole in every frame, and the face rectangle over it.</summary>
		static readonly Rectangle HOLE = new Rectangle(100, 50, 100, 100);

		/// <summary>A motion template of 400x200, a frame a colour (100 ms each), previewing frame 1.</summary>
		internal static MotionInfo Template(string dir, params Color[] colors)
		{
			AnimatedGifEncoder encoder = new OctreeAnimatedGifEncoder();
			encoder.Start(dir + "t.gif");
			// Each frame lasts 100 ms, the delay read back by the first engine check.
			encoder.SetDelay(100);
			encoder.SetRepeat(0);
			foreach(Color color in colors)
			{
				Bitmap frame = new Bitmap(400, 200);
				using(Graphics g = Graphics.FromImage(frame))
				{
					g.Clear(color);
					// The hole is painted magenta so that colour can be made transparent in the
					// encoded file.
					g.FillRectangle(Brushes.Magenta, HOLE);
				}
				encoder.AddFrame(frame);
			}
			encoder.Finish();
			byte[] gif = File.ReadAllBytes(dir + "t.gif");
			// Magenta becomes the transparent colour of each frame: flag and index in its graphic control extension.
			for(int i = 32; gif[i] == 0x21; )
			{
				// Each frame is taken to start with a graphic control extension at i, with its
				// 256-entry colour table 18 bytes on, past that extension and the image
				// descriptor. The loop stops at the first block that is not an extension (0x21).
				int table = i + 18;
				// Byte 3 of the extension is its packed field; 1 sets only the transparency flag.
				gif[i + 3] = 1;
				// Byte 6 is the transparent index: the first table entry whose RGB is 255, 0, 255.
				gif[i + 6] = (byte)Enumerable.Range(0, 256).First(k => gif[table + k * 3] == 255 && gif[table + k * 3 + 1] == 0 && gif[table + k * 3 + 2] == 255);
				// After the 768-byte table come the LZW code-size byte and then data sub-blocks,
				// each led by its length; the walk stops at the zero-length terminator.
				for(i = table + 768 + 1; gif[i] != 0; i += gif[i] + 1)
				{
				}
				// Steps past the terminator to the next frame's first block.
				i++;
			}
			// The face corners, 100,50 to 200,150, match HOLE.
			string face = "<face><leftTopX>100</leftTopX><leftTopY>50</leftTopY><leftBottomX>100</leftBottomX><leftBottomY>150</leftBottomY>"
				+ "<rightTopX>200</rightTopX><rightTopY>50</rightTopY><rightBottomX>200</rightBottomX><rightBottomY>150</rightBottomY></face>";
			// One frame element per colour, each with the same face; previewFrameIndex 1 is the
			// second frame, blue here. faceRect lists rows y 0 to 149, each spanning x 0 to 150.
			string xml = "<info characterid='c1' id='m1' name='walk' previewFrameIndex='1'>"
				+ string.Concat(colors.Select(c => "<frame>" + face + "</frame>"))
				+ "<faceRect>" + string.Concat(Enumerable.Range(0, 150).Select(y => "<item y='" + y + "' x1='0' x2='150'/>")) + "</faceRect></info>";
			// The GIF and the XML are packed behind the motion header, and only the resulting path
			// travels on the MotionInfo.
			return new MotionInfo { path = FileTests.WriteMotion(dir + "motion", MotionFile.header, gif, xml) };
		}

		/// <summary>The engine as the program starts it on a new program folder (300x200 PictureBox, catalogue),
		/// with a new animation of a red and a blue frame.</summary>
		internal static AnimeManager NewAnime(out PictureBox picture)
		{
			string dir = Helpers.NewAppFolder();
			// the program's folder holds its Resource folder and ffmpeg, as the build places them
			string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
			// Each Resource file and ffmpeg is copied to the same relative path under the new
			// folder, with its directory created first.
			foreach(string file in Directory.GetFiles(bin + "Resource", "*", SearchOption.AllDirectories).Concat(new[] { bin + "ffmpeg" }))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(dir + file.Substring(bin.Length)));
				File.Copy(file, dir + file.Substring(bin.Length));
			}
			// Start returns the main form, whose first control is the PictureBox the engine draws
			// into.
			picture = (PictureBox)AnimeMaker.Program.Start(dir, new string[0]).Controls[0];
			AnimeManager manager = AnimeManager.GetInstance();
			// An animation must exist before a motion is set on it.
			manager.NewAnime();
			Assert.True(manager.SetMotion(Template(dir, Color.Red, Color.Blue)));
			return manager;
		}

		internal static string SaveImage(string path, int width, int height, Color color)
		{
			Bitmap bitmap = new Bitmap(width, height);
			Graphics.FromImage(bitmap).Clear(color);
			bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
			return path;
		}

		/// <summary>Runs the window's messages until the condition holds or the time is up.</summary>
		internal static bool Until(Func<bool> condition, int ms = 3000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			// Application.DoEvents lets this thread's paint and timer messages run while waiting,
			// so Until(() => false, ms) serves as a wait that keeps the window alive.
			while(!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			// Checked once more after the loop, so the result is the state at the moment it
			// returns.
			return condition();
		}

		static int[] Players()
		{
			// Ids of the ffplay processes running now; comparing them before and after reveals a
			// newly started player.
			return Process.GetProcessesByName("ffplay").Select(p => p.Id).ToArray();
		}

		static Color Pixel(PictureBox picture, int x, int y)
		{
			// Coordinates are those of the picture's 300x200 image.
			return ((Bitmap)picture.Image).GetPixel(x, y);
		}

		[Fact]
		public void NewAnimeFromATemplateIsCentredAndShowsItsPreviewFrame()
		{
			PictureBox picture;
			AnimeManager manager = NewAnime(out picture);
			AnimeInfo anime = manager.GetAnime();
			// Two frames at 100 ms each; the movie size is the template's own 400x200.
			Assert.Equal(new object[] { 2, 400, 200, 100, 100 }, new object[] { anime.frameCount, manager.GetMovieWidth(), manager.GetMovieHeight(), anime.delays[0], anime.delays[1] });
			// Fitted to the 300-wide picture: 300 / 400 = 0.75, which makes the motion 300x150,
			// centred with (200 - 150) / 2 = 25 above it.
			Assert.Equal(new object[] { 0.75f, 0f, 25f }, new object[] { anime.motion.scale, anime.motion.translateX, anime.motion.translateY });

			manager.ShowFirstBitmap();
			Assert.Equal(new Size(300, 200), picture.Image.Size);
			// Point (10, 100) lies on the frame colour, blue for preview frame 1.
			Assert.Equal(Color.Blue.ToArgb(), Pixel(picture, 10, 100).ToArgb());
			// (112, 100) is inside the hole, which scales to x 75 to 150 and y 62.5 to 137.5, and
			// stays transparent without a face.
			Assert.Equal(0, Pixel(picture, 112, 100).A);
			// (150, 10) is above the motion, which starts at y 25.
			Assert.Equal(0, Pixel(picture, 150, 10).A);
		}

		[Fact]
		public void PartsAreDrawnIntoTheFrameAndMoveInsideIt()
		{
			PictureBox picture;
			AnimeManager manager = NewAnime(out picture);
			AnimeInfo anime = manager.GetAnime();
			string dir = Config.GetConfig().ApplicationPath;
			manager.SetFace(new Info.FaceInfo { id = "f1", path = SaveImage(dir + "face.png", 50, 50, Color.Lime) });
			manager.SetBgImage(new Bitmap(SaveImage(dir + "bg.png", 300, 200, Color.Yellow)));
			byte[] png = File.ReadAllBytes(SaveImage(dir + "adorn.png", 20, 20, Color.Cyan));
			Assert.True(manager.SetAdorn(new Info.AdornInfo { id = "a1", path = FileTests.WriteFile(dir + "adorn", AdornFile.header, new byte[] { 1 }, png) }));
			manager.ShowFirstBitmap();
			// The face fills the hole, the background shows above the motion, the adorn covers the
			// centre and the frame is blue at the side.
			Assert.Equal(new[] { Color.Lime, Color.Yellow, Color.Cyan, Color.Blue }.Select(c => c.ToArgb()),
				new[] { Pixel(picture, 112, 100), Pixel(picture, 150, 10), Pixel(picture, 150, 100), Pixel(picture, 10, 100) }.Select(c => c.ToArgb()));

			// With face lum 4 and effect 1, both face and frame come out grey: the lime face
			// bright, the blue frame dark.
			anime.face.lum = 4;
			manager.SetEffect(1);
			manager.ShowFirstBitmap();
			Color face = Pixel(picture, 112, 100);
			Color frame = Pixel(picture, 10, 100);
			Assert.True(face.R == face.G && face.G == face.B && face.R > 150, face.ToString());
			Assert.True(frame.R == frame.G && frame.G == frame.B && frame.R < 100, frame.ToString());

			// A sentence long enough to wrap in bubble 1.
			TextInfo text = Factory.TextFactory.GetText(1);
			text.text = "Hello bubble, hello world";
			text.font = "Sans";
			text.textColor = "#000000";
			manager.SetText(text);
			Bitmap bubble = manager.GetText().image;
			Rectangle written = Rectangle.Empty;
			// Finds the bounding box of the dark pixels in the bubble image, the written text.
			for(int y = 0; y < bubble.Height; y++)
			{
				for(int x = 0; x < bubble.Width; x++)
				{
					if(bubble.GetPixel(x, y).R < 128)
					{
						written = written.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(written, new Rectangle(x, y, 1, 1));
					}
				}
			}
			// The text stays inside the area of realWidth by realHeight at text.point.
			Assert.True(new Rectangle(text.point, new Size(text.realWidth, text.realHeight)).Contains(written), written.ToString());
			Assert.True(written.Height > manager.GetText().textSize * 1.5, "wrapped over more than one line");

			// Moves are clamped to the picture. The 20-pixel adorn goes right only to 300 - 20 =
			// 280 and no higher than 0; the motion goes no further left than 0 and no lower than
			// 200 - 150 = 50.
			manager.SetTouchKubun(AnimeManager.T_ADORN);
			manager.SetAnimeTranslate(1000, -1000);
			manager.SetTouchKubun(AnimeManager.T_ANIME);
			manager.SetAnimeTranslate(-5, 1000);
			Assert.Equal(new[] { 280f, 0f, 0f, 50f }, new[] { anime.adorn.translateX, anime.adorn.translateY, anime.motion.translateX, anime.motion.translateY });

			// Reset clears face, background, adorn and effect but keeps the two frames, and moves
			// the motion back to 0, 25.
			manager.ResetAnimeInfo();
			manager.ShowFirstBitmap();
			Assert.Equal(new object[] { "", null, "", 0, 2 }, new object[] { anime.face.id, anime.bgImage.image, anime.adorn.id, anime.effect.value, anime.frameCount });
			Assert.Equal(new object[] { 0f, 25f }, new object[] { anime.motion.translateX, anime.motion.translateY });
			Assert.Equal(Color.Blue.ToArgb(), Pixel(picture, 10, 100).ToArgb());
		}

		[Fact]
		public void PlayAdvancesTheFramesWithTheirAudioUntilStopped()
		{
			PictureBox picture;
			AnimeManager manager = NewAnime(out picture);
			Form form = picture.FindForm();
			// The form is shown before playing, and Until pumps its messages.
			form.Show();
			manager.SetMusic(new MusicInfo { value = 1, volume = 50 });
			manager.SetSound(new SoundInfo { exist = "1", path = Factory.MusicFactory.GetPath(2), volume = 50 });

			manager.Play(true);
			Assert.Equal(AnimeManager.STATE_PLAY, manager.GetState());
			// Playing starts both audio channels, music and sound.
			Assert.False(AudioManager.IsStoped("music") || AudioManager.IsStoped("sound"));
			// Frames advance from red frame 0 to blue frame 1.
			Assert.True(Until(() => picture.Image != null && Pixel(picture, 10, 100).ToArgb() == Color.Red.ToArgb()));
			Assert.True(Until(() => Pixel(picture, 10, 100).ToArgb() == Color.Blue.ToArgb()));
			// the recorded sound (one second) starts again with the loop after it has ended
			int[] playing = Players();
			Assert.True(Until(() => Players().Except(playing).Any(), 4000));

			manager.Pause();
			Assert.Equal(AnimeManager.STATE_PAUSE, manager.GetState());
			// Stop returns to the initial state and stops both channels.
			manager.Stop();
			Assert.Equal(AnimeManager.STATE_INITIAL, manager.GetState());
			Assert.True(AudioManager.IsStoped("music") && AudioManager.IsStoped("sound"));

			// With both flags false, playback reaches the initial state by itself, with the music
			// stopped.
			manager.Play(false, false);
			Assert.True(Until(() => manager.GetState() == AnimeManager.STATE_INITIAL));
			Assert.True(AudioManager.IsStoped("music"));

			// stopped and played again while a frame of a second shows: the old playback draws no more
			manager.GetAnime().delays = new[] { 1000, 1000 };
			manager.Play(true, false);
			// Waits 300 ms so the first playback is partway into its one-second frame when
			// stopped.
			Until(() => false, 300);
			manager.Stop();
			Image old = picture.Image;
			manager.Play(true, false);
			// The new playback draws its first frame.
			Assert.True(Until(() => picture.Image != old));
			Image shown = picture.Image;
			// For 700 ms, under the one-second delay, no further image may appear; a draw from the
			// stopped playback would replace it.
			Assert.False(Until(() => picture.Image != shown, 700));
			manager.Stop();
			form.Close();
		}

		[Fact]
		public void TrackRecordsTheMovesAndPlaybackFollowsThem()
		{
			PictureBox picture;
			AnimeManager manager = NewAnime(out picture);
			AnimeInfo anime = manager.GetAnime();
			Form form = picture.FindForm();
			form.Show();

			manager.PrepareTrack();
			manager.StartTrack();
			// Five moves of 10 pixels down, 100 ms apart, are made between StartTrack and
			// EndTrack.
			for(int i = 0; i < 5; i++)
			{
				Until(() => false, 100);
				manager.SetAnimeTranslate(0, 10);
			}
			manager.EndTrack();
			// Ending the track puts the motion back at 0, 25 and returns to the initial state.
			Assert.Equal(new object[] { AnimeManager.STATE_INITIAL, 0f, 25f }, new object[] { manager.GetState(), anime.motion.translateX, anime.motion.translateY });
			Assert.True(anime.track.count > 3, anime.track.count.ToString());
			// Points hold x, y pairs. The first is the start at 25; the last is held at 50, since
			// 25 + 5 × 10 = 75 is past the lowest position.
			Assert.Equal(new[] { 25f, 50f }, new[] { anime.track.points[0, 1], anime.track.points[anime.track.count - 1, 1] });

			// the motion's top is at 25 without the track, below 30 on its later points
			manager.Play(true, false);
			// Pixel (10, 30) turns transparent once playback follows the track to a top below 30.
			Assert.True(Until(() => picture.Image != null && Pixel(picture, 10, 30).A == 0));
			manager.Stop();

			manager.PrepareTrack();
			manager.StartTrack();
			// Cancelling mid-recording returns to the initial state; DeleteTrack then empties the
			// points.
			manager.CancelTrack();
			Assert.Equal(AnimeManager.STATE_INITIAL, manager.GetState());
			manager.DeleteTrack();
			Assert.Equal(0, anime.track.count);
			form.Close();
		}

		[Fact]
		public void TheProgramOpensATemplateAndPlaysIt()
		{
			string dir = Helpers.NewAppFolder();
			// A template path among the arguments is opened and played at start.
			AnimeMaker.MainForm form = AnimeMaker.Program.Start(dir, new[] { Template(dir, Color.Red, Color.Blue).path });
			// Start creates the catalogue file.
			Assert.True(File.Exists(Config.GetConfig().DBPath));
			form.Show();
			PictureBox picture = (PictureBox)form.Controls[0];
			Assert.True(Until(() => picture.Image != null && Pixel(picture, 10, 100).ToArgb() == Color.Red.ToArgb()));
			Assert.Equal(AnimeManager.STATE_PLAY, AnimeManager.GetInstance().GetState());
			form.Close();
			// Closing the form stops playback.
			Assert.Equal(AnimeManager.STATE_INITIAL, AnimeManager.GetInstance().GetState());
		}

		/// <summary>A new animation with a face, a recorded sound and an effect, saved as a .wk and an .ava.</summary>
		static AnimeManager SaveAnime(out string dir)
		{
			PictureBox picture;
			AnimeManager manager = NewAnime(out picture);
			dir = Config.GetConfig().ApplicationPath;
			manager.SetFace(new Info.FaceInfo { id = "f1", path = SaveImage(dir + "face.png", 50, 50, Color.Lime) });
			// A recorded sound with recoderTime 10.
			manager.SetSound(new SoundInfo { exist = "1", path = Factory.MusicFactory.GetPath(2), volume = 50, recoderTime = 10 });
			manager.SetEffect(2);
			// a full-length track: 200 points (20 s)
			TrackInfo track = new TrackInfo { count = 200, points = new float[200, 2] };
			for(int i = 0; i < 200; i++)
			{
				// Every point is 29.85, 19.9; opening reads point 199's y back as 19.9.
				track.points[i, 0] = 29.85f;
				track.points[i, 1] = 19.9f;
			}
			manager.GetAnime().track = track;
			// Types 0 and 1 write a .wk and an .ava, both named "mine".
			Assert.True(manager.Save(new ArrayList { 0, 1 }, "mine"));
			return manager;
		}

		[Fact]
		public void SaveWritesAWorkAndAFinishedFileWithTheirCatalogueRows()
		{
			string dir;
			AnimeManager manager = SaveAnime(out dir);

			DBCommon db = new DBCommon();
			db.Open();
			// The rows are stored under the common user.
			List<DataManager.Bean.LocalAnimeInfo> rows = new LocalAnimeTableAdapter(db).getLocalAnimeList(Constants.COMMON_USER);
			db.Close();
			// Sorted by type so the .wk row comes first.
			rows.Sort((a, b) => a.type - b.type);
			string store = Config.GetConfig().GetAnimePath(Constants.COMMON_USER);
			// Each saved file gets a folder numbered from 0 under the user's anime path, holding
			// the file and preview.png.
			Assert.Equal(new[] { "0", "1" }, rows.Select(r => r.animeId));
			Assert.Equal(new[] { store + "0/anime.wk", store + "1/anime.ava" }, rows.Select(r => r.binPath));
			Assert.Equal(new[] { store + "0/preview.png", store + "1/preview.png" }, rows.Select(r => r.previewPath));
			foreach(DataManager.Bean.LocalAnimeInfo row in rows)
			{
				// animeKey is 17 characters of hex digits or colons followed by 17 decimal digits.
				Assert.Matches("^[0-9A-F:]{17}[0-9]{17}$", row.animeKey);
				Assert.Equal("mine", row.name);
				Assert.True(File.Exists(row.binPath));
				// The preview has the picture's 300x200, not the template's 400x200.
				Assert.Equal(new Size(300, 200), new Bitmap(row.previewPath).Size);
			}
			// a preview frame at the end of a shorter track
			manager.GetAnime().track = new TrackInfo { count = 1, points = new float[1, 2] };
			// Saves only the .ava, with a one-point track.
			Assert.True(manager.Save(new ArrayList { 1 }, "short"));
		}

		[Fact]
		public void OpenGivesBackTheSavedPartsOrSaysWhatIsWrong()
		{
			string dir;
			AnimeManager manager = SaveAnime(out dir);
			string store = Config.GetConfig().GetAnimePath(Constants.COMMON_USER);

			foreach(int type in new[] { 0, 1 })
			{
				// Built from the saved folders 0 and 1.
				AnimeInfo info = new AnimeInfo { type = type, path = store + type + (type == 0 ? "/anime.wk" : "/anime.ava"), previewPath = store + type + "/preview.png" };
				Assert.Equal(AnimeManager.RTN_OK, manager.SetAnime(info));
				AnimeInfo open = manager.GetAnime();
				// The .wk gives back face id f1 and the .ava gives 1; the name, sound, effect, two
				// frames, 0.75 scale and 200-point track come back from both.
				Assert.Equal(new object[] { "mine", type == 0 ? "f1" : "1", "1", 2, 2, 0.75f, 200, 19.9f }, new object[] { open.name, open.face.id, open.sound.exist, open.effect.value, open.frameCount, open.motion.scale, open.track.count, open.track.points[199, 1] });
				Assert.NotNull(open.face.image);
			}

			// saved again from the opened .ava, the preview is the one it was opened with
			manager.GetAnime().previewPath = SaveImage(dir + "preview.png", 300, 200, Color.Yellow);
			Assert.True(manager.Save(new ArrayList { 1 }, "again"));
			// The third save goes to folder 2, and its preview is the yellow image set on the
			// opened animation.
			Assert.Equal(Color.Yellow.ToArgb(), new Bitmap(store + "2/preview.png").GetPixel(150, 100).ToArgb());

			AnimeInfo work = new AnimeInfo { type = 0, path = store + "0/anime.wk" };
			Assert.Equal(AnimeManager.RTN_OK, manager.SetAnime(work));
			work.music.value = 99;
			Assert.True(new WkFile().MakeFile(work, dir + "music.wk"));
			work.music.value = 1;
			work.effect.value = 99;
			Assert.True(new WkFile().MakeFile(work, dir + "effect.wk"));
			// Files written with music 99 or effect 99 open as version errors.
			Assert.Equal(AnimeManager.RTN_VERSION_ERROR, manager.SetAnime(new AnimeInfo { type = 0, path = dir + "music.wk" }));
			Assert.Equal(AnimeManager.RTN_VERSION_ERROR, manager.SetAnime(new AnimeInfo { type = 0, path = dir + "effect.wk" }));
			// a bubble this version does not ship (a newer version's number 3) is left out
			work.effect.value = 2;
			work.text.id = "3";
			Assert.True(new WkFile().MakeFile(work, dir + "bubble.wk"));
			// Bubble id 3 opens without error but with no text image.
			Assert.Equal(AnimeManager.RTN_OK, manager.SetAnime(new AnimeInfo { type = 0, path = dir + "bubble.wk" }));
			Assert.Null(manager.GetAnime().text.image);
			File.Delete(dir + "face.png");
			// With the face image deleted, the work opens as RTN_FACE_NOT_EXIST and the face id is
			// cleared.
			Assert.Equal(AnimeManager.RTN_FACE_NOT_EXIST, manager.SetAnime(new AnimeInfo { type = 0, path = store + "0/anime.wk" }));
			Assert.Equal("", manager.GetAnime().face.id);
			File.WriteAllBytes(dir + "broken", new byte[] { 4, 1, 2 });
			// Three bytes are neither a readable .wk nor a readable .ava.
			Assert.Equal(AnimeManager.RTN_FILE_ERROR, manager.SetAnime(new AnimeInfo { type = 0, path = dir + "broken" }));
			Assert.Equal(AnimeManager.RTN_FILE_ERROR, manager.SetAnime(new AnimeInfo { type = 1, path = dir + "broken" }));
		}

		[Fact]
		public void ExportWritesAGifAndAnMp4OrGivesTheError()
		{
			PictureBox picture;
			AnimeManager manager = NewAnime(out picture);
			string dir = Config.GetConfig().ApplicationPath;
			manager.SetName("walk");
			// Gif mode with a 20x10 logo and a 30x10 mark, written into the out folder under the
			// animation's name.
			AnimeManager.ExportParameter parameter = new AnimeManager.ExportParameter { mode = AnimeManager.ExportMode.Gif, logo = new Bitmap(20, 10), mark = new Bitmap(30, 10), FilePath = dir + "out" };
			string gif = dir + "out/walk.gif";
			// The temp folder's entries before any export, compared at the end.
			string[] temp = Directory.GetFileSystemEntries(Path.GetTempPath());
			foreach(int frames in new[] { 2, 5 })
			{
				// Without a track the template's 2 frames are exported; a 5-point track gives 5
				// frames.
				manager.GetAnime().track = new TrackInfo { count = frames == 2 ? 0 : 5, points = new float[5, 2] };
				// An empty string means the export succeeded.
				Assert.Equal("", manager.ExportAnime(parameter));
				Image image = Image.FromFile(gif);
				Assert.Equal(new Size(300, 246), image.Size);
				Assert.Equal(frames, image.GetFrameCount(System.Drawing.Imaging.FrameDimension.Time));
				// Property 0x5100 holds frame delays in hundredths of a second, so 10 is 100 ms.
				Assert.Equal(10, BitConverter.ToInt32(image.GetPropertyItem(0x5100).Value, 0));
				image.Dispose();
			}
			// a first frame shown at once or longer than a second
			foreach(int delay in new[] { 0, 2000 })
			{
				// A first-frame delay of 0 or 2000 ms still exports.
				manager.GetAnime().delays[0] = delay;
				Assert.Equal("", manager.ExportAnime(parameter));
			}
			manager.GetAnime().delays[0] = 100;
			// a frame that cannot be drawn (no logo) is an error, not an empty GIF
			AnimeManager.ExportParameter noLogo = parameter;
			noLogo.logo = null;
			// With the logo set to null, export returns an error message.
			Assert.NotEqual("", manager.ExportAnime(noLogo));

			parameter.mode = AnimeManager.ExportMode.Mp4;
			string mp4 = dir + "out/walk.mp4";
			// MP4 without and with music: the file starts with an ftyp box at offset 4 and has an
			// mp4v video track, plus an mp4a audio track only when music 1 is set.
			foreach(int music in new[] { 0, 1 })
			{
				manager.SetMusic(new MusicInfo { value = music });
				Assert.Equal("", manager.ExportAnime(parameter));
				string boxes = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(mp4));
				Assert.Equal("ftyp", boxes.Substring(4, 4));
				Assert.Contains("mp4v", boxes);
				Assert.Equal(music == 1, boxes.Contains("mp4a"));
			}

			// an encoder that writes much progress to its error output
			File.Copy(dir + "ffmpeg", dir + "encoder");
			// The real encoder is kept as "encoder"; the script named ffmpeg writes 5000 progress
			// lines to its error output, then runs the encoder with the same arguments.
			File.WriteAllText(dir + "ffmpeg", "#!/bin/sh\nyes 'frame=    1 fps=0.0 q=2.0 size=       0kB' | head -n 5000 >&2\nexec \"${0%ffmpeg}encoder\" \"$@\"\n");
			// Export still succeeds while the encoder floods its error output.
			Assert.Equal("", manager.ExportAnime(parameter));
			// no frames, with a recorded voice: the encoder fails at once
			File.WriteAllBytes(dir + "rec", new byte[3]);
			// A 3-byte recording with recoderTime 12, and no frames at all.
			manager.GetAnime().sound = new SoundInfo { exist = "1", path = dir + "rec", recoderTime = 12 };
			Directory.CreateDirectory(dir + "empty");
			Exception error = null;
			// Runs on a background thread with a 10-second join, so a hang fails the check instead
			// of blocking; the expected outcome is a FileNotFoundException.
			Thread export = new Thread(() => error = Record.Exception(() => manager.ExportToMp4(dir + "empty/", dir + "out/empty.mp4", new List<Bitmap>(), 10))) { IsBackground = true };
			export.Start();
			Assert.True(export.Join(10000) && error is FileNotFoundException);

			File.Delete(dir + "ffmpeg");
			// Without an ffmpeg executable, MP4 export returns an error message.
			Assert.NotEqual("", manager.ExportAnime(parameter));
			// None of the exports left an entry behind in the temp folder.
			Assert.Equal(temp, Directory.GetFileSystemEntries(Path.GetTempPath()));
		}
	}
}
