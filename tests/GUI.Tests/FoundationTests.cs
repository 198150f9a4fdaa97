/*
 * Checks the building blocks under the GUI. These are the JSON settings behind Dao.SystemRecipe
 * and RecipeSystem, the log buffer and alarm files, and the XML property writer and parser for
 * ScannerParam. They also cover type converters under a comma culture, the numeric filters and
 * menu walk, the background worker's calling thread, the scanner's motion wait and the modeless
 * message dialog. Files go under the DATA_PATH app setting; the log and scanner tests give theirs
 * a Guid name and delete them at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DB;
using ElteTo.Common;
using ElteTo.Control.Dialog;
using ElteTo.Scanner;
using ElteTo.Scanner.UserControl.ScannerCanvas;
using Xunit;

namespace GUI.Tests
{
    public class FoundationTests
    {
        // The settings file under the tests' DATA_PATH, pre-created so no template copy is needed.
        private static string WriteSettings(string text)
        {
            // The path is the one the settings tests read back, under DATA_PATH; the directory is
            // created first so the write works on a fresh folder.
            string path = Path.Combine(ConfigurationManager.AppSettings.Get("DATA_PATH"), RecipeExIds.SETTING_DIR, RecipeExIds.SYSTEM_PARAMETER);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void SettingsStoreReadsWritesAndFallsBackToDefaults()
        {
            // Values are JSON strings: 7.5 parses, abc does not and reads as the default 10, and
            // the missing EnableCanvasGrid reads as its default true.
            string path = WriteSettings("{ \"LogLevel\": \"LOW\", \"CanvasGridSpace\": \"7.5\", \"CanvasZoomMax\": \"abc\" }");
            new Dao().Initialize();

            Assert.Equal(LogUnit.eLogLevel.LOW, Dao.SystemRecipe.LogLevel);
            Assert.Equal(7.5, Dao.SystemRecipe.CanvasGridSpace);
            Assert.Equal(10, Dao.SystemRecipe.CanvasZoomMax);   // text that does not parse
            Assert.True(Dao.SystemRecipe.EnableCanvasGrid);      // a missing key

            Dao.SystemRecipe.CanvasGridSpace = 2.5;               // replaces the entry
            Dao.SystemRecipe.CanvasZoomMin = 0.5;                 // adds one
            Assert.Equal(2.5, Dao.SystemRecipe.CanvasGridSpace);
            Assert.Equal(0.5, Dao.SystemRecipe.CanvasZoomMin);
            // Writing one setting keeps the others in the file, here LogLevel.
            Assert.Contains("\"LogLevel\": \"LOW\"", File.ReadAllText(path));

            // The file is read again on access: once it is replaced with text that is not JSON,
            // the next read falls back to the default 10 without a new Initialize.
            WriteSettings("not json");
            Assert.Equal(10, Dao.SystemRecipe.CanvasGridSpace);
        }

        [Fact]
        public void AbsentSettingsReadTheirDefaults()
        {
            WriteSettings("{ }");
            // With an empty JSON object every value comes from its default: the earliest DateTime,
            // a zero offset, black and a 10 by 10 field.
            var system = new DB.Recipe.RecipeSystem(new Dao());

            Assert.Equal(DateTime.MinValue, system.LastProductTime);
            Assert.Equal(new PointF(0f, 0f), system.ScannerCameraOffsetPos);
            Assert.Equal(Color.Black.ToArgb(), system.CanvasBackgroundColor.ToArgb());
            Assert.Equal(new SizeF(10f, 10f), system.ScoutField);
        }

        [Fact]
        public void LogUnitBuffersWritesFileAndShowsTheSameAlarmOnce()
        {
            Assert.NotNull(UtilUnit.logUnit); // the shared logger every error path uses loads under mono
            var log = new LogUnit();
            // A Guid in the folder name keeps this log apart from other runs, and the folder is
            // deleted at the end.
            string folder = Path.Combine(ConfigurationManager.AppSettings.Get("DATA_PATH"), "LogTest" + Guid.NewGuid().ToString("N"));
            log.SetLog(LogUnit.eLogType.ALARM, "test", "door open");
            log.SetLog(LogUnit.eLogType.ALARM, "test", "door open");
            log.SetLog(LogUnit.eLogType.SYSTEM, "test", "started", LogUnit.eLogLevel.LOW);
            // All three entries wait in the buffer until HandleLog, including the repeated alarm.
            Assert.Equal(3, log.LogBuffer.Count);

            int handled = 0;
            using (var lsv = new ListView())
            {
                // HandleLog empties the buffer into the list view and the callback; the repeated
                // alarm shows once, giving two rows and two callbacks.
                log.HandleLog(item => handled++, folder, lsv, LogUnit.eLogLevel.HIGH, false);

                Assert.Empty(log.LogBuffer);
                Assert.Equal(new[] { "door open", "started" }, lsv.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                Assert.Equal(2, handled);
            }
            // Single fails unless the alarms went to exactly one file under folder/Log/ALARM, and
            // that file holds one line although the alarm was logged twice.
            string file = Directory.GetFiles(Path.Combine(folder, "Log", "ALARM"), "*.log", SearchOption.AllDirectories).Single();
            string[] lines = File.ReadAllLines(file);
            Assert.Single(lines);
            Assert.Contains("[CONTENT]:door open", lines[0]);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ScannerParamRoundTripsThroughXmlProperties()
        {
            // Each property gets a value away from its default so that a lost one shows in the
            // comparison.
            var param = new ScannerParam
            {
                Color = Color.FromArgb(255, 10, 20, 30), MarkSpeed = 250.5, LaserOnDelay = -20, MarkDelay = 7,
                LaserProgramNo = ScannerParam.eProgramNo.Program3, WobbelShape = ScannerParam.eWobbelShape.Eight,
                WobbelEnable = true, ArcRampingInterval = 0.05, TiltingAngle = 45,
            };
            var sb = new StringBuilder();
            using (var wr = XmlWriter.Create(sb))
            {
                wr.WriteStartElement("Param");
                XmlUtil.WriteProperties(param, wr);
                wr.WriteEndElement();
            }
            var doc = new XmlDocument();
            doc.LoadXml(sb.ToString());
            var read = new ScannerParam();
            XmlUtil.ParseProperties(doc.DocumentElement, read);

            // SnowManCycleTime is not written, yet every public property, read through reflection,
            // still compares equal after the round trip.
            Assert.DoesNotContain("SnowManCycleTime", sb.ToString());
            foreach (var p in typeof(ScannerParam).GetProperties())
                Assert.Equal(p.GetValue(param), p.GetValue(read));
        }

        [Fact]
        public void MotionWaitWithoutPositionFeedbackLastsTheTimeoutInSeconds()
        {
            string file = Path.Combine(ConfigurationManager.AppSettings.Get("DATA_PATH"), "Scanner" + Guid.NewGuid().ToString("N") + ".xml");
            ScannerUnit unit = null;
            // WithModal closes the modal box shown while the unit is built, so the constructor can
            // return.
            MainPageHarness.WithModal(() => unit = new ScannerUnitStandIn(file), box => box.Close()); // no file yet: made with defaults
            // With encoder feedback off, a call whose last argument is 1 must take between 0.9 and
            // 5 seconds.
            unit.ScannerUnitParamObj.UseEncoderFeedbackMode = false;
            var watch = Stopwatch.StartNew();
            unit.WaitForMotionCompleted(0, 0, 1);
            Assert.InRange(watch.ElapsedMilliseconds, 900, 5000);
            File.Delete(file);
        }

        [Fact]
        public void XmlPropertiesKeepFractionsUnderACommaCulture()
        {
            System.Globalization.CultureInfo previous = Thread.CurrentThread.CurrentCulture;
            // de-DE writes 1.5 as 1,5, so every conversion below runs under a comma decimal
            // separator.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                // Points and rectangles are written as their ToString text, "{X=1,5, Y=-2,25}".
                Assert.Equal(new PointF(1.5f, -2.25f), PropertyUtil.ChangeType(new PointF(1.5f, -2.25f).ToString(), typeof(PointF)));
                Assert.Equal(new RectangleF(1.5f, 2, 3, 4.5f), PropertyUtil.ChangeType(new RectangleF(1.5f, 2, 3, 4.5f).ToString(), typeof(RectangleF)));

                // Numbers are written in the invariant form, "250.5".
                var sb = new StringBuilder();
                using (var wr = XmlWriter.Create(sb))
                {
                    wr.WriteStartElement("Param");
                    XmlUtil.WriteProperties(new ScannerParam { MarkSpeed = 250.5 }, wr);
                    wr.WriteEndElement();
                }
                var doc = new XmlDocument();
                doc.LoadXml(sb.ToString());
                var read = new ScannerParam();
                XmlUtil.ParseProperties(doc.DocumentElement, read);
                Assert.Equal(250.5, read.MarkSpeed);
                // A list of doubles turned to text and back keeps 1.5 under the comma culture.
                Assert.Equal(new[] { 1.5, 2 }, UtilUnit.ConvertListFromStringStream(UtilUnit.ConvertStringStreamFromList(new List<double> { 1.5, 2 })));
            }
            finally
            {
                // Restoring the culture keeps later tests on this thread in their own culture.
                Thread.CurrentThread.CurrentCulture = previous;
            }
        }

        [Fact]
        public void ConvertersEditAPointAsTextAndARectangleAsItsFourEdges()
        {
            var converter = new PointFConverter();
            // Under the invariant culture, "1.5, -2" is X and Y separated by a comma and a space.
            var point = (PointF)converter.ConvertFrom(null, System.Globalization.CultureInfo.InvariantCulture, "1.5, -2");
            Assert.Equal(new PointF(1.5f, -2f), point);
            Assert.Equal("1.5, -2", converter.ConvertTo(null, System.Globalization.CultureInfo.InvariantCulture, point, typeof(string)));
            // Three parts are not a point, so the converter throws ArgumentException.
            Assert.Throws<ArgumentException>(() => converter.ConvertFrom(null, System.Globalization.CultureInfo.InvariantCulture, "1, 2, 3"));

            // The grid offers only the edges that CreateInstance rebuilds the rectangle from.
            PropertyDescriptorCollection edges = new RectangleFConverter().GetProperties(null, new RectangleF(1, 2, 3, 4), new Attribute[] { BrowsableAttribute.Yes });
            Assert.Equal(new[] { "Left", "Top", "Right", "Bottom" }, edges.Cast<PropertyDescriptor>().Select(p => p.Name));
        }

        [Fact]
        public void FiltersTakeWholeWindowsAndMenuWalksSkipSeparators()
        {
            var data = new List<double> { 1, 5, 3, 9, 2 };
            // A window of 3 over 5 values gives 3 results: (1+5+3)/3 = 3, (5+3+9)/3 = 17/3,
            // (3+9+2)/3 = 14/3. Minimum and Maximum take the same windows.
            Assert.Equal(new[] { 3.0, 17.0 / 3, 14.0 / 3 }, UtilUnit.MovingAverage(data, 3));
            Assert.Equal(new[] { 1.0, 3, 2 }, UtilUnit.Minimum(data, 3));
            Assert.Equal(new[] { 5.0, 9, 9 }, UtilUnit.Maximum(data, 3));
            // 6 is 110 in binary, given here as true, true, false.
            Assert.Equal(new[] { true, true, false }, UtilUnit.ConvertDecimalToBinary(6));

            var menu = new ToolStripMenuItem("File");
            menu.DropDownItems.Add("Open");
            menu.DropDownItems.Add(new ToolStripSeparator());
            menu.DropDownItems.Add("Close");
            // The separator is skipped, leaving the two text items.
            Assert.Equal(new[] { "Open", "Close" }, UtilUnit.GetAllToolStripMenuItems(menu).Select(i => i.Text));
        }

        [Fact]
        public void BackgroundWorkerCallsBackOnTheControlsThread()
        {
            var threads = new List<int>();
            using (var form = new Form())
            {
                form.Show();
                // The form is shown and the unit is bound to it; evtDoWork records the thread each
                // call runs on.
                var unit = new BackgroundWorkerUnit(form, 20);
                unit.evtDoWork = () => threads.Add(Thread.CurrentThread.ManagedThreadId);
                unit.StartBackgroundWorker();
                var watch = System.Diagnostics.Stopwatch.StartNew();
                // DoEvents pumps the test thread's messages so that calls sent to the form can
                // run; the loop stops after three calls or 5 seconds.
                while (threads.Count < 3 && watch.ElapsedMilliseconds < 5000)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                unit.Dispose();
            }
            Assert.True(threads.Count >= 3);
            // Every call ran on the test thread, which owns the form.
            Assert.All(threads, id => Assert.Equal(Thread.CurrentThread.ManagedThreadId, id));
        }

        [Fact]
        public void ModelessNoticeShowsItsTextWithoutBlocking()
        {
            // In modeless mode RunDlg returns OK at once and leaves the box open.
            Assert.Equal(DialogResult.OK, MessageDlg.messageDlg.RunDlg("ungroup only at top level", true, MessageDlg.DialogMode.MODELESS, ""));
            // Single fails if no MessageDlg, or more than one, is open.
            Form notice = Application.OpenForms.Cast<Form>().Single(f => f is MessageDlg);
            Assert.Contains(notice.Controls.Cast<System.Windows.Forms.Control>(), c => c.Text == "ungroup only at top level");
            notice.Close();
        }
    }
}
