using System.Windows.Forms;
namespace Weather
{
    partial class frmWeather
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forecastToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboCities;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Timer timerUpdate;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripMenuItem WidgetTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disablemouseclicksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem currentConditionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem enableGlassBubbleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem alwaysonbottomToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem disablemouseclickToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableGlassBubbleToolStripMenuItem1;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWeather));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.forecastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currentConditionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.WidgetTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysOnTopToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysonbottomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.disablemouseclickToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableGlassBubbleToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboCities = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.disablemouseclicksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.enableGlassBubbleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();

            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.forecastToolStripMenuItem,
            this.currentConditionsToolStripMenuItem,
            this.toolStripSeparator1,
            this.WidgetTopToolStripMenuItem,
            this.propertiesToolStripMenuItem,
            this.toolStripComboCities,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(182, 195);
            this.contextMenuStrip1.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip1_Closed);
            // 
            // forecastToolStripMenuItem
            // 
            this.forecastToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.forecastToolStripMenuItem.Image = global::Weather.Properties.Resources.astrologer;
            this.forecastToolStripMenuItem.Name = "forecastToolStripMenuItem";
            this.forecastToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.forecastToolStripMenuItem.Text = "Forecast...";
            this.forecastToolStripMenuItem.Click += new System.EventHandler(this.forecastToolStripMenuItem_Click);
            // 
            // currentConditionsToolStripMenuItem
            // 
            this.currentConditionsToolStripMenuItem.Image = global::Weather.Properties.Resources.thermometer;
            this.currentConditionsToolStripMenuItem.Name = "currentConditionsToolStripMenuItem";
            this.currentConditionsToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.currentConditionsToolStripMenuItem.Text = "Current Conditions...";
            this.currentConditionsToolStripMenuItem.Click += new System.EventHandler(this.currentConditionsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
            // 
            // WidgetTopToolStripMenuItem
            // 
            this.WidgetTopToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alwaysOnTopToolStripMenuItem1,
            this.alwaysonbottomToolStripMenuItem,
            this.toolStripSeparator4,
            this.disablemouseclickToolStripMenuItem,
            this.enableGlassBubbleToolStripMenuItem1});
            this.WidgetTopToolStripMenuItem.Name = "WidgetTopToolStripMenuItem";
            this.WidgetTopToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.WidgetTopToolStripMenuItem.Text = "Widget Behavior";
            // 
            // alwaysOnTopToolStripMenuItem1
            // 
            this.alwaysOnTopToolStripMenuItem1.Name = "alwaysOnTopToolStripMenuItem1";
            this.alwaysOnTopToolStripMenuItem1.Size = new System.Drawing.Size(169, 22);
            this.alwaysOnTopToolStripMenuItem1.Text = "Always on top";
            this.alwaysOnTopToolStripMenuItem1.Click += new System.EventHandler(this.alwaysOnTopToolStripMenuItem1_Click);
            // 
            // alwaysonbottomToolStripMenuItem
            // 
            this.alwaysonbottomToolStripMenuItem.Name = "alwaysonbottomToolStripMenuItem";
            this.alwaysonbottomToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.alwaysonbottomToolStripMenuItem.Text = "Always on bottom";
            this.alwaysonbottomToolStripMenuItem.Click += new System.EventHandler(this.stickToDesktopToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(166, 6);
            // 
            // disablemouseclickToolStripMenuItem
            // 
            this.disablemouseclickToolStripMenuItem.Name = "disablemouseclickToolStripMenuItem";
            this.disablemouseclickToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.disablemouseclickToolStripMenuItem.Text = "Disable mouse clicks";
            this.disablemouseclickToolStripMenuItem.Click += new System.EventHandler(this.disablemouseclickToolStripMenuItem_Click);
            // 
            // enableGlassBubbleToolStripMenuItem1
            // 
            this.enableGlassBubbleToolStripMenuItem1.Name = "enableGlassBubbleToolStripMenuItem1";
            this.enableGlassBubbleToolStripMenuItem1.Size = new System.Drawing.Size(169, 22);
            this.enableGlassBubbleToolStripMenuItem1.Text = "Enable glass bubble";
            this.enableGlassBubbleToolStripMenuItem1.Click += new System.EventHandler(this.enableGlassBubbleToolStripMenuItem1_Click);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Image = global::Weather.Properties.Resources.preferences;
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.propertiesToolStripMenuItem.Text = "Properties...";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // toolStripComboCities
            // 
            this.toolStripComboCities.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.toolStripComboCities.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.toolStripComboCities.Items.AddRange(new object[] {
            "Abilene, TX",
            "Akron, OH",
            "Albuquerque, NM",
            "Alexandria, VA",
            "Allentown, PA",
            "Amarillo, TX",
            "Anaheim, CA",
            "Anchorage, AK",
            "Ann Arbor, MI",
            "Antioch, CA",
            "Arlington CDP, VA",
            "Arlington, TX",
            "Arvada, CO",
            "Atlanta, GA",
            "Aurora, CO",
            "Aurora, IL",
            "Austin, TX",
            "Bakersfield, CA",
            "Baltimore, MD",
            "Baton Rouge, LA",
            "Beaumont, TX",
            "Bellevue, WA",
            "Berkeley, CA",
            "Birmingham, AL",
            "Boise City, ID",
            "Boston, MA",
            "Bridgeport, CT",
            "Brownsville, TX",
            "Buffalo, NY",
            "Burbank, CA",
            "Cambridge, MA",
            "Cape Coral, FL",
            "Carrollton, TX",
            "Cary, NC",
            "Cedar Rapids, IA",
            "Chandler, AZ",
            "Charleston, SC",
            "Charlotte, NC",
            "Chattanooga, TN",
            "Chesapeake, VA",
            "Chicago, IL",
            "Chula Vista, CA",
            "Cincinnati, OH",
            "Clarksville, TN",
            "Clearwater, FL",
            "Cleveland, OH",
            "Colorado Springs, CO",
            "Columbia, SC",
            "Columbus, GA",
            "Columbus, OH",
            "Concord, CA",
            "Coral Springs, FL",
            "Corona, CA",
            "Corpus Christi, TX",
            "Costa Mesa, CA",
            "Dallas, TX",
            "Daly City, CA",
            "Dayton, OH",
            "Denton, TX",
            "Denver, CO",
            "Des Moines, IA",
            "Detroit, MI",
            "Downey, CA",
            "Durham, NC",
            "El Monte, CA",
            "El Paso, TX",
            "Elizabeth, NJ",
            "Elk Grove, CA",
            "Erie, PA",
            "Escondido, CA",
            "Eugene, OR",
            "Evansville, IN",
            "Fairfield, CA",
            "Fayetteville, NC",
            "Flint, MI",
            "Fontana, CA",
            "Fort Collins, CO",
            "Fort Lauderdale, FL",
            "Fort Wayne, IN",
            "Fort Worth, TX",
            "Fremont, CA",
            "Fresno, CA",
            "Fullerton, CA",
            "Gainesville, FL",
            "Garden Grove, CA",
            "Garland, TX",
            "Gilbert town, AZ",
            "Glendale, AZ",
            "Glendale, CA",
            "Grand Prairie, TX",
            "Grand Rapids, MI",
            "Green Bay, WI",
            "Greensboro, NC",
            "Hampton, VA",
            "Hartford, CT",
            "Hayward, CA",
            "Henderson, NV",
            "Hialeah, FL",
            "Hollywood, FL",
            "Honolulu, HI",
            "Houston, TX",
            "Huntington Beach, CA",
            "Huntsville, AL",
            "Independence, MO",
            "Indianapolis, IN",
            "Inglewood, CA",
            "Irvine, CA",
            "Irving, TX",
            "Jackson, MS",
            "Jacksonville, FL",
            "Jersey City, NJ",
            "Joliet, IL",
            "Kansas City, KS",
            "Kansas City, MO",
            "Killeen, TX",
            "Knoxville, TN",
            "Lafayette, LA",
            "Lakewood, CO",
            "Lancaster, CA",
            "Lansing, MI",
            "Laredo, TX",
            "Las Vegas, NV",
            "Lexington, KY",
            "Lincoln, NE",
            "Little Rock, AR",
            "Long Beach, CA",
            "Los Angeles, CA",
            "Louisville, KY",
            "Lowell, MA",
            "Lubbock, TX",
            "Madison, WI",
            "Manchester, NH",
            "McAllen, TX",
            "Memphis, TN",
            "Mesa, AZ",
            "Mesquite, TX",
            "Miami, FL",
            "Milwaukee, WI",
            "Minneapolis, MN",
            "Miramar, FL",
            "Mobile, AL",
            "Modesto, CA",
            "Montgomery, AL",
            "Moreno Valley, CA",
            "Naperville, IL",
            "Nashville, TN",
            "New Haven, CT",
            "New Orleans, LA",
            "New York, NY",
            "Newark, NJ",
            "Newport News, VA",
            "Norfolk, VA",
            "Norman, OK",
            "North Las Vegas, NV",
            "Norwalk, CA",
            "Oakland, CA",
            "Oceanside, CA",
            "Oklahoma City, OK",
            "Olathe, KS",
            "Omaha, NE",
            "Ontario, CA",
            "Orange, CA",
            "Orlando, FL",
            "Overland Park, KS",
            "Oxnard, CA",
            "Palmdale, CA",
            "Pasadena, CA",
            "Pasadena, TX",
            "Paterson, NJ",
            "Pembroke Pines, FL",
            "Peoria, AZ",
            "Peoria, IL",
            "Philadelphia, PA",
            "Phoenix, AZ",
            "Pittsburgh, PA",
            "Plano, TX",
            "Pomona, CA",
            "Pompano Beach, FL",
            "Port St. Lucie, FL",
            "Portland, OR",
            "Portsmouth, VA",
            "Providence, RI",
            "Pueblo, CO",
            "Raleigh, NC",
            "Rancho Cucamonga, CA",
            "Reno, NV",
            "Richmond, CA",
            "Richmond, VA",
            "Riverside, CA",
            "Rochester, NY",
            "Rockford, IL",
            "Roseville, CA",
            "Sacramento, CA",
            "Salem, OR",
            "Salinas, CA",
            "Salt Lake City, UT",
            "San Antonio, TX",
            "San Bernardino, CA",
            "San Buenaventura, CA",
            "San Diego, CA",
            "San Francisco, CA",
            "San Jose, CA",
            "Santa Ana, CA",
            "Santa Clara, CA",
            "Santa Clarita, CA",
            "Santa Rosa, CA",
            "Savannah, GA",
            "Scottsdale, AZ",
            "Seattle, WA",
            "Shreveport, LA",
            "Simi Valley, CA",
            "Sioux Falls, SD",
            "South Bend, IN",
            "Spokane, WA",
            "Springfield, IL",
            "Springfield, MA",
            "Springfield, MO",
            "St. Louis, MO",
            "St. Paul, MN",
            "St. Petersburg, FL",
            "Stamford, CT",
            "Sterling Heights, MI",
            "Stockton, CA",
            "Sunnyvale, CA",
            "Syracuse, NY",
            "Tacoma, WA",
            "Tallahassee, FL",
            "Tampa, FL",
            "Tempe, AZ",
            "Thornton, CO",
            "Thousand Oaks, CA",
            "Toledo, OH",
            "Topeka, KS",
            "Torrance, CA",
            "Tucson, AZ",
            "Tulsa, OK",
            "Vallejo, CA",
            "Vancouver, WA",
            "Virginia Beach, VA",
            "Visalia, CA",
            "Waco, TX",
            "Warren, MI",
            "Washington, DC",
            "Waterbury, CT",
            "West Covina, CA",
            "West Valley City, UT",
            "Westminster, CO",
            "Wichita, KS",
            "Winston, NC",
            "Worcester, MA",
            "Yonkers, NY"});
            this.toolStripComboCities.Name = "toolStripComboCities";
            this.toolStripComboCities.Size = new System.Drawing.Size(121, 21);
            this.toolStripComboCities.ToolTipText = "Choose a city or type it in manually.  If your city is not listed, enter it in th" +
                "e following format:  \'city, state\' (ex. Hollywood,CA)";
            this.toolStripComboCities.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripComboCities_KeyDown);
            this.toolStripComboCities.TextChanged += new System.EventHandler(this.toolStripComboCities_TextChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(178, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::Weather.Properties.Resources.about;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::Weather.Properties.Resources.exit;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // alwaysOnTopToolStripMenuItem
            // 
            this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
            this.alwaysOnTopToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(166, 6);
            // 
            // disablemouseclicksToolStripMenuItem
            // 
            this.disablemouseclicksToolStripMenuItem.Name = "disablemouseclicksToolStripMenuItem";
            this.disablemouseclicksToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.disablemouseclicksToolStripMenuItem.Text = "Disable mouse clicks";
            // 
            // timerUpdate
            // 
            this.timerUpdate.Enabled = true;
            this.timerUpdate.Interval = 60000;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Current conditions and forecasts for over 140,000 US Cities";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // enableGlassBubbleToolStripMenuItem
            // 
            this.enableGlassBubbleToolStripMenuItem.Name = "enableGlassBubbleToolStripMenuItem";
            this.enableGlassBubbleToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.enableGlassBubbleToolStripMenuItem.Text = "Enable glass bubble";
            // 
            // frmWeather
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Name = "frmWeather";
            this.Text = "Form1";
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.frmWeather_MouseDoubleClick);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.MouseLeave += new System.EventHandler(this.frmWeather_MouseLeave);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmWeather_FormClosing);
            this.MouseHover += new System.EventHandler(this.frmWeather_MouseHover);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
