/*
 * Part of the main ribbon window: menu handlers that open child forms, the application-button
 * blink animation, ribbon bar visibility and disposal. Most open handlers follow one pattern. They
 * search Application.OpenForms for a form of the exact type and activate it if found. Otherwise
 * they create it as a maximized MDI child of this window and collapse the application button menu.
 * The animation methods share the fields animationFrames, frameIndex and loopsRemaining, and
 * SetAnimationClip must run before StartAnimation.
 */
using DevComponents.DotNetBar;
using TelvoLio.DBUpdate;
using TelvoLio.DYMO;
using TelvoLio.NFA;
using TelvoLio.Notifications;
using TelvoLio.Option;
using TelvoLio.Sandbox;
using TelvoLio.Seller;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : RibbonForm
    {
        private void ShowSellerForm(object sender, EventArgs e)
        {
            // Runs before the script check, so it happens whether or not the seller form ends up
            // opening.
            Helpers.ActivateAdapter(1);
            // The seller form opens only while a script is running; otherwise the user gets a
            // message box and no form is created.
            if (Globals.ScriptRunning())
            {
                foreach (Form form in Application.OpenForms)
                {
                    // The exact type comparison means a subclass of F4473Seller would not count as
                    // an existing instance.
                    if (form.GetType() == typeof(F4473Seller))
                    {
                        form.Activate();
                        return;
                    }
                }
                F4473Seller f4473Seller = new F4473Seller();
                f4473Seller.MdiParent = this;
                f4473Seller.WindowState = FormWindowState.Maximized;
                f4473Seller.Show();
                f4473Seller.BringToFront();
                applicationButton.Expanded = false;
                return;
            }
            Globals.DanMessageBox("No Active Scripts!", "No Scripts Running");
        }

        private void OpenAddLabel(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(TelvoLio.DYMO.AddLabel))
                {
                    form.Activate();
                    return;
                }
            }
            TelvoLio.DYMO.AddLabel addLabel = new TelvoLio.DYMO.AddLabel();
            addLabel.MdiParent = this;
            addLabel.WindowState = FormWindowState.Maximized;
            addLabel.Show();
            addLabel.BringToFront();
            applicationButton.Expanded = false;
        }

        private void OpenAddNotice(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(AddNotice))
                {
                    form.Activate();
                    return;
                }
            }
            AddNotice addNotice = new AddNotice();
            addNotice.MdiParent = this;
            addNotice.WindowState = FormWindowState.Maximized;
            addNotice.Show();
            addNotice.BringToFront();
            applicationButton.Expanded = false;
        }

        private void OnPlaceholderClick2(object sender, EventArgs e)
        {
        }

        private void OnSpareClick(object sender, EventArgs e)
        {
        }

        private void OpenSandboxConcept(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(Concept1))
                {
                    form.Activate();
                    return;
                }
            }
            Concept1 concept = new Concept1();
            concept.MdiParent = this;
            concept.WindowState = FormWindowState.Maximized;
            concept.Show();
            concept.BringToFront();
            applicationButton.Expanded = false;
        }

        private void ShowInfoDialog(object sender, EventArgs e)
        {
            Helpers.ActivateAdapter(this, 940, 72);
        }

        private void LoadRibbonState(object sender, EventArgs e)
        {
            Helpers.RemoveLabels(this);
        }

        public void SetAnimationClip()
        {
            // Seven frames play Blink1 to Blink4 and then back through Blink3 and Blink2, so one
            // loop runs out and back. The image returns to the base icon when the animation ends.
            animationFrames = new Image[7];
            animationFrames[0] = Resources.ZenreLor_Central_16x16;
            animationFrames[1] = Resources.ZenreLor_Central_16x16_Blink1;
            animationFrames[2] = Resources.ZenreLor_Central_16x16_Blink2;
            animationFrames[3] = Resources.ZenreLor_Central_16x16_Blink3;
            animationFrames[4] = Resources.ZenreLor_Central_16x16_Blink4;
            animationFrames[5] = Resources.ZenreLor_Central_16x16_Blink3;
            animationFrames[6] = Resources.ZenreLor_Central_16x16_Blink2;
        }

        public void StartAnimation(int interval, int loopCount)
        {
            // Guards against StartAnimation being called before SetAnimationClip has filled the
            // frame array.
            if (animationFrames == null)
            {
                throw new Exception(Resources.AnimationNotSetUp);
            }
            // frameIndex is not reset here, so a restart after StopAnimation continues from the
            // frame where the sequence stopped.
            loopsRemaining = loopCount;
            animationTimer.Interval = interval;
            animationTimer.Start();
        }

        private void OnAnimationTick(object sender, EventArgs e)
        {
            // Each loop takes eight ticks: seven ticks show frames 0 to 6, and the eighth finds
            // frameIndex equal to 7 and wraps to 0. With loopCount 2, tick 8 lowers loopsRemaining
            // to 1 and tick 16 stops the timer. A loopCount of 0 or 1 plays a single loop.
            if (frameIndex < animationFrames.Length)
            {
                applicationButton.Image = animationFrames[frameIndex];
                frameIndex += 1;
                return;
            }
            frameIndex = 0;
            if (loopsRemaining <= 1)
            {
                animationTimer.Stop();
                // After the last loop, the base icon is restored so the button does not stay on
                // the final blink frame.
                applicationButton.Image = Resources.ZenreLor_Central_16x16;
            }
            else
            {
                loopsRemaining--;
            }
        }

        public void StopAnimation()
        {
            animationTimer.Stop();
            applicationButton.Image = Resources.ZenreLor_Central_16x16;
        }

        private void OpenOptionsForm(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(OptionsForm))
                {
                    form.Activate();
                    return;
                }
            }
            OptionsForm optionsForm = new OptionsForm();
            // Handlers are attached only when a new OptionsForm is created, so activating an
            // existing instance never subscribes them twice. Each switch's ValueChanged event is
            // routed to a handler on this window.
            optionsForm.switchButtonSecurity.ValueChanged += HandleSettingSwitchToggled;
            optionsForm.switchButtonComplexManufacturing.ValueChanged += RefreshRibbonState;
            optionsForm.switchButtonNFA.ValueChanged += OnRefreshClick;
            optionsForm.switchButtonStateWait.ValueChanged += SaveSwitchSettingAndRefresh;
            optionsForm.switchButtonQuickBooks.ValueChanged += OnRefreshClick2;
            optionsForm.MdiParent = this;
            optionsForm.WindowState = FormWindowState.Maximized;
            // When the options form closes, SaveStateOnClose runs on this window.
            optionsForm.FormClosing += SaveStateOnClose;
            optionsForm.Show();
            optionsForm.BringToFront();
            applicationButton.Expanded = false;
        }

        /// <summary>
        /// With the default of true every listed bar is passed to the helper with true. Calling
        /// with false passes false for the same set.
        /// </summary>
        public void toggleRibbonBars(bool state = true)
        {
            Helpers.SetRibbonBarVisisble(ribbonBar02, state);
            Helpers.SetRibbonBarVisisble(TopRibbonBar, state);
            Helpers.SetRibbonBarVisisble(ribbonBar13, state);
            Helpers.SetRibbonBarVisisble(ribbonBar14, state);
            Helpers.SetRibbonBarVisisble(ribbonBar16, state);
            Helpers.SetRibbonBarVisisble(ribbonBar20, state);
            Helpers.SetRibbonBarVisisble(ribbonBar22, state);
            Helpers.SetRibbonBarVisisble(ribbonBar03, state);
            Helpers.SetRibbonBarVisisble(ribbonBar06, state);
            Helpers.SetRibbonBarVisisble(SecondaryRibbonBar, state);
            Helpers.SetRibbonBarVisisble(ribbonBar04, state);
            Helpers.SetRibbonBarVisisble(ribbonBar05, state);
            Helpers.SetRibbonBarVisisble(ribbonBar21, state);
            Helpers.SetRibbonBarVisisble(ribbonBar08, state);
            Helpers.SetRibbonBarVisisble(ribbonBar10, state);
            Helpers.SetRibbonBarVisisble(ribbonBar07, state);
            Helpers.SetRibbonBarVisisble(ribbonBar15, state);
            Helpers.SetRibbonBarVisisble(firstRibbonBar, state);
            Helpers.SetRibbonBarVisisble(ribbonBar11, state);
            Helpers.SetRibbonBarVisisble(ribbonBar12, state);
            Helpers.SetRibbonBarVisisble(ribbonBar18, state);
            Helpers.SetRibbonBarVisisble(ribbonBar17, state);
            Helpers.SetRibbonBarVisisble(ribbonBar23, state);
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose (disposing true), not on
            // the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
