/*
 * Exercises the client's rules by driving it from outside and reading back its state. Each test
 * starts a client through the ClientTest base, either alone or connected to a test server. It
 * feeds in detector messages, sets private fields or fills and clicks form controls. It then
 * checks labels, the activity log, the message boxes shown or private members. Config and
 * StartConfigured give a test a known detector configuration before any other message arrives.
 * SetConfiguration rewrites one member of that configuration in place. The settings,
 * language-database, map-address and time-window tests build their inputs directly, without any
 * detector traffic.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IXRALIOUtil;
using Xunit;
using static VelvoBex.Tests.JobTests;

namespace VelvoBex.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests : ClientTest
    {
        /// <summary>
        /// Builds one BTD-CONFIG line in which only the sixth field (dfFitted) and the next-to-last
        /// field (site correction) vary, so a test can change just those two and keep every other
        /// value fixed.
        /// </summary>
        static string Config(string dfFitted = "True", string siteCorrection = "1.0000") =>
            "BTD-CONFIG,True,800,1600,3500," + dfFitted + ",51.4779,-0.0015,10,10,10,10,10,10,2,2,600,120,120,1,30,20,300,30,20,300,300,300,10,000000,000000,1,hash,0,1," + siteCorrection + ",0";

        /// <summary>Starts the client without a server and hands it a detector configuration.</summary>
        LWClient StartConfigured(string config)
        {
            StartClient();
            // The configuration goes through the same MessageHandler entry point the other tests
            // use for live detector lines.
            Client.MessageHandler(config);
            return Client;
        }

        /// <summary>
        /// If btdConfiguration holds a struct, Field&lt;object&gt; returns a boxed copy, so the
        /// changed member reaches the client only because the copy is written back on the last
        /// line.
        /// </summary>
        void SetConfiguration(string field, object value)
        {
            object configuration = Field<object>("btdConfiguration");
            SetMember(configuration, field, value);
            SetMember(Client, "btdConfiguration", configuration);
        }

        /// <summary>
        /// Read anew on each use, so it shows every line logged up to that moment.
        /// </summary>
        string ActivityLog => Field<TextBox>("ActivityLogTextBox").Text;

        [Fact]
        public void MessageHandlerChecksNamesAndParameterCounts()
        {
            StartConfigured(Config());
            string time = "," + Stamp(DateTime.Now);

            // A wrong message name, a trailing comma that adds an empty parameter, and a
            // non-numeric parameter must each be ignored without raising an alarm.
            Client.MessageHandler("WARNINGS:,1,1,1" + time);
            Client.MessageHandler("WARNING:,1,1,1" + time + ",");
            Client.MessageHandler("WARNING:,1,x,1" + time);
            Assert.False(Client.AlertActive || Client.WarningActive);

            // A leading space and lower case are still accepted; with flags 1,1,0 only the alert
            // comes on, not the warning.
            Client.MessageHandler(" warning:,1,1,0" + time);
            Assert.True(Client.AlertActive);
            Assert.False(Client.WarningActive);

            // SEARCHING clears the alert and sets operating mode 10. A warning that would
            // otherwise raise the alert is then ignored.
            Client.MessageHandler("SEARCHING");
            Assert.False(Client.AlertActive);
            Assert.Equal(10, Member(Field<object>("btdConfiguration"), "operatingMode"));
            Client.MessageHandler("WARNING:,1,1,1" + time);
            Assert.False(Client.AlertActive);
        }

        [Fact]
        public void FlashesAreLoggedInTheNearestBandAndRoundedHalfUp()
        {
            StartConfigured(Config());
            // Flash distances are in tens of metres, as the log lines show. 800 is still Overhead
            // at 8 km, while 801 drops into Vicinity. 1249 rounds down to 12 km and 1250 rounds up
            // to 13 km. A bearing of 999 is printed as it stands.
            Client.MessageHandler(FData(0, 0, 0, 800, 10, 801, 30, 1249, 999, 1250, 200));
            // 2000 lands in Distant at 20 km, while 3501 is beyond every band and must leave no
            // log line. This call and the one above also produce the charged-rain lines checked
            // below.
            Client.MessageHandler(FData(0, 0, 6, 3501, 10, 2000, 90));

            Assert.Contains("Alert - Overhead: 8 km 10°", ActivityLog);
            Assert.Contains("Warning - Vicinity: 8 km 30°", ActivityLog);
            Assert.Contains("Warning - Vicinity: 12 km 999°", ActivityLog);
            Assert.Contains("Warning - Vicinity: 13 km 200°", ActivityLog);
            Assert.Contains("Warning - Distant: 20 km 90°", ActivityLog);
            Assert.DoesNotContain("35 km", ActivityLog);
            Assert.Contains("Warning - Charged rain", ActivityLog);
            Assert.Contains("Warning - Strong electric field & Charged rain", ActivityLog);
        }

        [Fact]
        public void FlashesInMilesHaveNoBearingWithoutADirectionFinder()
        {
            StartConfigured(Config(dfFitted: "False"));
            // Index 1 of the units selector is miles; saving it rescales the range controls before
            // any flash arrives.
            Field<ComboBox>("DistanceUnitsSelectorComboBox").SelectedIndex = 1;
            Click("SaveUnitsButton");
            Assert.Equal(22, Field<NumericUpDown>("DistantRangeNumericUpDown").Maximum);
            Assert.Equal("10-22 miles", Field<Label>("DistantRangeLabel").Text);

            // 1500 is 15 km, logged as 9 miles. With no direction finder the date follows the
            // distance straight away, so the 45° bearing is dropped.
            Client.MessageHandler(FData(0, 0, 0, 1500, 45));
            Assert.Contains("Warning - Vicinity: 9 miles " + DateTime.Now.ToShortDateString(), ActivityLog);
        }

        [Fact]
        public void CombinedFormatLaysOutEachRecordAndMarksBadLines()
        {
            StartClient();
            // The status line is rearranged into a longer fixed layout. Input values move to new
            // positions, and zeros plus a default date and time fill the rest. Only the first 20
            // fields are compared.
            string status = (string)Call("CombinedFormat", "STATUS:,1,2026-12-13,10:00:00,4,1,0,0,0,1,0,2,0,0,0,0,0,0,0,0,0,7");
            Assert.Equal("STATUS:,1,2026-12-13,10:00:00,4,1,0,0,0,0,0,1,0,2,7,0,0,0,2000-01-01,00:00:00", string.Join(",", status.Split(',').Take(20)));

            // The three leading FData arguments reappear at fields 15 to 17. The flash shows up as
            // 0, distance and bearing at fields 20 to 22.
            string[] parts = ((string)Call("CombinedFormat", FData(1, 0, 2, 700, 45))).Split(',');
            Assert.Equal(new[] { "1", "1", "0" }, parts.Skip(5).Take(3));
            Assert.Equal(new[] { "1", "0", "2" }, parts.Skip(15).Take(3));
            Assert.Equal(new[] { "0", "700", "45" }, parts.Skip(20).Take(3));

            // A line with too few fields, or a timestamp carrying milliseconds, yields the marker
            // string instead of an exception.
            Assert.Equal("BAD MESSAGE LINE", Call("CombinedFormat", "NFDATA:,1,2026-12-13,10:00:00,0,1"));
            Assert.Equal("BAD MESSAGE LINE", Call("CombinedFormat", "RTC:,2026-12-13,10:00:00.000"));
        }

        [Fact]
        public void RangesInMilesGoToTheDetectorInKilometres()
        {
            Connect();
            Field<ComboBox>("DistanceUnitsSelectorComboBox").SelectedIndex = 1;
            Click("SaveUnitsButton");
            // The default ranges show in miles as 5, 10 and 22.
            Assert.Equal(new decimal[] { 5, 10, 22 }, new[] { "Overhead", "Vicinity", "Distant" }.Select(r => Field<NumericUpDown>(r + "RangeNumericUpDown").Value));

            Field<NumericUpDown>("OverheadRangeNumericUpDown").Value = 1;
            Click("UpdateRangeButton");
            // The expected command carries the ranges converted back to kilometres, as the wait
            // description spells out.
            WaitFor(() => ServerLog.Contains("Command 0x05: 64-00-40-06-AC-0D"), "1, 10 and 22 miles as 1, 16 and 35 km");
        }

        [Fact]
        public void SiteCorrectionIsCheckedBeforeItIsSent()
        {
            StartConfigured(Config(siteCorrection: "0.0500"));
            // Sets both distance boxes and presses Calculate. Each rejected input adds exactly one
            // entry to Boxes.
            void Calculate(string actual, string reported)
            {
                Field<TextBox>("SCFActualDistanceTextBox").Text = actual;
                Field<TextBox>("SCRReportedDistanceTextBox").Text = reported;
                Click("CalculateSiteCorrectionButton");
            }

            // The checks run in order. 1.5 is not whole. 36 exceeds the 35 km limit. 4 is too far
            // from 10. 20 passes those checks, but the resulting factor is out of range.
            Calculate("10", "1.5");
            Calculate("10", "36");
            Calculate("10", "4");
            Calculate("10", "20");
            Field<ComboBox>("DistanceUnitsSelectorComboBox").SelectedIndex = 1;
            Click("SaveUnitsButton");
            // After switching to miles the limit becomes 22, so 23 is rejected with the miles
            // wording.
            Calculate("10", "23");
            Assert.Equal(new[]
            {
                "Enter whole numbers for both distances.",
                "The reported distance must be at most 35 km.",
                "The reported distance differs too much from the actual distance.",
                "The site correction factor is out of range.",
                "The reported distance must be at most 22 miles."
            }, Boxes);
        }

        [Fact]
        public void SilenceTimeHoldsTheSounderAcrossMidnight()
        {
            StartClient();
            double now = DateTime.Now.TimeOfDay.TotalMinutes;
            // Maps an offset onto today's clock, wrapping negative and past-midnight values. At
            // 23:59, an offset of +2 becomes 00:01 of the same date, so a start later than the
            // stop forms a window across midnight.
            DateTime Today(double minutesFromNow) => DateTime.Today.AddMinutes(((now + minutesFromNow) % 1440 + 1440) % 1440);
            bool SoundAllowed(double from, double to)
            {
                SetConfiguration("relayInactiveStartTime", Today(from));
                SetConfiguration("relayInactiveStopTime", Today(to));
                return (bool)Call("CheckSilenceTime");
            }

            // Equal start and stop mean no silence. From -2 to -3 wraps almost the whole day,
            // including now, so sound is held. From 2 to -2 wraps but skips now. From -2 to 2
            // covers now. A window from 2 to 3 lies wholly ahead.
            Assert.True(SoundAllowed(0, 0));
            Assert.False(SoundAllowed(-2, -3));
            Assert.True(SoundAllowed(2, -2));
            Assert.False(SoundAllowed(-2, 2));
            Assert.True(SoundAllowed(2, 3));
        }

        [Fact]
        public void DetectorTimeIsOutOfSyncFromTenMinutesEitherWay()
        {
            StartClient();
            int TimeStatus(double minutes)
            {
                // Passes a detector clock offset by the given minutes. timeStatus 1 marks out of
                // sync and 0 in sync.
                Call("CheckBTDTime", DateTime.Now.AddMinutes(minutes));
                return (int)Member(Field<object>("systemStatus"), "timeStatus");
            }

            // Just under ten minutes either way is fine; exactly ten minutes behind already counts
            // as out of sync.
            Assert.Equal(0, TimeStatus(-9.9));
            Assert.Equal(1, TimeStatus(-10));
            Assert.Equal(0, TimeStatus(9.9));
            Assert.Equal(1, TimeStatus(10.1));
        }

        [Fact]
        public void LinkSplitsMessagesAtDollarsAndResynchronises()
        {
            Connect();
            // A 44-character value that the PASSWORD message stores as the admin hash.
            string Hash(char c) => new string(c, 44);
            string AdminHash() => (string)Member(Field<object>("btdConfiguration"), "adminHash");

            // Two messages in one send, split at the dollar sign. The hash ends as B, so the
            // second message was handled.
            Send("PASSWORD," + Hash('A') + "$PASSWORD," + Hash('B'));
            WaitFor(() => AdminHash() == Hash('B'), "second of two messages in one read");

            Send("PASSWORD," + Hash('C').Substring(1) + "\u0001");
            // After the invalid byte the link may discard input until it resynchronises, so a
            // valid message is resent on every poll until one is taken.
            WaitFor(() => { Send("PASSWORD," + Hash('D')); return AdminHash() == Hash('D'); }, "resync after an invalid character");
            Send("PASSWORD," + new string('L', 10000));
            WaitFor(() => { Send("PASSWORD," + Hash('E')); return AdminHash() == Hash('E'); }, "resync after a message too long");

            // The newest debug log by write time must record both the bad byte and the overlong
            // message.
            string log = File.ReadAllText(Directory.GetFiles(Path.Combine(ConfigFolder, "Software Debug Logs")).OrderBy(File.GetLastWriteTimeUtc).Last());
            Assert.Contains("Invalid characters rx", log);
            Assert.Contains("Rx message too long", log);
        }

        [Fact]
        public void LosingTheServerGoesBackToWaiting()
        {
            // The ini shortens the server timeout to 4 seconds, so stopping the server drops the
            // client back to CONNECTING within the wait.
            Connect(ini: "[LWServer]\nServerConnectedTimeoutSecs=4\n");
            Server.Stop();
            WaitFor(() => Client.AppState == LWClient.AppStates.CONNECTING, "waiting for the server");
            Pump(1100);
            Assert.Equal("Searching", Client.ServerConnectionStatusToolStripStatusLabel.Text);
        }

        [Fact]
        public void SettingsKeepTheirDefaultsAndRoundTrip()
        {
            string path = Path.Combine(Path.GetTempPath(), "lw-settings.xml");
            var settings = new XMLSettings(path);
            var saved = new LWClient.ClientInfoStruct();
            // SetDefault fills the struct with the defaults checked on the next line.
            settings.SetDefault(ref saved);
            Assert.Equal(("English", 10, 60, 1000, 0), (saved.language, saved.alertSnoozeTime, saved.flashDisplayTime, saved.maxFlashes, saved.distanceUnitIndex));

            // A non-ASCII language name must survive the XML round trip. Assert.Equal on the
            // struct compares every field.
            saved.language = "中文";
            saved.autoStart = true;
            saved.alertSoundIndex = 3;
            saved.distanceUnitIndex = 1;
            settings.Save(ref saved);
            var read = new LWClient.ClientInfoStruct();
            settings.Read(ref read);
            Assert.Equal(saved, read);

            // The file now holds only two elements. autoAdmin maps to autoAdministrator, and
            // alertSoundIndex keeps the 3 already held by read, so missing elements leave fields
            // unchanged.
            File.WriteAllText(path, "<xml><autoAdmin>True</autoAdmin><language>Deutsch</language></xml>");
            settings.Read(ref read);
            Assert.True(read.autoAdministrator);
            Assert.Equal("Deutsch", read.language);
            Assert.Equal(3, read.alertSoundIndex);
        }

        [Fact]
        public void IniClampsTheZoomAndChecksTheMapType()
        {
            // ZoomIncrement is clamped to ±3 and an unknown map type becomes terrain. Each case
            // needs a fresh client because the ini is read at start-up.
            StartClient("[Mapping]\nZoomIncrement=7\nMappingType=moon\n");
            Assert.Equal((3, "terrain"), (Field<int>("zoomIncrement"), Field<string>("mappingType")));
            CloseClient();

            StartClient("[Mapping]\nZoomIncrement=-9\nMappingType=hybrid\n");
            Assert.Equal((-3, "hybrid"), (Field<int>("zoomIncrement"), Field<string>("mappingType")));
        }

        [Fact]
        public void MapAddressFollowsLatitudeZoomAndLanguage()
        {
            var mapping = new Mapping();
            // At latitude 0 the zoom stays at 10, with roadmap type and a 130x130 size.
            Assert.Contains("center=0,10&zoom=10&maptype=roadmap&size=130x130", mapping.MapString(0, 10, 10, false, "roadmap", 0));
            // With the fourth argument true and the last 1, hybrid comes back as terrain and the
            // address uses a different host.
            Assert.Contains("zoom=10&maptype=terrain&size=", mapping.MapString(50, 0, 35, true, "hybrid", 1));
            Assert.StartsWith("https://maps.google.cn/", mapping.MapString(50, 0, 35, true, "hybrid", 1));
            // At latitude 70 the zoom falls to 8, where latitude 50 with the same third argument
            // kept 10.
            Assert.Contains("zoom=8&", mapping.MapString(70, 0, 35, false, "terrain", 0));
        }

        [Fact]
        public void LanguageFallsBackToEnglishThenToNoTranslation()
        {
            string path = Path.Combine(Path.GetTempPath(), "lw-languages.db");
            // Removing any older file lets CREATE TABLE succeed on a fresh database.
            File.Delete(path);
            using (var connection = new SQLiteConnection("Data Source=" + path + ";Version=3;"))
            {
                connection.Open();
                new SQLiteCommand("CREATE TABLE Strings (Id INTEGER PRIMARY KEY, Tag TEXT, English TEXT, Deutsch TEXT)", connection).ExecuteNonQuery();
                var insert = new SQLiteCommand("INSERT INTO Strings (Tag, English, Deutsch) VALUES (@tag, @english, @deutsch)", connection);
                // The pear row has an empty German entry, to test the fall-back to English.
                foreach (string[] row in new[] { new[] { "apple", "Apple", "Apfel" }, new[] { "pear", "Pear", "" } })
                {
                    insert.Parameters.Clear();
                    insert.Parameters.AddWithValue("@tag", row[0]);
                    insert.Parameters.AddWithValue("@english", row[1]);
                    insert.Parameters.AddWithValue("@deutsch", row[2]);
                    insert.ExecuteNonQuery();
                }
            }
            var strings = new LanguageStrings(new GenericLogFile());
            var box = new ComboBox();
            Assert.True(strings.Open(path));
            strings.FillLanguagesComboBox(box);
            // Languages come from the columns after Id and Tag. Before any SetLanguage call,
            // Translate returns "Error".
            Assert.Equal(new[] { "English", "Deutsch" }, box.Items.Cast<string>());
            Assert.Equal("Error", strings.Translate("apple"));

            Assert.True(strings.SetLanguage("Deutsch", box));
            // An empty translation falls back to the English text. An unknown tag gives "NO
            // TRANSLATION".
            Assert.Equal(("Apfel", "Pear", "NO TRANSLATION"), (strings.Translate("apple"), strings.Translate("pear"), strings.Translate("plum")));
            // An unknown language is refused, and translations then come back in English.
            Assert.False(strings.SetLanguage("Klingon", box));
            Assert.Equal("Apple", strings.Translate("apple"));
            Assert.False(new LanguageStrings(new GenericLogFile()).Open(path + ".missing"));
        }

        [Fact]
        public void ExpiredFlashesDropAndUndirectedOnesAreCounted()
        {
            StartConfigured(Config());
            var flashes = Field<FlashProc>("flashProc");
            var configuration = Field<LWClient.BTDInfoStruct>("btdConfiguration");
            // A 61-minute-old flash, an undirected distant one (bearing 999) and an undirected
            // overhead one.
            flashes.AddFlash(new LWClient.FlashInfoStruct { flashTime = DateTime.Now.AddMinutes(-61), flashDistance = 1000, flashDirection = 90 });
            flashes.AddFlash(new LWClient.FlashInfoStruct { flashTime = DateTime.Now.AddMinutes(-1), flashDistance = 3000, flashDirection = 999 });
            flashes.AddFlash(new LWClient.FlashInfoStruct { flashTime = DateTime.Now, flashDistance = 500, flashDirection = 999 });

            // With 60 as the third numeric argument, the old flash is dropped. The other two are
            // counted in their bands and in the no-direction counters, and the undirected overhead
            // count shows red.
            flashes.FlashesProcess(ref configuration, 5, 5, 60, true, true, true);
            Assert.Equal(("1", "0", "1"), (Client.DistantCountLabel.Text, Client.VicinityCountLabel.Text, Client.OverheadCountLabel.Text));
            Assert.Equal(("1", "1"), (Client.NoDirectionDistantLabel.Text, Client.NoDirectionOverheadLabel.Text));
            Assert.Equal(Color.Red, Client.NoDirectionOverheadLabel.BackColor);

            // With 0 in place of 60, the current flash expires too.
            flashes.FlashesProcess(ref configuration, 5, 5, 0, true, true, true);
            Assert.Equal("0", Client.OverheadCountLabel.Text);
        }

        [Fact]
        public void AcknowledgementsReportErrorsOnlyToTheAdministrator()
        {
            StartConfigured(Config());
            // Without admin rights this acknowledgement shows no box, but the next one already
            // reports a missing acknowledgement.
            Client.MessageHandler("ACK,5,6,2,0,0,1");
            Assert.Empty(Boxes);
            Client.MessageHandler("ACK,5,21,1,0,0,1");
            Assert.Equal(new[] { "The detector did not acknowledge the command." }, Boxes);

            // With admin enabled, both remaining acknowledgements add boxes in arrival order. The
            // stored operating mode then reads 0.
            Client.adminEnabled = true;
            Client.MessageHandler("ACK,5,6,2,0,0,0");
            Client.MessageHandler("ACK,44,6,1,0,0,0");
            Assert.Equal(new[] { "The detector did not acknowledge the command.", "The command is not allowed in the current operating mode.", "Site correction factor updated." }, Boxes);
            Assert.Equal(0, Member(Field<object>("btdConfiguration"), "operatingMode"));
        }

        [Fact]
        public void NewAlarmBringsTheMainPageAndLampsFollowSnoozeAndFaultMask()
        {
            Connect();
            var tabs = Field<TabControl>("MainTabControl");
            // Another tab is shown first, so the alarm must switch back to the main page during
            // the next pump.
            tabs.SelectedTab = Field<TabPage>("ClientTabPage");
            Send("WARNING:,1,1,0," + Stamp(DateTime.Now));
            Pump(1100);
            Assert.Same(Field<TabPage>("MainTabPage"), tabs.SelectedTab);

            // After the alert is cleared and a warning with the alert flag off arrives, the snooze
            // option turns the alert lamp green.
            Click("AlertLightClearButton");
            Send("WARNING:,1,0,0," + Stamp(DateTime.Now));
            Field<CheckBox>("GreenIfSnoozeWhenNoAlarmButton").Checked = true;
            Pump(1100);
            Assert.Equal(Color.FromArgb(0, 192, 0), Lamp("AlertLightPictureBox"));

            // This status raises a detector fault. Once the DF config fault mask is checked,
            // BTDHasFault reports no fault for the same status.
            Send(Status("0,0,0,8,0"));
            Pump(1100);
            Assert.Equal("BTD fault", Field<Label>("SystemStatusLightDetailLabel").Text);
            Field<CheckBox>("MaskDFConfigFaultButton").Checked = true;
            Pump(1100);
            Assert.False((bool)Call("BTDHasFault"));
        }
    }
}
