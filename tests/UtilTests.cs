/*
 * Checks the Config paths and counters, zip compress and extract, image saving, loading and
 * rotation, the form setting XML round trip and the logger. The logger test reads and changes the
 * logger's private FileName field through reflection.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Log;
using Util;
using Xunit;

namespace Tests
{
	public class UtilTests
	{
		[Fact]
		public void ConfigBuildsPathsFromTheProgramFolder()
		{
			Config.CreateConfig("/tmp/app/");
			Config c = Config.GetConfig();
			Assert.Equal("/tmp/app/", c.ApplicationPath);
			Assert.Equal("/tmp/app/AVA/temp/", c.TempPath);
			Assert.Equal("/tmp/app/avaFactory.db", c.DBPath);
			Assert.Equal("/tmp/app/AVA/u1/Anime/", c.GetAnimePath("u1"));
			Assert.Equal("/tmp/app/AVA/u1/Face/", c.GetFacePath("u1"));
			Assert.Equal("/tmp/app/AVA/u1/Adorn/", c.GetAdornPath("u1"));
			Assert.Equal("/tmp/app/AVA/u1/Character/", c.GetCharacterPath("u1"));
			// MessageId gives a new number on each read, starting at 0.
			Assert.Equal(0, c.MessageId);
			Assert.Equal(1, c.MessageId);
			Assert.Equal(Constants.COMMON_USER, c.UserName);
			c.UserName = "u1";
			c.IsMessageUpdated = true;
			// ResetConfig changes the same object c refers to: the user name goes back to the
			// common user and the message flag is cleared.
			Config.ResetConfig();
			Assert.Equal(Constants.COMMON_USER, c.UserName);
			Assert.False(c.IsMessageUpdated);
		}

		[Fact]
		public void CompressThenExtractWritesTheEntryIntoTheFolder()
		{
			string dir = Helpers.NewAppFolder() + "out";
			byte[] zip = UtilFunc.Compress(new byte[] { 1, 2, 3 }, "a.bin");
			// The output folder does not exist beforehand; the Exists check shows Extract makes
			// it.
			UtilFunc.Extract(zip, dir);
			Assert.True(Directory.Exists(dir));
			Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(dir + "/a.bin"));
		}

		[Fact]
		public void SavedImageDataIsReadBackAsABitmapAndRotated()
		{
			string file = Helpers.NewAppFolder() + "p.png";
			MemoryStream ms = new MemoryStream();
			new Bitmap(20, 10).Save(ms, ImageFormat.Png);
			Assert.True(UtilFunc.SaveDataToFile(ms.ToArray(), file));
			// A path under a file, not a folder, cannot be written, and SaveDataToFile reports
			// false.
			Assert.False(UtilFunc.SaveDataToFile(ms.ToArray(), file + "/no/such/dir"));
			Bitmap bmp = UtilFunc.CreateBitmapFromFile(file);
			Assert.Equal(new Size(20, 10), bmp.Size);
			Assert.Equal(new Size(10, 20), UtilFunc.Rotate(bmp, 90).Size);
			// Turning 90 degrees swaps width and height. At 45 degrees each side is about (20 +
			// 10) × sin 45° ≈ 21.2, given here as 21.
			Assert.Equal(new Size(21, 21), UtilFunc.Rotate(bmp, 45).Size);
			// too large to turn: the error, not a null image
			Assert.Throws<OutOfMemoryException>(() => UtilFunc.Rotate(new Bitmap(1, 100000), 45));
			Assert.Equal(-3, UtilFunc.GetMin(4, -3, 7, 0));
			Assert.Equal(7, UtilFunc.GetMax(new[] { 4, -3, 7, 0 }));
		}

		class SettingForm : Form
		{
		}

		[Fact]
		public void FormSettingXmlPutsTheControlsBack()
		{
			string app = Helpers.NewAppFolder();
			// The settings file is written under Resource/FormConfig in the program folder, which
			// the test makes first.
			Directory.CreateDirectory(app + "Resource/FormConfig");
			SettingForm form = new SettingForm { Name = "SettingForm", Text = "Main", Width = 400, Height = 300 };
			Label label = new Label { Name = "lbl", Text = "Hello", Width = 50, Height = 20, Location = new Point(5, 6) };
			DataGridView grid = new DataGridView { Name = "grid" };
			grid.Columns.Add("col1", "Header 1");
			form.Controls.Add(label);
			form.Controls.Add(grid);
			// a grid inside a panel
			Panel panel = new Panel { Name = "pnlMain" };
			DataGridView inner = new DataGridView { Name = "gridInner" };
			inner.Columns.Add("qty", "Quantity");
			panel.Controls.Add(inner);
			form.Controls.Add(panel);
			FormControlsSetting.CreateFormSettingXml(form, "f.xml");

			// Every saved value is changed, including the header of the grid nested in the panel,
			// so SetFormControls has to restore each one.
			form.Text = label.Text = grid.Columns[0].HeaderText = inner.Columns[0].HeaderText = "changed";
			form.Width = label.Width = 99;
			label.Location = new Point(70, 80);
			FormControlsSetting.SetFormControls(form, "f.xml");

			Assert.Equal(new object[] { "Main", 400, 300 }, new object[] { form.Text, form.Width, form.Height });
			Assert.Equal(new object[] { "Hello", 50, 20, new Point(5, 6) }, new object[] { label.Text, label.Width, label.Height, label.Location });
			Assert.Equal(new[] { "Header 1", "Quantity" }, new[] { grid.Columns[0].HeaderText, inner.Columns[0].HeaderText });
		}

		[Fact]
		public void LoggerAppendsDatedLinesAndAVAExceptionLogsItsCause()
		{
			Logger.Output("tag", "first");
			Logger.Output("second");
			InvalidOperationException cause = new InvalidOperationException("cause");
			AVAException ex = new AVAException("E42", cause);
			Assert.Equal(new object[] { "E42", "cause", cause }, new object[] { ex.ExceptionId, ex.Message, ex.InnerException });

			// FileName is private and static, so reflection reads the path the logger writes to.
			string file = (string)typeof(Logger).GetField("FileName", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			Assert.Equal(Environment.CurrentDirectory + "/Log/" + DateTime.Now.ToString("yyyyMMdd") + ".log", file);
			string[] lines = File.ReadAllLines(file);
			string date = DateTime.Now.ToString("yyyy/MM/dd ");
			// FindLastIndex takes this run's line, since the day's log also keeps lines from
			// earlier runs.
			int i = Array.FindLastIndex(lines, l => l.EndsWith(" tag:first"));
			Assert.StartsWith(date, lines[i]);
			Assert.StartsWith(date, lines[i + 1]);
			Assert.EndsWith(" second", lines[i + 1]);
			// The AVAException wrote a line ending in its cause's message right after the two
			// Output lines.
			Assert.EndsWith(" cause", lines[i + 2]);

			// still logging past midnight: the day before's file is not written to
			typeof(Logger).GetField("FileName", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, file.Replace(DateTime.Now.ToString("yyyyMMdd"), DateTime.Now.AddDays(-1).ToString("yyyyMMdd")));
			Logger.Output("third");
			lines = File.ReadAllLines(file);
			Assert.EndsWith(" third", lines[lines.Length - 1]);
		}
	}
}
