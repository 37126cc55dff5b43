/*
 * Shows a borderless, topmost splash window on its own STA background thread while the snap-in
 * starts, and closes it once a one-second timer has ticked three times. ShowSplashScreen starts
 * two threads: one creates the form and runs it modally, the other posts a fixed sequence of
 * startup messages with pauses between them. The static entry points share one form reference
 * under one lock and, when called from another thread, re-post themselves to the splash thread
 * with BeginInvoke. CloseSplash only closes once the tick count has reached its limit, while
 * CloseForm closes unconditionally and is what the timer calls.
 */
using System;

namespace SnapDriveSnapIn
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    using DevExpress.XtraEditors;
    using System.ComponentModel;
    using DevExpress.Utils;
    using SDManagedInterfaces;

    //Provides a generic splash screen for forms. 
    //Properly handles cross-thread violations on the splash screen. 
    //A three second auto close for the splash screen 
    public class SplashScreen : Form
    {
        /// <summary>
        /// Number of one-second ticks before the splash closes; CloseSplash compares the tick count
        /// against it too.
        /// </summary>
        private const int MAX_TIMER_INTERVAL = 3; //3 seconds
        private System.Windows.Forms.Timer AutoCloseTimer;
        
        //typical sizes of a splash screen is 361, 182
        private static SplashScreen ms_frmSplash = null;
        /// <summary>
        /// Thread that owns and pumps the splash form; cleared when the form is closed.
        /// </summary>
        private static Thread ms_oThread = null;
        private static Thread messageThread = null;
        /// <summary>
        /// Tick count shared by every instance; it is only incremented, never reset.
        /// </summary>
        private static int iTimerCnt = 0;
        /// <summary>
        /// Serialises SetProgressText, CloseSplash and CloseForm.
        /// </summary>
        private static readonly object objMutex = new object();

        private LabelControl labelControl1;
        private LabelControl VersionLabel;
        private LabelControl ProgressLabel;

        private IContainer components;

        public delegate void CloseSplashDelegate();
        public delegate void SetProgressTextDelegate(String szText);

        //Constructor 
        public SplashScreen()
        {
            // The timer starts at construction, so the countdown begins when the form is created
            // on the splash thread.
            InitializeComponent();
            this.AutoCloseTimer.Start();
            // Resizes the window to the background image, replacing the 361x182 designer size.
            this.ClientSize = this.BackgroundImage.Size;
            // Replaces the designer's fixed version text with the assembly version.
            this.VersionLabel.Text = GetVersionString();
        }   

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
            this.AutoCloseTimer = new System.Windows.Forms.Timer(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.VersionLabel = new DevExpress.XtraEditors.LabelControl();
            this.ProgressLabel = new DevExpress.XtraEditors.LabelControl();    
            this.SuspendLayout();
            // 
            // AutoCloseTimer   //This determines how long the SplashForm will be shown
            // 
            this.AutoCloseTimer.Interval = 1000;
            this.AutoCloseTimer.Tick += new System.EventHandler(this.AutoCloseTimer_Tick);        
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(63, 61);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(284, 23);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "SnapDrive for Windows";
            //
            //VersionLabel
            //
            this.VersionLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VersionLabel.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.VersionLabel.Appearance.Options.UseFont = true;
            this.VersionLabel.Appearance.Options.UseForeColor = true;
            this.VersionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.VersionLabel.Location = new System.Drawing.Point(298, 159);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new System.Drawing.Size(49, 11);
            this.VersionLabel.TabIndex = 7;
            this.VersionLabel.Text = "6.0.0.2123";
            //
            //ProgressLabel
            //
            this.ProgressLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProgressLabel.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.ProgressLabel.Appearance.Options.UseFont = true;
            this.ProgressLabel.Appearance.Options.UseForeColor = true;
            this.ProgressLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ProgressLabel.Location = new System.Drawing.Point(63, 82);
            this.ProgressLabel.Name = "ProgressLabel";
            this.ProgressLabel.Size = new System.Drawing.Size(240, 11);
            this.ProgressLabel.TabIndex = 8;
            this.ProgressLabel.Text = "Connecting to SnapDrive Web Service ...";
            this.ProgressLabel.Click += new System.EventHandler(this.ProgressLabel_Click);
            // 
            // SplashScreen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(361, 182);
            this.Controls.Add(this.ProgressLabel);
            this.Controls.Add(this.VersionLabel);
            this.Controls.Add(this.labelControl1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.TopMost = true;
            this.ResumeLayout(false);
        } 
        public static string GetVersionString()
        {
            string szVersion = "6.0.0.0";

            try
            {
                System.Reflection.Assembly asbl = System.Reflection.Assembly.GetExecutingAssembly();
                System.Reflection.AssemblyName asm = asbl.GetName();
                System.Version ver = asm.Version;
                szVersion = ver.Major.ToString() + "." + ver.Minor.ToString() + "." + ver.Build.ToString() + "." + ver.MinorRevision.ToString();
            }
            catch (System.Exception e)
            {
                LogUtility.WriteLog("GetExecutingAssembly method returned an Error, Reason = " + e.Message);
            }
            return szVersion;
        }

        /// <summary>
        /// Does nothing while a splash form exists; otherwise starts the display thread and the
        /// message thread.
        /// </summary>
        public static void ShowSplashScreen()
        {
            if (ms_frmSplash != null)
            {
                return;
            }

            ms_oThread = new Thread(new ThreadStart(SplashScreen.ShowForm));
            // Background so it cannot keep the process alive; STA because a Windows Forms dialog
            // needs a single-threaded apartment.
            ms_oThread.IsBackground = true;
            ms_oThread.SetApartmentState(ApartmentState.STA);

            // Left as a foreground thread; its sleeps add up to 4.6 seconds.
            messageThread = new Thread(new ThreadStart(SplashScreen.MessageThread));

            LogUtility.WriteLog("SplashScreen::ShowForm Thread started");
            ms_oThread.Start();
            messageThread.Start();
        }

        public static SplashScreen SplashForm
        {
            get
            {
                return ms_frmSplash;
            }
        }

        private static void ShowForm()
        {
            ms_frmSplash = new SplashScreen();
            LogUtility.WriteLog("SplashScreen::ShowForm called");
            // ShowDialog runs this thread's message loop until the form closes, which is what lets
            // timer ticks and BeginInvoke calls run.
            ms_frmSplash.ShowDialog();
        }

        /// <summary>
        /// Sleeps total 4.6 seconds (2 x 800 ms + 6 x 500 ms); messages posted once the form has
        /// closed find no form and are only logged.
        /// </summary>
        private static void MessageThread()
        {
            SetProgressText("Creating Web Service Channel Factory...");
            Thread.Sleep(800);
            SetProgressText("Initializing Web Service Client Channels...");
            Thread.Sleep(800);
            SetProgressText("Creating Web Service Callback channels...");
            Thread.Sleep(500);
            SetProgressText("Initializing Remote Host Management Engine...");
            Thread.Sleep(500);            
            SetProgressText("Initializing SnapDrive SnapIn...");            
            Thread.Sleep(500);            
            SetProgressText("Loading SnapDrive SnapIn Resources...");
            Thread.Sleep(500);
            SetProgressText("Restoring SnapDrive Column Layout...");
            Thread.Sleep(500);
            SetProgressText("Updating SnapDrive SnapIn Controls...");
            Thread.Sleep(500);
        }


        /// <summary>
        /// Callable from any thread: off the splash thread it queues itself with BeginInvoke and
        /// returns without waiting; on it, it sets the label and forces a repaint. A null form
        /// means not yet created or already closed, and the text is dropped.
        /// </summary>
        public static void SetProgressText(string szText)
        {
            lock (objMutex)
            {
                try
                {
                    LogUtility.WriteLog("SplashScreen::SetProgressText is called from MMC with message = " + szText);
                    if (ms_frmSplash == null)
                    {
                        LogUtility.WriteLog("SetProgressText called with message returned because splash is already closed");
                        return;
                    }

                    if (ms_frmSplash.InvokeRequired)
                    {
                        ms_frmSplash.BeginInvoke(new SetProgressTextDelegate(SetProgressText), new object[] { szText });
                        return;
                    }

                    if (ms_frmSplash != null && !ms_frmSplash.IsDisposed)
                    {
                        ms_frmSplash.ProgressLabel.Text = szText;
                        ms_frmSplash.Refresh();
                    }
                }
                catch (System.Exception e)
                {
                    DevExpress.XtraEditors.XtraMessageBoxEx.Show(e.Message, "SnapDrive Splash", MessageBoxButtons.OK);
                }
                finally
                {
                    LogUtility.WriteLog("SplashScreen::SetProgressText called from MMC returned");
                }
            }
        }

        //Called by MMC
        public static void CloseSplash()
        {
            // Closes only when the tick count equals MAX_TIMER_INTERVAL; an earlier call logs and
            // returns, leaving the timer to close the form. Off the splash thread it re-posts
            // itself and returns.
            lock (objMutex)
            {
                LogUtility.WriteLog("SplashScreen::CloseSplash is called from MMC");
                try
                {
                    if (ms_frmSplash == null)
                    {
                        LogUtility.WriteLog("SplashScreen::CloseSplash returned because splash is already closed");
                        return;
                    }

                    if (ms_frmSplash.InvokeRequired)
                    {
                        ms_frmSplash.BeginInvoke(new CloseSplashDelegate(CloseSplash), new object[] { });
                        return;
                    }

                    if (iTimerCnt != MAX_TIMER_INTERVAL)
                    {
                        LogUtility.WriteLog("SplashScreen::CloseSplash don't close the splash, because timer is not hit");
                        return;
                    }

                    if (ms_frmSplash != null && !ms_frmSplash.IsDisposed)
                    {
                        ms_frmSplash.Close();
                        ms_frmSplash.Dispose();
                        ms_oThread = null;
                        ms_frmSplash = null;
                    }
                }
                catch (System.Exception e)
                {
                    DevExpress.XtraEditors.XtraMessageBoxEx.Show(e.Message, "SnapDrive Splash", MessageBoxButtons.OK);
                }
                finally
                {
                    LogUtility.WriteLog("SplashScreen::CloseSplash called from MMC returned");
                }
            }
        }

        //Closes the splash form thread
        //This is valid only when autoclose time reached maximum iterations 
        // This is called from MMC
        public static void CloseForm()
        {
            // Closes and disposes the form without checking the count, then clears both static
            // references so ShowSplashScreen can create a new one. When called from the timer it
            // already runs on the splash thread.
            lock (objMutex)
            {
                try
                {
                    LogUtility.WriteLog("SplashScreen::CloseForm called");
                    if (ms_frmSplash != null && !ms_frmSplash.IsDisposed)
                    {
                        ms_frmSplash.Close();
                        ms_frmSplash.Dispose();
                        ms_oThread = null;
                        ms_frmSplash = null;
                    }
                }
                catch (System.Exception e)
                {
                    DevExpress.XtraEditors.XtraMessageBoxEx.Show(e.Message, "SnapDrive Splash", MessageBoxButtons.OK);
                }
                finally
                {
                    LogUtility.WriteLog("SplashScreen::CloseForm done");
                }
            }
        }
        
        //Called back from autoclose event - timer
        //called only once - to close the splash after autoclose time (MAX_TIMER_INTERVAL) seconds
        private void AutoCloseTimer_Tick(object sender, EventArgs e)
        {
            // Runs on the splash thread once per second; the third tick closes the form through
            // CloseForm.
            iTimerCnt++;
            if (iTimerCnt == MAX_TIMER_INTERVAL)
            {
                LogUtility.WriteLog("AutoCloseTimer_Tick reached the maximum, so closing");
                CloseForm();
                LogUtility.WriteLog("AutoCloseTimer_Tick done");
            }
        }

        private void ProgressLabel_Click(object sender, EventArgs e)
        {

        }
    }
}
