/*
 * Runs the weather widget window: it downloads a text weather report for the stored station code,
 * decodes it with ClassMetar into display strings, and paints a sky picture with the temperature
 * onto a per-pixel-alpha layered window. UpdateWeather fetches the report, update_information
 * fills the string fields and picks the picture, and SetPerPixelBitmap/SetBitmap scale it, add the
 * thermometer, text and optional glass, then hand it to the base form. ShowOSD reads the same
 * string fields to build the pop-up, so it shows whatever the last successful decode left.
 * Settings are read once in Form1_Shown via LoadSettings and written back after nearly every
 * option change, so the fields and the stored settings stay in step.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net;
using System.Diagnostics;
using Weather.com.evrizo.www;
using System.Text.RegularExpressions;

namespace Weather
{
    public partial class frmWeather : PerPixelAlphaForm
    {
        /// <summary>
        /// Split form of the temperature text: number part and trailing unit character, filled
        /// together in update_information.
        /// </summary>
        private string str_temp = "";
        private string str_temp_unit = "";
        /// <summary>
        /// Full temperature text drawn on the widget; kept empty while loading or when no
        /// temperature was decoded, so nothing is drawn.
        /// </summary>
        private string str = "";
        private string str_dew = "";
        private string str_feelslike = "";
        /// <summary>
        /// Observation time from the last decoded report; ShowOSD treats it as UTC, and
        /// timerUpdate_Tick measures report age from it.
        /// </summary>
        private System.DateTime report_time = System.DateTime.MinValue;
        private string str_wind_speed = "";
        private string str_winddir = "";
        private string str_wind_unit = "";
        private string str_pressure = "";
        private string str_visibility = "";
        private string humidity = "";
        private string icao = "";

        private ClassMetarDownload obj_metar_download;
        /// <summary>
        /// Holds the user's unit choices for temperature, wind and pressure, read during each
        /// decode.
        /// </summary>
        private ClassOptions obj_options;
        private string city;
        private string state;
        /// <summary>
        /// Offset and position returned by the city lookup, passed to the sky-picture choice and
        /// persisted with the other settings.
        /// </summary>
        private int gmt;
        private double latitude;
        private double longitude;
        private bool bAlwaysontop;
        private bool bTransparentclick;
        private bool bEnableGlass;
        /// <summary>
        /// Set whenever the city box is edited; the lookup runs only once the context menu closes.
        /// </summary>
        private bool bDirtyCityComboBox;
        /// <summary>
        /// Unscaled picture for the current state; SetBitmap draws the thermometer onto it in
        /// place, and WndProc scales its size to find the thermometer area.
        /// </summary>
        private System.Drawing.Bitmap m_bitmap;
        /// <summary>
        /// Created in Form1_Load; WndProc, ShowOSD and MouseLeave all use it.
        /// </summary>
        private Valrovio.Forms.FloatingOSDWindow osd;

        /// <summary>
        /// Thermometer box in unscaled pixels: 50 from the left, its top 350 above the bottom edge,
        /// 72 square.
        /// </summary>
        private const int ccleft = 50;
        private const int ccbottom = 350;
        private const int ccsize = 72;

        /// <summary>
        /// Opacity on a 0 to 100 scale, turned into a 0 to 255 alpha byte by SetPerPixelBitmap;
        /// LoadSettings replaces this initial value.
        /// </summary>
        public float m_fopacitypercentage = 255;
        /// <summary>
        /// Scale factor applied to the picture, text and hit areas; 1 means unscaled.
        /// </summary>
        public float m_fpercentage = 1;


        /// <summary>
        /// Messages with this code are handled before anything else and show the pop-up for 8
        /// seconds.
        /// </summary>
        private const uint WM_LBUTTONDBLCLK = 0x0203;
        /// <summary>
        /// Hit-test message, answered with HTCAPTION so Windows treats the whole window as a title
        /// bar and drags it.
        /// </summary>
        private const int WM_NCHITTEST = 0x0084;
        private const int HTCAPTION = 2;


        /// <summary>
        /// Reading this.Handle forces the window handle to exist, so the extended styles can be set
        /// before the form is shown.
        /// </summary>
        public frmWeather()
        {
            frmSplash.ShowSplashScreen(false);
            InitializeComponent();

            this.ShowInTaskbar = false;
            obj_options = new ClassOptions();

            TopMost = true;

            //Tell Windows we want Alpha
            int exstyle = Win32.GetWindowLong(this.Handle, (int)Win32.GetWindowLongFields.GWL_EXSTYLE);
            exstyle |= (int)Win32.ExtendedWindowStyles.WS_EX_LAYERED; //OR true alpha
            // A tool window stays out of the taskbar and Alt+Tab, and no-activate stops clicks on
            // the widget from taking focus away from other windows.
            exstyle |= (int)Win32.ExtendedWindowStyles.WS_EX_TOOLWINDOW;
            exstyle |= (int)Win32.ExtendedWindowStyles.WS_EX_NOACTIVATE;
            Win32.SetWindowLong(this.Handle, (int)Win32.GetWindowLongFields.GWL_EXSTYLE, exstyle);

        }


        /// <summary>
        /// Because every hit test reports HTCAPTION, mouse input arrives as non-client messages, so
        /// right-click and hover over the thermometer are handled here instead of by normal client
        /// events.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch ((uint)m.Msg)
            {
                case WM_LBUTTONDBLCLK:
                    {
                        ShowOSD(8000);
                        return;
                    }
            }

            // A right-click on the caption area produces no client context menu, so the menu is
            // shown by hand at the click position.
            if (m.Msg == Win32.WM_NCRBUTTONUP)
            {
                int lParam = m.LParam.ToInt32();
                // LParam carries screen X in the low 16 bits and Y in the high 16 bits; casting to
                // short keeps negative coordinates on monitors left of or above the primary one.
                int x = (short)lParam;
                int y = (short)(lParam >> 16);
                contextMenuStrip1.Show(new Point(x, y));
            }



            if (m.Msg == WM_NCHITTEST)
            {
                int lParam = m.LParam.ToInt32();


                int x = (short)lParam;
                int y = (short)(lParam >> 16);

                // Hit-test points are in screen coordinates, while the checks below need client
                // coordinates.
                Point p = this.PointToClient(new Point(x, y));

                // Bounds come from the unscaled bitmap times the scale. With a 400-pixel-high
                // bitmap at scale 1, the pop-up shows for Y between 50 and 122 and X between 50
                // and 119, which is around the drawn thermometer; anywhere else hides it.
                if (p.Y > (m_fpercentage * (m_bitmap.Size.Height - ccbottom)))
                {
                    if (p.Y < (m_fpercentage * (m_bitmap.Size.Height - ccbottom + ccsize)) && p.X > m_fpercentage * ccleft && p.X < m_fpercentage * 119)
                    {
                        ShowOSD(30000);
                    }
                    else
                    {
                        osd.HideAnimate(Valrovio.Forms.FloatingWindow.AnimateMode.SlideLeftToRight, 500);
                    }
                }
                else
                {
                    osd.HideAnimate(Valrovio.Forms.FloatingWindow.AnimateMode.SlideLeftToRight, 500);
                }


                // Returning without calling the base keeps this answer; the whole widget then
                // drags like a caption.
                m.Result = (IntPtr)HTCAPTION;
                return;
            }

            base.WndProc(ref m);
        }






        /// <summary>
        /// Only updates the field and the in-memory setting; the picture changes on the next
        /// redraw, and the value is persisted by a later SaveSettings.
        /// </summary>
        public void SetSizePercentage(float sizepercentage)
        {
            m_fpercentage = sizepercentage;
            Weather.Properties.Settings.Default.sizepercentage = sizepercentage;
        }

        /// <summary>
        /// Like SetSizePercentage, this stores the value without redrawing or saving.
        /// </summary>
        public void SetOpacityPercentage(float opacitypercentage)
        {
            m_fopacitypercentage = opacitypercentage;
            Weather.Properties.Settings.Default.opacitypercentage = opacitypercentage;
        }



        /// <summary>
        /// Redraws the current picture with the current scale, opacity and glass choice, with no
        /// new download.
        /// </summary>
        public void UpdateBitmap()
        {
            SetPerPixelBitmap(m_bitmap);
        }

        /// <summary>
        /// Draws onto the given bitmap itself, then builds a scaled copy for display, so the
        /// caller's bitmap keeps the thermometer afterwards.
        /// </summary>
        public void SetBitmap(System.Drawing.Bitmap bitmap, byte opacity, float sizepercentage)
        {

            //draw the goddamn thermometer


            Graphics gr = Graphics.FromImage(bitmap);

            // The thermometer marks the pop-up hover area, so it is left out when clicks pass
            // through the widget.
            if (!this.bTransparentclick)
            {
                gr.DrawImage(Properties.Resources.thermometer, ccleft, bitmap.Size.Height - ccbottom, ccsize, ccsize);
            }

            // Example: a 300x400 source at scale 0.5 gives a 150x200 image, keeping the source
            // pixel format so the alpha channel survives.
            Bitmap newBitmap = new Bitmap((int)(bitmap.Size.Width * sizepercentage), (int)(bitmap.Size.Height * sizepercentage), bitmap.PixelFormat);
            Graphics gr2 = Graphics.FromImage(newBitmap);

            //This is the setting for the best image resizing quality
            gr2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            //draw the newer, larger image
            gr2.DrawImage(bitmap, 0, 0, newBitmap.Width, newBitmap.Height);
            // Font size scales with the picture; at scale 1 the text is 65 points.
            Font f = new Font("Arial",65 * sizepercentage, FontStyle.Bold);


            // The temperature sits at fixed fractions of the scaled size; for a 350x405 image that
            // is x = 100, y = 300.
            gr2.DrawString(str, f, Brushes.Red,newBitmap.Width / 3.5f,  newBitmap.Height / 1.35f) ;


            // The glass overlay is stretched over the whole scaled image after the text, so it
            // lies on top of everything.
            if (bEnableGlass)
            {
                gr2.DrawImage(Properties.Resources.glass, 0, 0, (int)(bitmap.Size.Width * sizepercentage), (int)(bitmap.Size.Height * sizepercentage));
            }
            


            // Two-argument overload from the base form, which puts the image on the layered window
            // with the given alpha.
            SetBitmap(newBitmap, opacity);
            gr.Dispose();
            gr2.Dispose();
            f.Dispose();
            newBitmap.Dispose();
        }


        /// <summary>
        /// Errors are shown in a dialog rather than thrown, so a bad picture never ends a weather
        /// update.
        /// </summary>
        public void SetPerPixelBitmap(System.Drawing.Bitmap newBitmap)
        {
            try
            {
                // Maps 0 to 100 onto a byte: 80 gives 204, 100 gives 255.
                SetBitmap(newBitmap, (byte)(m_fopacitypercentage * 2.55), m_fpercentage);
            }
            catch (ApplicationException appEx)
            {
                MessageBox.Show(this, appEx.Message, "Error with bitmap.",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Could not open image file.",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Runs before Form1_Shown, so the pop-up window exists before settings are loaded and the
        /// first update runs.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {

            Console.WriteLine(icao);


            osd = new Valrovio.Forms.FloatingOSDWindow();
            // Starts the widget at the bottom of the z-order without activating it; RefreshMenus
            // later applies the stored top or bottom choice.
            Win32.SetWindowPos(
                           this.Handle,          //hWnd
                           new IntPtr((int)Win32.SpecialWindowHandles.HWND_BOTTOM),   //hWndInsertAfter
                           this.Location.X, this.Location.Y,	//X, Y        
                           this.Size.Width, this.Size.Height,			//width, height
                           Win32.FlagsSetWindowPos.SWP_NOACTIVATE);
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Order matters: settings must load before the city text and the first download, since the
        /// station code is empty until then.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {


            LoadSettings();
            toolStripComboCities.Text = this.city + ", " + this.state.ToUpper();
            this.UpdateWeather();



            // Disable/EnableMouseClicks each call UpdateWeather, so startup downloads the report a
            // second time here.
            RefreshMenus();

        }

        /// <summary>
        /// Pushes the stored flags into window styles, z-order and menu check marks; each helper
        /// also saves settings.
        /// </summary>
        private void RefreshMenus()
        {

            //check settings against stored ones
            //check the settings
            if (bTransparentclick)
            {
                DisableMouseClicks();
            }
            else
            {
                EnableMouseClicks();
            }


            if (bAlwaysontop)
            {
                AlwaysOnTop();
            }
            else
            {
                AlwaysOnBottom();
            }

            //enable glass
            EnableGlass(bEnableGlass);

           
        }

        /// <summary>
        /// Runs on the UI thread and blocks it during the download; any exception along the way,
        /// including a decode failure, ends with the no-data picture.
        /// </summary>
        private void UpdateWeather()
        {
            try
            {

                //set to first image while we retrieve the data
                m_bitmap = Properties.Resources.retrievingdata;
                // Clears the temperature text so the loading picture is drawn without a stale
                // number.
                str = "";

                SetPerPixelBitmap(m_bitmap);

                WebClient client = new WebClient();

                //download the metar from NOAA
                string content = client.DownloadString(@"http://weather.noaa.gov/pub/data/observations/metar/stations/" + icao + ".TXT");

                //split it by the first newline(we want to remove the first line)
                string[] strArray = content.Split('\n');

                // The report is taken from the second line; a reply with fewer lines throws and
                // falls into the catch.
                update_information(strArray[1]);

            }
            catch (Exception)
            {
                // The string fields keep their previous values here, so the pop-up still shows the
                // last successful report.
                m_bitmap = Properties.Resources.nodata;
                SetPerPixelBitmap(m_bitmap);

            }

        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// The dialog gets this form so it can change settings here; whatever it changed is saved
        /// once it closes.
        /// </summary>
        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProperties frmP = new frmProperties(this);
            frmP.ShowDialog();
            SaveSettings();
        }



        /// <summary>
        /// Resets every display field first, so units or values from the previous report never mix
        /// with the new one.
        /// </summary>
        private void update_information(string str_metar)
        {

            //erase old data
            str = "";
            str_temp = "";
            str_temp_unit = "";
            str_dew = "";
            // Stays at this text unless the decoder gives a heat index or wind chill above 0 °F.
            str_feelslike = "Not Available";
            str_wind_speed = "";
            str_wind_unit = "";
            str_visibility = "";


            ClassMetar mt = new ClassMetar();

            mt.decode_metar(str_metar);

            // Only the first visibility group is shown.
            str_visibility = mt.visibility_array[0].length.Miles.ToString() + " mi";

            str_dew = mt.temperature.dew.get_string((ClassTemperature.UNITS)this.obj_options.temp_unit, false);

            if (mt.temperature.heatindex.Fahrenheit > 0)
            {
                str_feelslike = mt.temperature.heatindex.get_string((ClassTemperature.UNITS)this.obj_options.temp_unit, false);
            }

            // Checked after the heat index, so a positive wind chill wins when both are set.
            if (mt.temperature.windchill.Fahrenheit > 0)
            {
                str_feelslike = mt.temperature.windchill.get_string((ClassTemperature.UNITS)this.obj_options.temp_unit, false);
            }


            // Rounded to a whole percent, e.g. 63.6 becomes "64%".
            humidity = Math.Round(mt.humidity.relative, 0).ToString() + "%";
            report_time = mt.report_time;

            //get the wind
            str_winddir = mt.wind.get_winddir_text();

            //get the temperature
            if (mt.temperature.current.is_set())
            {
                // The last character is split off as the unit: a string such as "21C" gives "21"
                // and "C".
                str = mt.temperature.current.get_string((ClassTemperature.UNITS)this.obj_options.temp_unit, false);
                str_temp = str.Substring(0, str.Length - 1);
                str_temp_unit = str.Substring(str.Length - 1, 1);

            }


            // With no wind data, speed and unit stay empty, and the pop-up shows only the
            // direction.
            if (!mt.wind.b_no_data)
            {
                //speed Knots
                switch (obj_options.wind_unit)
                {
                    case ClassOptions.WIND_UNITS.BEAUFORT:
                        str_wind_speed = mt.wind.speed.Beaufort.ToString("0");
                        str_wind_unit = "B";
                        break;
                    case ClassOptions.WIND_UNITS.MS:
                        // Whole values print without a decimal (12.0 gives "12"); others keep one
                        // (12.34 gives "12.3"). The mph and knots cases below do the same.
                        if (mt.wind.speed.Ms == Math.Round(mt.wind.speed.Ms))
                            str_wind_speed = Math.Round(mt.wind.speed.Ms).ToString("0");
                        else
                            str_wind_speed = Math.Round(mt.wind.speed.Ms, 1).ToString("0.0");

                        str_wind_unit = "Ms";
                        break;
                    case ClassOptions.WIND_UNITS.MH:
                        if (mt.wind.speed.Mileshours == Math.Round(mt.wind.speed.Mileshours))
                            str_wind_speed = Math.Round(mt.wind.speed.Mileshours).ToString("0");
                        else
                            str_wind_speed = Math.Round(mt.wind.speed.Mileshours, 1).ToString("0.0");

                        str_wind_unit = "mph";
                        break;
                    case ClassOptions.WIND_UNITS.KNOTS:
                        if (mt.wind.speed.Knots == Math.Round(mt.wind.speed.Knots))
                            str_wind_speed = Math.Round(mt.wind.speed.Knots).ToString("0");
                        else
                            str_wind_speed = Math.Round(mt.wind.speed.Knots, 1).ToString("0.0");

                        str_wind_unit = "K";
                        break;
                    case ClassOptions.WIND_UNITS.KMH:
                        // Km/h and Beaufort always print as whole numbers.
                        str_wind_speed = Math.Round(mt.wind.speed.Kmh, 0).ToString("0");
                        str_wind_unit = "Kmh";
                        break;
                }
            }

            int pos = str_wind_speed.IndexOf(".");
            if (str_wind_speed.Length > 4 && pos > 0)
            {
                str_wind_speed = str_wind_speed.Substring(0, pos);
            }


            // The sky picture depends on the first cloud group, the raw report, the offset and the
            // position; the result is a file name.
            string str_sky_image = mt.clouds_array[0].get_sky_image(mt.str_metar, gmt, latitude, longitude);

            // Resource names carry no extension, so ".png" is removed before the lookup.
            m_bitmap = (System.Drawing.Bitmap)Weather.Properties.Resources.ResourceManager.GetObject(str_sky_image.Replace(".png", ""));

            // The widget is repainted before pressure is worked out; pressure only appears in the
            // pop-up, which reads the fields when shown.
            SetPerPixelBitmap(m_bitmap);


            //get the pressure
            str_pressure = "";
            // With no pressure data, or an unlisted unit, the pressure text stays empty.
            if (!mt.pressure.b_no_data)
            {
                switch (this.obj_options.pressure_unit)
                {
                    case ClassOptions.PRESSURE_UNITS.ATM:
                        str_pressure = Math.Round(mt.pressure.Atm, 0).ToString("0") + " Atm";
                        break;
                    case ClassOptions.PRESSURE_UNITS.HPA:
                        str_pressure = Math.Round(mt.pressure.Hpa, 0).ToString("0") + " HPa";
                        break;
                    case ClassOptions.PRESSURE_UNITS.INHG:
                        // Inches of mercury keep two decimals (e.g. "29.92 Ingh"); the other units
                        // are whole numbers.
                        str_pressure = Math.Round(mt.pressure.Inhg, 2).ToString("0.00") + " Ingh";
                        break;
                    case ClassOptions.PRESSURE_UNITS.MMHG:
                        str_pressure = Math.Round(mt.pressure.Mmhg, 0).ToString("0") + " Mmhg";
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The pop-up text is built from the fields at call time; delayms sets how long it stays
        /// up.
        /// </summary>
        private void ShowOSD(int delayms)
        {
            string strDisplay = "Current Conditions for " + this.city + ", " + this.state + "\n";

            strDisplay += "Temperature: \t\t" + str_temp + str_temp_unit + "\n";

            strDisplay += "Feels Like: " + this.str_feelslike + "\n";

            strDisplay += "Wind Speed: " + this.str_wind_speed + " " + this.str_wind_unit + " " + this.str_winddir + "\n";

            strDisplay += "Visibility: " + this.str_visibility + "\n";
            strDisplay += "Dew Point: " + this.str_dew + "\n";
            strDisplay += "Humidity: " + this.humidity + "\n";

            strDisplay += "Pressure: " + this.str_pressure + "\n";

            // Local time is derived from report_time taken as UTC; the next line shows the raw
            // value.
            strDisplay += "Last Updated (Local): " + System.TimeZone.CurrentTimeZone.ToLocalTime(this.report_time).ToString() + "\n";
            strDisplay += "Last Updated (UTC): " + this.report_time.ToString() + "\n";

            // Always drawn at (100,100) with full opacity, whatever the widget's position, scale
            // or opacity.
            osd.Show(new Point(100, 100), 255, Color.Red, new Font("Tahoma", 24, FontStyle.Bold), delayms, Valrovio.Forms.FloatingWindow.AnimateMode.SlideTopToBottom, 200, strDisplay);
        }

        /// <summary>
        /// Hover and double-click give the long 30-second display; leaving the window hides it.
        /// </summary>
        private void frmWeather_MouseHover(object sender, EventArgs e)
        {
            ShowOSD(30000);
        }

        private void frmWeather_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowOSD(30000);
        }

        private void frmWeather_MouseLeave(object sender, EventArgs e)
        {
            osd.HideAnimate(Valrovio.Forms.FloatingWindow.AnimateMode.SlideLeftToRight, 500);

        }

        /// <summary>
        /// The city lookup waits for the menu to close, so typing in the box does not query the
        /// service on every keystroke.
        /// </summary>
        private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (bDirtyCityComboBox)
            {
                UpdateCity();
                bDirtyCityComboBox = false;
            }
        }

        private void frmWeather_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #region "Settings"


        /// <summary>
        /// Reverse of SaveSettings; it only sets fields and location, and RefreshMenus applies the
        /// flags afterwards.
        /// </summary>
        private void LoadSettings()
        {
            icao = Properties.Settings.Default.icao;
            state = Properties.Settings.Default.state;
            city = Properties.Settings.Default.city;
            latitude = Properties.Settings.Default.latitude;
            longitude = Properties.Settings.Default.longitude;
            this.m_fpercentage = Properties.Settings.Default.sizepercentage;
            m_fopacitypercentage = Properties.Settings.Default.opacitypercentage;
            gmt = Properties.Settings.Default.gmt;


            bAlwaysontop = Properties.Settings.Default.alwaysontop;
            bTransparentclick = Properties.Settings.Default.transparentclick;
            bEnableGlass = Properties.Settings.Default.enableglass;


            // Restores the saved screen position; it is saved again with every SaveSettings call.
            this.Location = Properties.Settings.Default.location;


        }


        /// <summary>
        /// Writes every persisted field and saves right away; many handlers call it, so each change
        /// survives an unexpected exit.
        /// </summary>
        private void SaveSettings()
        {


            Properties.Settings.Default.city = city;
            Properties.Settings.Default.state = state;
            Properties.Settings.Default.icao = icao;
            Properties.Settings.Default.gmt = gmt;
            Properties.Settings.Default.latitude = latitude;
            Properties.Settings.Default.longitude = longitude;
            Properties.Settings.Default.sizepercentage = m_fpercentage;
            Properties.Settings.Default.opacitypercentage = m_fopacitypercentage;

            Properties.Settings.Default.alwaysontop = this.bAlwaysontop;
            Properties.Settings.Default.transparentclick = this.bTransparentclick;
            Properties.Settings.Default.enableglass = this.bEnableGlass;


            Properties.Settings.Default.location = this.Location;

            // Persists the user settings; the property setters above only change the in-memory
            // copy.
            Properties.Settings.Default.Save();
        }



        #endregion


        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSplash splash = new frmSplash();
            splash.ShowDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {

            ExitApplication();

        }


        /// <summary>
        /// Settings are saved before Application.Exit so position and options are kept.
        /// </summary>
        private void ExitApplication()
        {
            SaveSettings();
            Application.Exit();
        }


        /// <summary>
        /// Parses the city box, looks up station code, offset and position, then refreshes the
        /// weather and saves; every failure ends in a message box.
        /// </summary>
        private void UpdateCity()
        {
            // Needs "city, state" made of word characters and spaces; "Hollywood, CA" gives
            // "Hollywood" and "CA" after trimming.
            Regex r = new Regex("([\\w\\s]+),([\\w\\s]+)");
            Match m = r.Match(toolStripComboCities.Text);

            if (m.Success)
            {

                // city and state change here, before the lookup, and keep their new values even if
                // it fails.
                state = m.Groups[2].ToString().Trim().Replace("'", "");
                city = m.Groups[1].ToString().Trim().Replace("'", "");

                //attempt to lookup the info


                //get the metar code for the city, state, gmt and position
                try
                {

                    // The reply is one string of four fields split by semicolons: station code,
                    // offset, latitude, longitude.
                    WebService ws = new WebService();
                    string strInfo = ws.GetCityInfo(city, state);
                    if (!string.IsNullOrEmpty(strInfo))
                    {
                        string[] array = strInfo.Split(';');
                        icao = array[0];
                        // A short reply or a field that does not parse throws, and ends in the
                        // connection-error branch below.
                        gmt = int.Parse(array[1]);
                        latitude = double.Parse(array[2]);
                        longitude = double.Parse(array[3]);
                    }
                    else
                    {
                        // An empty reply clears the temperature and shows the no-data picture
                        // before the message.
                        str = "";
                        m_bitmap = Properties.Resources.nodata;
                        SetPerPixelBitmap(m_bitmap);
                        MessageBox.Show(this, "Could not find a match for the city/state. Please check your spelling or enter another city/state","Evrizo.com");
                        return;
                    }

                }
                catch (Exception)
                {
                    m_bitmap = Properties.Resources.nodata;
                    SetPerPixelBitmap(m_bitmap);
                    MessageBox.Show(this, "Could not retrieve city/state information from the internet. Please check your internet connection.", "Evrizo.com");
                    return;
                }

                // A blank station code in the reply is treated as no match; the weather and
                // settings stay untouched.
                if (icao != "")
                {
                    // Rewrites the box in the same normalized form Form1_Shown uses, with the
                    // state in upper case.
                    toolStripComboCities.Text = city + ", " + state.ToUpper();
                    UpdateWeather();
                    SaveSettings();
                }
                else
                {
                    MessageBox.Show(this, "Could not find a match for the city/state. Please check your spelling or enter another city/state", "Evrizo.com");
                }

            }
            else
            {
                MessageBox.Show(this, "Could not find a match for the city/state. Please check your spelling or enter another city/state", "Evrizo.com");
            }
        }



        private void forecastToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenForecast();
        }

        /// <summary>
        /// Both values are escaped so spaces and punctuation in names survive in the query string;
        /// null becomes empty.
        /// </summary>
        private void OpenForecast()
        {
            string url = Globals.APP.FIVEDAYFORECAST + "?city=" + Uri.EscapeDataString(city ?? "") + "&state=" + Uri.EscapeDataString(state ?? "");
            // Starting a URL opens it in the default browser.
            System.Diagnostics.Process.Start(url);
        }

        /// <summary>
        /// timerUpdate ticks every 60 seconds; a refresh happens only once the shown report is 61
        /// minutes old. Example: a report stamped 14:00 local triggers at the 15:01 tick.
        /// </summary>
        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            DateTime t1 = DateTime.Now;
            // report_time is in UTC, so it is turned into local time before being compared with
            // DateTime.Now.
            TimeSpan ts = new TimeSpan(t1.Ticks - report_time.ToLocalTime().Ticks);

            //look for an hour and a little over 1 minute
            if (ts.TotalSeconds >= 3660)
            {
                UpdateWeather();
            }
        }

        /// <summary>
        /// Raises the window to the top of the normal z-order without moving, resizing or changing
        /// its topmost state.
        /// </summary>
        private void normalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Win32.SetWindowPos(
                this.Handle, new IntPtr((int)Win32.SpecialWindowHandles.HWND_TOP),
                0, 0, 0, 0,
                (Win32.FlagsSetWindowPos.SWP_NOSIZE |
                  Win32.FlagsSetWindowPos.SWP_NOMOVE |
                  Win32.FlagsSetWindowPos.SWP_SHOWWINDOW));
        }

        /// <summary>
        /// Toggles click-through from the current flag; each branch updates the style, check mark
        /// and settings.
        /// </summary>
        private void disablemouseclickToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!bTransparentclick)
            {
                DisableMouseClicks();
            }
            else
            {
                EnableMouseClicks();

            }
        }

        private void alwaysOnTopToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AlwaysOnTop();
        }

        private void stickToDesktopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AlwaysOnBottom();
        }





        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            OpenForecast();
        }


        /// <summary>
        /// Topmost placement and the check marks are set together, so exactly one of the two
        /// placement items is checked.
        /// </summary>
        private void AlwaysOnTop()
        {
            Win32.SetWindowPos(this.Handle, new IntPtr((int)Win32.SpecialWindowHandles.HWND_TOPMOST), 0, 0, 0, 0, (Win32.FlagsSetWindowPos.SWP_NOSIZE | Win32.FlagsSetWindowPos.SWP_NOMOVE | Win32.FlagsSetWindowPos.SWP_SHOWWINDOW));

            alwaysonbottomToolStripMenuItem.CheckState = CheckState.Unchecked;
            alwaysOnTopToolStripMenuItem1.CheckState = CheckState.Checked;

            bAlwaysontop = true;
            SaveSettings();
        }

        /// <summary>
        /// Sends the widget behind other windows without activating it; the stored flag and check
        /// marks follow.
        /// </summary>
        private void AlwaysOnBottom()
        {
            Win32.SetWindowPos(this.Handle, new IntPtr((int)Win32.SpecialWindowHandles.HWND_BOTTOM), 0, 0, 0, 0, (Win32.FlagsSetWindowPos.SWP_NOACTIVATE | Win32.FlagsSetWindowPos.SWP_NOSIZE | Win32.FlagsSetWindowPos.SWP_NOMOVE));

            alwaysonbottomToolStripMenuItem.CheckState = CheckState.Checked;
            alwaysOnTopToolStripMenuItem1.CheckState = CheckState.Unchecked;

            bAlwaysontop = false;
            SaveSettings();
        }


        /// <summary>
        /// On a layered window, WS_EX_TRANSPARENT lets mouse input pass through to whatever lies
        /// beneath.
        /// </summary>
        private void DisableMouseClicks()
        {
            int exstyle = Win32.GetWindowLong(this.Handle, (int)Win32.GetWindowLongFields.GWL_EXSTYLE);
            exstyle |= (int)Win32.ExtendedWindowStyles.WS_EX_TRANSPARENT;
            disablemouseclickToolStripMenuItem.CheckState = CheckState.Checked;


            Win32.SetWindowLong(this.Handle, (int)Win32.GetWindowLongFields.GWL_EXSTYLE, exstyle);

            bTransparentclick = true;
            // Redownloads so the picture is redrawn without the thermometer, which SetBitmap skips
            // while clicks pass through.
            UpdateWeather();
            SaveSettings();
        }

        /// <summary>
        /// Clears only the transparent bit, leaving the layered, tool-window and no-activate bits
        /// from the constructor.
        /// </summary>
        private void EnableMouseClicks()
        {
            int exstyle = Win32.GetWindowLong(this.Handle, (int)Win32.GetWindowLongFields.GWL_EXSTYLE);
            exstyle &= ~((int)Win32.ExtendedWindowStyles.WS_EX_TRANSPARENT);
            disablemouseclickToolStripMenuItem.CheckState = CheckState.Unchecked;

            Win32.SetWindowLong(this.Handle, (int)Win32.GetWindowLongFields.GWL_EXSTYLE, exstyle);

            bTransparentclick = false;
            // Redownloads so the thermometer is drawn again now that the hover area can be
            // reached.
            UpdateWeather();
            SaveSettings();
        }


        /// <summary>
        /// Only records the choice and its check mark; the caller redraws.
        /// </summary>
        private void EnableGlass(bool Enable)
        {
            this.bEnableGlass = Enable;

            if (Enable)
                enableGlassBubbleToolStripMenuItem1.CheckState = CheckState.Checked;
            else
                enableGlassBubbleToolStripMenuItem1.CheckState = CheckState.Unchecked;

            SaveSettings();
        }


        private void enableGlassBubbleToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (bEnableGlass)
                EnableGlass(false);
            else
                EnableGlass(true);

            // The glass overlay is applied in SetBitmap, so the picture is redrawn to show or
            // remove it.
            UpdateBitmap();
        }

      

        private void currentConditionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOSD(10000);
        }

        /// <summary>
        /// Enter marks the city as changed and closes the menu, and the close handler then runs the
        /// lookup.
        /// </summary>
        private void toolStripComboCities_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                bDirtyCityComboBox = true;
                this.contextMenuStrip1.Close();
            }
        }

        /// <summary>
        /// Any edit, including a pick from the list, marks the city for lookup when the menu
        /// closes.
        /// </summary>
        private void toolStripComboCities_TextChanged(object sender, EventArgs e)
        {
            bDirtyCityComboBox = true;
        }




    }
}
