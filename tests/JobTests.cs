/*
 * Drives the whole widget as a user would: each test starts a frmWeather, works its menu items,
 * city box, timer and dialogs through reflection, then checks private fields, saved settings and
 * the last picture put on the window. The inherited Widget resets the settings before each test
 * and disposes every form after it. Pictures are judged by single pixels: the sky, a point inside
 * the thermometer, and a count of strongly red pixels.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace Weather.Tests
{
    /// <summary>
    /// One test a job of the widget, run through its menu and handlers. The stored station at
    /// first is KBOS: "27012G20KT 10SM FEW040 SCT250 M02/M09 A3012" at 18:54 UTC.
    /// </summary>
    public class JobTests : Widget
    {
        /// <summary>
        /// Sky colour the tests expect in the picture drawn when no report is at hand.
        /// </summary>
        const int nodata = 0x5A5A5A;

        /// <summary>
        /// Colour of the last picture's sky, away from the thermometer and the text.
        /// </summary>
        static int Sky()
        {
            // A point in the middle column of the unscaled 350-pixel-wide picture; the alpha byte
            // is masked off so only RGB is compared.
            return Picture().GetPixel(175, 150).ToArgb() & 0xFFFFFF;
        }

        /// <summary>
        /// Whether the thermometer is drawn: a pixel inside it in the unscaled 350x400 picture,
        /// (50 + 10, 400 - 350 + 10), differs from the sky.
        /// </summary>
        static bool Thermometer()
        {
            return (Picture().GetPixel(60, 60).ToArgb() & 0xFFFFFF) != Sky();
        }

        /// <summary>
        /// Reads the text the on-screen display was last shown with.
        /// </summary>
        static string OsdText(frmWeather form)
        {
            return Get<Form>(form, "osd").Text;
        }

        /// <summary>
        /// Types into the city box of the opened menu, sends Return to its KeyDown handler, then
        /// pumps messages so the lookup, download and redraw can run.
        /// </summary>
        static void ChooseCity(frmWeather form, string text)
        {
            Get<ContextMenuStrip>(form, "contextMenuStrip1").Show(form, new Point(10, 10));
            Get<ToolStripComboBox>(form, "toolStripComboCities").Text = text;
            Call(form, "toolStripComboCities_KeyDown", null, new KeyEventArgs(Keys.Return));
            Pump(50);
        }

        [Fact]
        public void Start_shows_the_decoded_temperature_of_the_stored_station()
        {
            frmWeather form = Start();

            // Start pumps 300 ms against the splash timer's 3000 ms, so the splash is still open.
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is frmSplash);
            // M02 is 28.4 °F
            Assert.Equal("28F", Get<string>(form, "str"));
            // More than 100 strongly red pixels must be in the picture.
            Assert.True(RedPixels(Picture()) > 100);
        }

        [Fact]
        public void Refresh_waits_61_minutes_and_a_failed_download_keeps_the_last_values()
        {
            frmWeather form = Start();
            // From here any download is for KXXX; report_time decides whether a tick downloads at
            // all.
            Set(form, "icao", "KXXX");

            // A report 30 minutes old is within the 61-minute wait, so the tick keeps the current
            // picture.
            Set(form, "report_time", DateTime.UtcNow.AddMinutes(-30));
            Call(form, "timerUpdate_Tick", null, EventArgs.Empty);
            Assert.NotEqual(nodata, Sky());

            // At 62 minutes the tick fetches again and the picture turns to no data, yet the
            // conditions text, read before and after, still holds the last good report.
            Set(form, "report_time", DateTime.UtcNow.AddMinutes(-62));
            Click(form, "currentConditionsToolStripMenuItem");
            string shown = OsdText(form);
            Call(form, "timerUpdate_Tick", null, EventArgs.Empty);
            Assert.Equal(nodata, Sky());
            Click(form, "currentConditionsToolStripMenuItem");
            Assert.Equal(shown, OsdText(form));
            Assert.Contains("28F", shown);
        }

        [Fact]
        public void Changing_the_city_shows_its_report_and_saves_it()
        {
            frmWeather form = Start();

            ChooseCity(form, "Denver, co");

            // The typed state is upper-cased in the box, and the city's hours from UTC and its
            // position come with the match.
            Assert.Equal("Denver, CO", Get<ToolStripComboBox>(form, "toolStripComboCities").Text);
            Assert.Equal(-7, Get<int>(form, "gmt"));
            Assert.Equal(39.86, Get<double>(form, "latitude"));
            Assert.Equal(-104.67, Get<double>(form, "longitude"));
            // KDEN: M04 is 24.8 °F
            Assert.Equal("25F", Get<string>(form, "str"));
            // Reload reads the saved file back, so these checks see what was written rather than
            // the values in memory.
            Properties.Settings.Default.Reload();
            Assert.Equal("KDEN", Properties.Settings.Default.icao);
            Assert.Equal("Denver", Properties.Settings.Default.city);

            // A pick from the list reaches the service with the city's own state.
            ToolStripComboBox box = Get<ToolStripComboBox>(form, "toolStripComboCities");
            foreach (string[] pick in new[] { new[] { "Little Rock", "AR", "KLIT" }, new[] { "Chandler", "AZ", "KCHD" } })
            {
                // MessageOf returns null when no message box opened, so each pick must run without
                // an error and leave that city's own state and station.
                Assert.Null(MessageOf(() =>
                {
                    Get<ContextMenuStrip>(form, "contextMenuStrip1").Show(form, new Point(10, 10));
                    box.SelectedItem = box.Items.Cast<string>().First(item => item.StartsWith(pick[0] + ","));
                    Get<ContextMenuStrip>(form, "contextMenuStrip1").Close();
                }));
                Assert.Equal(pick[1], Get<string>(form, "state"));
                Assert.Equal(pick[2], Get<string>(form, "icao"));
            }
        }

        [Fact]
        public void City_errors_give_their_message_and_the_no_data_picture()
        {
            frmWeather form = Start();

            // Without the comma the text is rejected and the picture is unchanged; an unknown city
            // also fails to match but turns the picture to no data.
            Assert.StartsWith("Could not find a match", MessageOf(() => ChooseCity(form, "Denver CO")));
            Assert.NotEqual(nodata, Sky());

            Assert.StartsWith("Could not find a match", MessageOf(() => ChooseCity(form, "Atlantis, ZZ")));
            Assert.Equal(nodata, Sky());

            // Fetches the stored station's report again before the download is made to fail.
            Call(form, "UpdateWeather");
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Every WebRequest now goes through a proxy at local port 9, so the city download
            // fails; the finally puts the old proxy back for later tests.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            try
            {
                Assert.StartsWith("Could not retrieve", MessageOf(() => ChooseCity(form, "Denver, CO")));
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
            Assert.Equal(nodata, Sky());
            // A failed download leaves the stored station as it was.
            Assert.Equal("KBOS", Get<string>(form, "icao"));
        }

        [Fact]
        public void Current_conditions_show_the_report_and_hide_when_the_mouse_leaves()
        {
            // KMIA: "120110G130KT 1/2SM +TSRA BKN015CB OVC040 29/24 A2898"
            Properties.Settings.Default.icao = "KMIA";
            // The form reads the station from the settings when it starts, so the change must come
            // before Start.
            frmWeather form = Start();

            Click(form, "currentConditionsToolStripMenuItem");

            Form osd = Get<Form>(form, "osd");
            Assert.True(osd.Visible);
            // 29 °C is 84.2 °F and dew 24 °C is 75.2 °F, 120 degrees is ESE, and A2898 is 28.98;
            // labels, tabs and newlines are matched exactly as the widget writes them.
            Assert.Contains("Temperature: \t\t84F\n", osd.Text);
            Assert.Contains("Feels Like: 92F\n", osd.Text);
            // 110 kt is 126.59 mph, shown as its whole part
            Assert.Contains("Wind Speed: 126 mph ESE\n", osd.Text);
            Assert.Contains("Visibility: 0.5 mi\n", osd.Text);
            Assert.Contains("Dew Point: 75F\n", osd.Text);
            Assert.Contains("Humidity: 74%\n", osd.Text);
            Assert.Contains("Pressure: 28.98 Ingh\n", osd.Text);

            // Moving the mouse off the widget hides the display.
            Call(form, "OnMouseLeave", EventArgs.Empty);
            Assert.False(osd.Visible);
        }

        [Fact]
        public void Always_on_top_and_on_bottom_set_the_check_marks_and_the_setting()
        {
            frmWeather form = Start();
            ToolStripMenuItem top = Get<ToolStripMenuItem>(form, "alwaysOnTopToolStripMenuItem1");
            ToolStripMenuItem bottom = Get<ToolStripMenuItem>(form, "alwaysonbottomToolStripMenuItem");

            // The two items exclude each other, and only the top choice sets the alwaysontop
            // setting.
            Click(form, "alwaysOnTopToolStripMenuItem1");
            Assert.True(top.Checked && !bottom.Checked && Properties.Settings.Default.alwaysontop);

            Click(form, "alwaysonbottomToolStripMenuItem");
            Assert.True(!top.Checked && bottom.Checked && !Properties.Settings.Default.alwaysontop);
        }

        [Fact]
        public void Disabling_mouse_clicks_makes_the_window_transparent_without_the_thermometer()
        {
            frmWeather form = Start();
            // WS_EX_TRANSPARENT in the extended style lets clicks pass through the window; while
            // it is set the picture is drawn without the thermometer, and a second click clears
            // both.
            int transparent = (int)Win32.ExtendedWindowStyles.WS_EX_TRANSPARENT;
            Assert.True(Thermometer());

            Click(form, "disablemouseclickToolStripMenuItem");
            Assert.True(Get<ToolStripMenuItem>(form, "disablemouseclickToolStripMenuItem").Checked);
            Assert.NotEqual(0, Win32.GetWindowLong(form.Handle, (int)Win32.GetWindowLongFields.GWL_EXSTYLE) & transparent);
            Assert.False(Thermometer());
            Assert.True(Properties.Settings.Default.transparentclick);

            Click(form, "disablemouseclickToolStripMenuItem");
            Assert.Equal(0, Win32.GetWindowLong(form.Handle, (int)Win32.GetWindowLongFields.GWL_EXSTYLE) & transparent);
            Assert.True(Thermometer());
            Assert.False(Properties.Settings.Default.transparentclick);
        }

        [Fact]
        public void Glass_bubble_toggles_on_the_picture_and_is_saved()
        {
            frmWeather form = Start();
            int plain = Sky();

            // The bubble changes the sky pixel, and turning it off gives back the exact plain
            // colour.
            Click(form, "enableGlassBubbleToolStripMenuItem1");
            Assert.True(Get<ToolStripMenuItem>(form, "enableGlassBubbleToolStripMenuItem1").Checked);
            Assert.NotEqual(plain, Sky());
            Assert.True(Properties.Settings.Default.enableglass);

            Click(form, "enableGlassBubbleToolStripMenuItem1");
            Assert.Equal(plain, Sky());
            Assert.False(Properties.Settings.Default.enableglass);
        }

        [Fact]
        public void Properties_change_the_size_and_opacity_of_the_picture()
        {
            frmWeather form = Start();

            // Properties opens a modal dialog, so WhileModal works it from a timer; setting Value
            // in code does not raise Scroll, so each handler is called directly.
            WhileModal(() => Click(form, "propertiesToolStripMenuItem"), dialog =>
            {
                Get<TrackBar>(dialog, "trackBarSize").Value = 50;
                Call(dialog, "trackBarSize_Scroll", null, EventArgs.Empty);
                Get<TrackBar>(dialog, "trackBarOpacity").Value = 50;
                Call(dialog, "trackBarOpacity_Scroll", null, EventArgs.Empty);
            });

            Bitmap picture = Picture();
            // A size of 50 halves the 350x400 picture.
            Assert.Equal(new Size(175, 200), picture.Size);
            // 50% opacity is 127 of 255
            Assert.Equal(127, picture.GetPixel(1, 1).A);
            Properties.Settings.Default.Reload();
            // Size is kept as a factor and opacity as a percentage, as the sliders pass them.
            Assert.Equal(0.5f, Properties.Settings.Default.sizepercentage);
            Assert.Equal(50f, Properties.Settings.Default.opacitypercentage);
        }

        [Fact]
        public void About_shows_the_splash_form_as_a_dialog()
        {
            frmWeather form = Start();

            // About opens the same splash form, this time as a dialog that WhileModal finds and
            // closes.
            Assert.IsType<frmSplash>(WhileModal(() => Click(form, "aboutToolStripMenuItem"), dialog => { }));
        }

        [Fact]
        public void Exit_saves_what_the_next_start_restores()
        {
            frmWeather form = Start();
            Click(form, "alwaysOnTopToolStripMenuItem1");
            Click(form, "enableGlassBubbleToolStripMenuItem1");
            // Exit must save the window's position as well as the two menu choices.
            form.Location = new Point(200, 150);

            Click(form, "exitToolStripMenuItem");

            Properties.Settings.Default.Reload();
            // The new form must restore all three from the reloaded settings.
            frmWeather next = Start();
            Assert.Equal(new Point(200, 150), next.Location);
            Assert.True(Get<ToolStripMenuItem>(next, "alwaysOnTopToolStripMenuItem1").Checked);
            Assert.True(Get<ToolStripMenuItem>(next, "enableGlassBubbleToolStripMenuItem1").Checked);
        }
    }
}
