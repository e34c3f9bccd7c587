/*
 * A borderless splash form that reveals three logo pictures in turn and then closes itself. The
 * constructor reads placement bounds, builds the controls, and puts the pictures at random points
 * inside those bounds. The Load handler fills label1 and labelRegisteredFFL and runs two calls
 * against one DataAccess instance. Each timer tick reads the shared elapsed counter. Exact counter
 * values show a picture or swap the reflection image, and once the counter passes a configured
 * limit the form closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using TelvoLio.Utility; 
using Singletons;

namespace TelvoLio.Core.UI
{
    /// <summary>
    /// The timer, the Load handler and the constructor all act on the controls that
    /// InitializeComponent creates, so InitializeComponent has to run before any of them.
    /// </summary>
    public class SplashScreen : System.Windows.Forms.Form
    {

        #region Private Attributes

        /// <summary>
        /// Field initializers run before the constructor body, so this connection object is built
        /// before the bounds are read and before InitializeComponent runs.
        /// </summary>
        DBConnect MyDB = new DBConnect(StringResources.GetString(10613));
        /// <summary>
        /// elapsed is never given a starting value, so it begins at 0 and the first tick lands on
        /// case 0. The four bounds are assigned at the top of the constructor.
        /// </summary>
        int       elapsed, minX, minY, maxX, maxY;

        /// <summary>
        /// One shared Random makes the successive Next calls below differ. On .NET Framework,
        /// several Random instances created in quick succession can share a time-based seed and
        /// repeat values.
        /// </summary>
        Random    r = new Random();
        /// <summary>
        /// timer1 is created with this container, which makes the container its owner. Disposing
        /// the container in Dispose therefore disposes the timer as well.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer   timer1;
        private LabelX label1;
        private LabelX label2;
        public  LabelX labelRegisteredOwner;
        public  LabelX labelRegisteredCompany;
        public  LabelX labelRegisteredFFL;
        private PictureBox logo;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private DevComponents.DotNetBar.Controls.ReflectionImage reflectionImage2;

        #endregion

        #region Constructor

        /// <summary>
        /// The bounds are read before InitializeComponent, and the logo positions are set after it.
        /// The designer code assigns fixed Locations, which would overwrite the random ones if the
        /// order were swapped.
        /// </summary>
        public SplashScreen()
        {
            // General properties
            this.minX = IntConstants.GetFlag(99680);
            // logo and pictureBox1 draw their random points from the same minX..maxX and
            // minY..maxY ranges, so they may overlap.
            this.minY = IntConstants.GetFlag(99684);
            this.maxX = IntConstants.GetFlag(99688);
            this.maxY = IntConstants.GetFlag(99692);

            // InitializeComponent will set all form properties
            InitializeComponent();

            // Applied after InitializeComponent so it acts on the fully built form.
            this.SetStyle((ControlStyles)IntConstants.GetFlag(99696), IntConstants.GetFlag(99700) != 0);

            // Transparency color (make it the same or very close to the background of the branding image)
            this.TransparencyKey = Color.FromArgb(
                IntConstants.GetFlag(99704),
                IntConstants.GetFlag(99708),
                IntConstants.GetFlag(99712));

            // Randomly positioned pictures holding the logo
            this.logo.Location = new System.Drawing.Point(
                r.Next(minX, maxX), 
                r.Next(minY, maxY));
            // Random.Next(min, max) never returns max. It returns min when the two are equal and
            // throws ArgumentOutOfRangeException when min > max, so the configured bounds must
            // keep min ≤ max.
            this.pictureBox1.Location = new System.Drawing.Point(
                r.Next(minX, maxX), 
                r.Next(minY, maxY));
            // pictureBox2 uses its own bounds instead of minX..maxY.
            this.pictureBox2.Location = new System.Drawing.Point(
                r.Next(IntConstants.GetFlag(99716), IntConstants.GetFlag(99720)),
                r.Next(IntConstants.GetFlag(99724), IntConstants.GetFlag(99728)));

            // Runs last in the constructor, so it receives the form after both the designer values
            // and the random positions are in place.
            Singletons.Anchor.Run(this);
        }
        #endregion

        /// <summary>
        /// Wired to Load in InitializeComponent, so it runs once, after the constructor and before
        /// the form is first shown.
        /// </summary>
        private void SplashScreen_Load(object sender, EventArgs e)
        {
            // Any failure here is swallowed. label1 then keeps the designer text set in
            // InitializeComponent, and labelRegisteredFFL stays empty, since the designer gives it
            // no text.
            try
            {
                // Passes the same resource string the designer gives label1, together with the
                // value of the nested chain that the two calls below also take as their fourth
                // argument.
                label1.Text = InstanceHolder10910.Run(StringResources.GetString(383046),
                    StaticHolder013.Apply(SingletonHolder053.Apply(InstanceHolder1039.Apply(SingletonHolder0715.Run()))));
                // The finally block disposes db even when either call below throws. A null db is
                // skipped.
                DataAccess db = DataAccessFactory.Run();
                try
                {
                    // Runs before the call below it. If this call throws, the second call is
                    // skipped, db is still disposed, and the outer catch leaves labelRegisteredFFL
                    // unset. Only this call receives the extra boolean built from flag 99248.
                    SelfHolder004.Apply(db,
                        SingletonHolder011.Run(),
                        StringResources.GetString(314116),
                        StaticHolder013.Apply(SingletonHolder053.Apply(InstanceHolder1039.Apply(SingletonHolder0715.Run()))),
                        IntConstants.GetFlag(99248) != 0);
                    // Receives the same db, the same first value, the same resource string and the
                    // same chain value as the call above.
                    SingletonHolder0825.Apply(db,
                        SingletonHolder011.Run(),
                        StringResources.GetString(314116),
                        StaticHolder013.Apply(SingletonHolder053.Apply(InstanceHolder1039.Apply(SingletonHolder0715.Run()))));
                }
                finally { if (db != null) db.Dispose(); }
                // The same expression is evaluated twice, once for the test and once for the text.
                // Both calls must see the same state for the label to match the check.
                if (!SingletonHolder0036.Run(StaticHolder013.Apply(SingletonHolder0132.Apply(
                        InstanceHolder044.Apply(InstanceHolder713.Apply(SelfHolder110.Run()), IntConstants.GetFlag(99252)),
                        StringResources.GetString(11928)))))
                {
                    labelRegisteredFFL.Text = StaticHolder013.Apply(SingletonHolder0132.Apply(
                        InstanceHolder044.Apply(InstanceHolder713.Apply(SelfHolder110.Run()), IntConstants.GetFlag(99256)),
                        StringResources.GetString(11928)));
                }
                else
                {
                    // Clears the label so nothing from a previous value is shown.
                    labelRegisteredFFL.Text = "";
                }
            }
            catch
            {
                // Not an important error, so no message
            }
        }

        /// <summary>
        /// Runs once per timer interval. The close check comes before the switch, and Close() does
        /// not return early, so the expiring tick still runs the switch and the increment.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Checks every tick to see if the time elapsed is greater than 
            // the total amount of time.
            if (elapsed > IntConstants.GetFlag(99260))
            {
                // Close() disposes the form, and timer1 with it through components, so no further
                // ticks follow.
                Close();   // Close the form if its duration has expired.
            }

            // Monitors the current count and changes things depending on its value.
            switch (elapsed)
            {
                // Cases match only exact values of elapsed. The step added at the end of each tick
                // therefore decides which cases ever fire. Any step other than one skips some of
                // them.
                case 0:
                    {
                        // Ticks 0, 2, 4 and 6 may each replace the reflection image. Later ticks
                        // overwrite earlier ones, so the last matching check decides the final
                        // image.
                        if (InstanceHolder10710.HasRole())
                        {
                            MirePoolHolder.Apply(reflectionImage2, SingletonHolder0283.Run());
                        }
                        break;
                    }
                case 1:   // 1st picture visible
                    {
                        // Cases 1, 3 and 5 each set one picture's visibility from its own flag and
                        // then pass that picture to the same helper.
                        logo.Visible = IntConstants.GetFlag(99264) != 0;
                        InstanceHolder0045.Apply(logo);
                        break;
                    }
                case 2:
                    {
                        if (InstanceHolder843.Run())
                        {
                            MirePoolHolder.Apply(reflectionImage2, SingletonHolder077.Run());
                        }
                        break;
                    }
                case 3:   // 2nd picture visible 
                    {
                        pictureBox1.Visible = IntConstants.GetFlag(99268) != 0;
                        InstanceHolder0045.Apply(pictureBox1);
                        break;
                    }
                case 4:
                    {
                        if (SelfHolder120.Run())
                        {
                            MirePoolHolder.Apply(reflectionImage2, SelfHolder104.Run());
                        }
                        break;
                    }
                case 5:   // 3rd picture visible
                    {
                        pictureBox2.Visible = IntConstants.GetFlag(99272) != 0;
                        InstanceHolder0045.Apply(pictureBox2);
                        break;
                    }
                case 6:
                    {
                        // InstanceHolder0872.Run() is called twice on this tick, once as an
                        // argument here and once for the test below.
                        Holder021.Run(StringResources.GetString(383063), InstanceHolder0872.Run());
                        if (InstanceHolder0872.Run())
                        {
                            MirePoolHolder.Apply(reflectionImage2, FjordHolder.Run());
                        }
                        break;
                    }
            }

            // Increments the Counter
            elapsed += IntConstants.GetFlag(99276);
            // Runs on every tick after the increment, including the tick on which Close() was
            // called.
            InstanceHolder52.Run();
        }

        /// <summary>
        /// components owns timer1, so disposing it here stops the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only when the form is disposed explicitly, which is the only case
            // where the managed container may be touched. Finalizer calls skip straight to the
            // base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        #region Visual Designer (SplashScreen custom code)

        /// <summary>
        /// The BeginInit and SuspendLayout calls pair with the EndInit and ResumeLayout calls at
        /// the end, so the property changes in between are applied together. The order in
        /// Controls.AddRange sets the z-order: pictureBox2, added first, sits on top, and
        /// reflectionImage2, added last, sits behind all the others. For example, with a counter
        /// step of 1 and a limit of 7, ticks at 0 through 7 run, and the tick at 8 closes the form.
        /// With a step of 2, only cases 0, 2, 4 and 6 ever match, so none of the pictures is shown.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
            timer1 = new System.Windows.Forms.Timer(components);
            label1 = new LabelX();
            label2 = new LabelX();
            labelRegisteredOwner = new LabelX();
            labelRegisteredCompany = new LabelX();
            labelRegisteredFFL = new LabelX();
            logo = new PictureBox();
            pictureBox1 = new PictureBox();
            pictureBox2 = new PictureBox();
            reflectionImage2 = new DevComponents.DotNetBar.Controls.ReflectionImage();

            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            SuspendLayout();

            // Timer1
            this.timer1.Enabled = IntConstants.GetFlag(99280) != 0;
            this.timer1.Interval = IntConstants.GetFlag(99284);
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.BackColor = SingletonHolder0506.Run();
            this.label1.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(99288);
            this.label1.Font = new System.Drawing.Font(StringResources.GetString(132906),
                IntConstants.GetFloat(99292), (System.Drawing.FontStyle)IntConstants.GetFlag(99296),
                (System.Drawing.GraphicsUnit)IntConstants.GetFlag(99300), ((byte)(IntConstants.GetFlag(99304))));
            this.label1.ForeColor = StaticHolder139.Run();
            this.label1.Location = new System.Drawing.Point(IntConstants.GetFlag(99308), IntConstants.GetFlag(99312));
            this.label1.Name = StringResources.GetString(383094);
            this.label1.Size = new System.Drawing.Size(IntConstants.GetFlag(99316), IntConstants.GetFlag(99320));
            this.label1.TabIndex = IntConstants.GetFlag(99324);
            this.label1.Text = StringResources.GetString(383046);
            // 
            // label2
            // 
            this.label2.BackColor = SingletonHolder0506.Run();
            this.label2.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(99328);
            this.label2.Font = new System.Drawing.Font(StringResources.GetString(132906),
                IntConstants.GetFloat(99332), (System.Drawing.FontStyle)IntConstants.GetFlag(99336),
                (System.Drawing.GraphicsUnit)IntConstants.GetFlag(99340), ((byte)(IntConstants.GetFlag(99344))));
            this.label2.ForeColor = StaticHolder139.Run();
            this.label2.Location = new System.Drawing.Point(IntConstants.GetFlag(99348), IntConstants.GetFlag(99352));
            this.label2.Name = StringResources.GetString(133379);
            this.label2.Size = new System.Drawing.Size(IntConstants.GetFlag(99356), IntConstants.GetFlag(99360));
            this.label2.TabIndex = IntConstants.GetFlag(99364);
            this.label2.Text = StringResources.GetString(383119);
            // 
            // labelRegisteredOwner
            // 
            this.labelRegisteredOwner.BackColor = SingletonHolder0506.Run();
            this.labelRegisteredOwner.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(99368);
            this.labelRegisteredOwner.Font = new System.Drawing.Font(StringResources.GetString(132906),
                IntConstants.GetFloat(99372), (System.Drawing.FontStyle)IntConstants.GetFlag(99376),
                (System.Drawing.GraphicsUnit)IntConstants.GetFlag(99380), ((byte)(IntConstants.GetFlag(99384))));
            this.labelRegisteredOwner.ForeColor = StaticHolder139.Run();
            this.labelRegisteredOwner.Location = new System.Drawing.Point(IntConstants.GetFlag(99388), IntConstants.GetFlag(99392));
            this.labelRegisteredOwner.Name = StringResources.GetString(383176);
            this.labelRegisteredOwner.Size = new System.Drawing.Size(IntConstants.GetFlag(99396), IntConstants.GetFlag(99400));
            this.labelRegisteredOwner.TabIndex = IntConstants.GetFlag(99404);
            this.labelRegisteredOwner.Text = StringResources.GetString(383217);
            this.labelRegisteredOwner.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(99408);
            // 
            // labelRegisteredCompany
            // 
            this.labelRegisteredCompany.BackColor = SingletonHolder0506.Run();
            this.labelRegisteredCompany.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(99412);
            this.labelRegisteredCompany.Font = new System.Drawing.Font(StringResources.GetString(132906),
                IntConstants.GetFloat(99416), (System.Drawing.FontStyle)IntConstants.GetFlag(99420),
                (System.Drawing.GraphicsUnit)IntConstants.GetFlag(99424), ((byte)(IntConstants.GetFlag(99428))));
            this.labelRegisteredCompany.ForeColor = StaticHolder139.Run();
            this.labelRegisteredCompany.Location = new System.Drawing.Point(IntConstants.GetFlag(99432), IntConstants.GetFlag(99436));
            this.labelRegisteredCompany.Name = StringResources.GetString(383244);
            this.labelRegisteredCompany.Size = new System.Drawing.Size(IntConstants.GetFlag(99440), IntConstants.GetFlag(99444));
            this.labelRegisteredCompany.TabIndex = IntConstants.GetFlag(99448);
            this.labelRegisteredCompany.Text = StringResources.GetString(383289);
            this.labelRegisteredCompany.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(99452);
            // 
            // labelRegisteredFFL
            // 
            this.labelRegisteredFFL.BackColor = SingletonHolder0506.Run();
            this.labelRegisteredFFL.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(99456);
            this.labelRegisteredFFL.Font = new System.Drawing.Font(StringResources.GetString(132906),
                IntConstants.GetFloat(99460), (System.Drawing.FontStyle)IntConstants.GetFlag(99464),
                (System.Drawing.GraphicsUnit)IntConstants.GetFlag(99468), ((byte)(IntConstants.GetFlag(99472))));
            this.labelRegisteredFFL.ForeColor = SingletonHolder1174.Run();
            this.labelRegisteredFFL.Location = new System.Drawing.Point(IntConstants.GetFlag(99476), IntConstants.GetFlag(99480));
            this.labelRegisteredFFL.Name = StringResources.GetString(383300);
            this.labelRegisteredFFL.Size = new System.Drawing.Size(IntConstants.GetFlag(99484), IntConstants.GetFlag(99488));
            this.labelRegisteredFFL.TabIndex = IntConstants.GetFlag(99492);
            this.labelRegisteredFFL.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(99496);
            // 
            // logo
            // 
            this.logo.BackColor = SingletonHolder0506.Run();
            this.logo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(383337))));
            this.logo.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)IntConstants.GetFlag(99500);
            this.logo.Location = new System.Drawing.Point(IntConstants.GetFlag(99504), IntConstants.GetFlag(99508));
            this.logo.Name = StringResources.GetString(383404);
            this.logo.Size = new System.Drawing.Size(IntConstants.GetFlag(99512), IntConstants.GetFlag(99516));
            this.logo.TabIndex = IntConstants.GetFlag(99520);
            this.logo.TabStop = IntConstants.GetFlag(99524) != 0;
            this.logo.Visible = IntConstants.GetFlag(99528) != 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = SingletonHolder0506.Run();
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(383439))));
            this.pictureBox1.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)IntConstants.GetFlag(99532);
            this.pictureBox1.Location = new System.Drawing.Point(IntConstants.GetFlag(99536), IntConstants.GetFlag(99540));
            this.pictureBox1.Name = StringResources.GetString(383506);
            this.pictureBox1.Size = new System.Drawing.Size(IntConstants.GetFlag(99544), IntConstants.GetFlag(99548));
            this.pictureBox1.TabIndex = IntConstants.GetFlag(99552);
            this.pictureBox1.TabStop = IntConstants.GetFlag(99556) != 0;
            this.pictureBox1.Visible = IntConstants.GetFlag(99560) != 0;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = SingletonHolder0506.Run();
            this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(383541))));
            this.pictureBox2.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)IntConstants.GetFlag(99564);
            this.pictureBox2.Location = new System.Drawing.Point(IntConstants.GetFlag(99568), IntConstants.GetFlag(99572));
            this.pictureBox2.Name = StringResources.GetString(383612);
            this.pictureBox2.Size = new System.Drawing.Size(IntConstants.GetFlag(99576), IntConstants.GetFlag(99580));
            this.pictureBox2.TabIndex = IntConstants.GetFlag(99584);
            this.pictureBox2.TabStop = IntConstants.GetFlag(99588) != 0;
            this.pictureBox2.Visible = IntConstants.GetFlag(99592) != 0;
            // 
            // reflectionImage2
            // 
            this.reflectionImage2.BackColor = SingletonHolder0506.Run();
            this.reflectionImage2.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(99596);
            this.reflectionImage2.BackgroundStyle.TextAlignment = (DevComponents.DotNetBar.eStyleTextAlignment)IntConstants.GetFlag(99600);
            this.reflectionImage2.Location = new System.Drawing.Point(IntConstants.GetFlag(99604), IntConstants.GetFlag(99608));
            this.reflectionImage2.Name = StringResources.GetString(383651);
            this.reflectionImage2.Size = new System.Drawing.Size(IntConstants.GetFlag(99612), IntConstants.GetFlag(99616));
            this.reflectionImage2.TabIndex = IntConstants.GetFlag(99620);
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.GetFloat(99624), IntConstants.GetFloat(99628));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.GetFlag(99632);
            this.BackColor = System.Drawing.Color.FromArgb(IntConstants.GetFlag(99636), IntConstants.GetFlag(99640), IntConstants.GetFlag(99644));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(383692))));
            this.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)IntConstants.GetFlag(99648);
            this.ClientSize = new System.Drawing.Size(IntConstants.GetFlag(99652), IntConstants.GetFlag(99656));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                             this.pictureBox2, this.pictureBox1, this.logo, 
                                                                             this.labelRegisteredFFL, this.labelRegisteredCompany,
                                                                             this.labelRegisteredOwner, 
                                                                             this.label2, this.label1,
                                                                             this.reflectionImage2});
            this.DoubleBuffered = IntConstants.GetFlag(99660) != 0;
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)IntConstants.GetFlag(99664);
            this.Name = StringResources.GetString(383735);
            this.ShowInTaskbar = IntConstants.GetFlag(99668) != 0;
            this.StartPosition = (System.Windows.Forms.FormStartPosition)IntConstants.GetFlag(99672);
            this.Text = StringResources.GetString(383735);
            this.Load += new System.EventHandler(this.SplashScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ResumeLayout(IntConstants.GetFlag(99676) != 0);

        }
        #endregion
    }
}
