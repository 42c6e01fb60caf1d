/*
 * Properties dialog: two sliders set the widget's size and opacity and redraw it as they move;
 * frmWeather saves the settings once the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace Weather
{
    public partial class frmProperties : Form
    {
        private frmWeather weather;

        public frmProperties(frmWeather weather)
        {
            InitializeComponent();
            this.weather = weather;

            // Size is a scale factor (1 = 100%), opacity already a percentage.
            trackBarSize.Value = (int)Math.Round(weather.m_fpercentage * 100);
            trackBarOpacity.Value = (int)Math.Round(weather.m_fopacitypercentage);
        }

        private void trackBarSize_Scroll(object sender, EventArgs e)
        {
            weather.SetSizePercentage(trackBarSize.Value / 100f);
            weather.UpdateBitmap();
        }

        private void trackBarOpacity_Scroll(object sender, EventArgs e)
        {
            weather.SetOpacityPercentage(trackBarOpacity.Value);
            weather.UpdateBitmap();
        }
    }
}
