/*
 * The splash shown while the widget starts, which closes itself when its timer runs out; the same
 * form is the About box, which stays until it is clicked.
 */
using System;
using System.Windows.Forms;

namespace Weather
{
    public partial class frmSplash : Form
    {
        public frmSplash()
        {
            InitializeComponent();
            labelVersion.Text = "Version " + typeof(frmSplash).Assembly.GetName().Version;
        }

        /// <summary>
        /// Shows the splash without waiting for it, or as a dialog when bModal is set.
        /// </summary>
        public static void ShowSplashScreen(bool bModal)
        {
            frmSplash splash = new frmSplash();
            splash.timerClose.Enabled = true;
            if (bModal)
                splash.ShowDialog();
            else
                splash.Show();
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            timerClose.Enabled = false;
            Close();
        }

        private void frmSplash_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
