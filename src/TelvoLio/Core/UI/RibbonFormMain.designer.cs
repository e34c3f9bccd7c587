using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : DevComponents.DotNetBar.RibbonForm
    {
        private void HandleLoginClick(object sender, System.EventArgs e)
        {
            user_id = Singletons.IntConstants.GetFlag(91020);
            Singletons.SingletonHolder0605.SetVisible(buttonNew, Singletons.IntConstants.GetFlag(91024) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonLanguage, Singletons.IntConstants.GetFlag(91028) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonHelp, Singletons.IntConstants.GetFlag(91032) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonLayoutLoad, Singletons.IntConstants.GetFlag(91036) != 0);
            Singletons.SingletonHolder0605.SetVisible(ThirdStatusButton, Singletons.IntConstants.GetFlag(91040) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonViewGrid, Singletons.IntConstants.GetFlag(91044) != 0);
            Singletons.SingletonHolder0605.SetVisible(FirstStatusButton, Singletons.IntConstants.GetFlag(91048) != 0);
            Singletons.SingletonHolder0605.SetVisible(SecondStatusButton, Singletons.IntConstants.GetFlag(91052) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonExportPdf, Singletons.IntConstants.GetFlag(91056) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonScan, Singletons.IntConstants.GetFlag(91060) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonSortSize, Singletons.IntConstants.GetFlag(91064) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonViewList, Singletons.IntConstants.GetFlag(91068) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonEditItem, Singletons.IntConstants.GetFlag(91072) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonZoomOut, Singletons.IntConstants.GetFlag(91076) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonAddItem, Singletons.IntConstants.GetFlag(91080) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonLayoutSave, Singletons.IntConstants.GetFlag(91084) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonIdleLock, Singletons.IntConstants.GetFlag(91088) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonReportDaily, Singletons.IntConstants.GetFlag(91092) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonSortName, Singletons.IntConstants.GetFlag(91096) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonSortDate, Singletons.IntConstants.GetFlag(91100) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonRemoveItem, Singletons.IntConstants.GetFlag(91104) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonRepair, Singletons.IntConstants.GetFlag(91108) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonHelpSupport, Singletons.IntConstants.GetFlag(91112) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonHelpUpdates, Singletons.IntConstants.GetFlag(91116) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonBackupRestore, Singletons.IntConstants.GetFlag(91120) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonCheckIntegrity, Singletons.IntConstants.GetFlag(91124) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonAddUser, Singletons.IntConstants.GetFlag(91128) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonDeleteUser, Singletons.IntConstants.GetFlag(91132) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonExportLog, Singletons.IntConstants.GetFlag(91136) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonClearCache, Singletons.IntConstants.GetFlag(91140) != 0);
            Singletons.SingletonHolder0605.SetVisible(buttonPrintAll, Singletons.IntConstants.GetFlag(91144) != 0);

            int sliderOne;
            for (sliderOne = Singletons.SingletonHolder1115.Invoke(Singletons.Juniper.Run()) - Singletons.IntConstants.GetFlag(91148); sliderOne >= Singletons.IntConstants.GetFlag(91156); sliderOne -= Singletons.IntConstants.GetFlag(91152))
            {
                if (Singletons.StringEquality.Run(Singletons.InstanceHolder0782.Invoke(Singletons.SharedInstanceHolder25.Invoke(Singletons.Juniper.Run(), sliderOne)), Singletons.StringResources.GetString(320900)))
                {
                    if (Singletons.StringEquality.Run(Singletons.InstanceHolder0782.Invoke(Singletons.SharedInstanceHolder25.Invoke(Singletons.Juniper.Run(), sliderOne)), Singletons.StringResources.GetString(320929)))
                    {
                        Singletons.SingletonHolder0662.Invoke(Singletons.SharedInstanceHolder25.Invoke(Singletons.Juniper.Run(), sliderOne));
                    }
                }
            }

            TelvoLio.Security.UserLogin loginForm = Singletons.InstanceHolder1238.Run(Singletons.SelfHolder004.Invoke(dataAccess, Singletons.LeaHolder.Run(), Singletons.StringResources.GetString(313928), Singletons.StringResources.GetString(4810), Singletons.IntConstants.GetFlag(91160) != 0));
            try
            {
                Singletons.Upland.Invoke(loginForm);
                user_id = loginForm.user_id;
                Singletons.SingletonHolder0723.Run(user_id);
                Singletons.InstanceHolder0292.Run(Singletons.InstanceHolder054.Invoke(dataAccess, Singletons.StringResources.GetString(313951), Singletons.Holder056.Run(), Singletons.IntConstants.GetFlag(91164), "", "", "", Singletons.IntConstants.GetFlag(91168) != 0));
                Singletons.InstanceHolder1016.Invoke(MainRibbon);
            }
            finally
            {
                if (loginForm != null)
                {
                    Singletons.InstanceHolder0915.Invoke(loginForm);
                }
            }

            if (user_id == 0)
            {
                Singletons.SingletonHolder0662.Run(this);
                return;
            }

            Singletons.SingletonHolder0825.Invoke(dataAccess, Singletons.LeaHolder.Run(), Singletons.StringResources.GetString(313928), Singletons.SingletonHolder078.Run(ref user_id));
            Singletons.Holder128.Invoke(labelStatus, Singletons.StaticHolder013.Invoke(Singletons.SingletonHolder0132.Invoke(Singletons.InstanceHolder044.Invoke(Singletons.InstanceHolder713.Invoke(Singletons.InstanceHolder0726.Run()), Singletons.IntConstants.GetFlag(91172)), Singletons.StringResources.GetString(45041))));
            Singletons.SingletonHolder1043.Invoke(labelStatus);
            RefreshRibbonPermissions();
            Singletons.InstanceHolder1016.Invoke(MainRibbon);
        }

        private void OpenWelcomeForm(object sender, System.EventArgs e)
        {
            Singletons.SingletonHolder0852.Run(Singletons.CurrentSession.Run());
            if (Singletons.PermissionCheck.Invoke(dataAccess, Singletons.StringResources.GetString(197108)))
            {
                System.Collections.IEnumerator In_oEnumerator = Singletons.SingletonHolder013.Invoke(Singletons.Juniper.Run());
                try
                {
                    while (Singletons.InstanceHolder1093.Invoke(In_oEnumerator))
                    {
                        System.Windows.Forms.Form frm = (System.Windows.Forms.Form)Singletons.EnumeratorCurrent2.Invoke(In_oEnumerator);
                        if (Singletons.SingletonHolder1304.Run(Singletons.ObjectTypeOf.Invoke(frm), Singletons.BrookHolder.Run(typeof(Welcome).TypeHandle)))
                        {
                            Singletons.SelfHolder061.Invoke(frm);
                            return;
                        }
                    }
                }
                finally
                {
                    System.IDisposable In_oDispose = In_oEnumerator as System.IDisposable;
                    if (In_oDispose != null)
                    {
                        Singletons.InstanceHolder0915.Invoke(In_oDispose);
                    }
                }

                Welcome frm2 = Singletons.SingletonHolder0112.Run();

                Singletons.SingletonHolder0752.Invoke(frm2, this);
                Singletons.SingletonHolder0185.Invoke(frm2, (System.Windows.Forms.FormWindowState)Singletons.IntConstants.GetFlag(91176));
                frm2.user_id = user_id;
                Singletons.InstanceHolder109.Invoke(frm2);
                Singletons.InstanceHolder0805.Invoke(applicationButton, Singletons.IntConstants.GetFlag(91180));
            }
        }

        private void OpenHelpResources(object sender, System.EventArgs e)
        {
            Singletons.SingletonHolder0852.Run(Singletons.CurrentSession.Run());
            if (isLicensed2)
            {
                if ((int)Singletons.InstanceHolder311.Run(Singletons.StringResources.GetString(320944), Singletons.StringResources.GetString(321065), (System.Windows.Forms.MessageBoxButtons)Singletons.IntConstants.GetFlag(91184)) == Singletons.IntConstants.GetFlag(91188))
                {
                    try
                    {
                        System.Diagnostics.ProcessStartInfo psi = Singletons.InstanceHolder077.Run(Singletons.StringResources.GetString(321098));
                        Singletons.SingletonHolder1044.Invoke(psi, Singletons.StringResources.GetString(132878));
                        Singletons.InstanceHolder143.Run(psi);
                        Singletons.Kelp.Run();
                    }
                    catch { }
                }
            }

            if (isClosing)
            {
                if ((int)Singletons.InstanceHolder311.Run(Singletons.StringResources.GetString(320944), Singletons.StringResources.GetString(321065), (System.Windows.Forms.MessageBoxButtons)Singletons.IntConstants.GetFlag(91192)) == Singletons.IntConstants.GetFlag(91196))
                {
                    try
                    {
                        System.Diagnostics.ProcessStartInfo psi = Singletons.InstanceHolder077.Run(Singletons.Holder029.Run());
                        Singletons.SingletonHolder1044.Invoke(psi, Singletons.StringResources.GetString(132878));
                        Singletons.InstanceHolder143.Run(psi);
                        Singletons.Kelp.Run();
                    }
                    catch { }
                }
            }
        }

        private void HandleSettingSwitchToggled(object sender, System.EventArgs e)
        {
            SwitchButton sb = sender as SwitchButton;
            if (Singletons.SingletonHolder0684.Invoke(sb))
            {
                Singletons.SingletonHolder0605.SetVisible(buttonLayoutReset, Singletons.IntConstants.GetFlag(91200) != 0);
            }
            else
            {
                Singletons.SingletonHolder0605.SetVisible(buttonLayoutReset, Singletons.IntConstants.GetFlag(91204) != 0);
            }
            DataAccess In_oDataAccess = dataAccess;
            string In_cName = Singletons.StringResources.GetString(227819);
            bool bT = Singletons.SingletonHolder0684.Invoke(sb);
            Singletons.Edelweiss.Invoke(In_oDataAccess, In_cName, Singletons.InstanceHolder642.Run(ref bT));
        }

        private void SaveSwitchSettingAndRefresh(object sender, System.EventArgs e)
        {
            SwitchButton sb = sender as SwitchButton;
            Singletons.InstanceHolder0016.Invoke(FourthStatusButton, ((uint)(Singletons.SingletonHolder0684.Invoke(sb) ? 1 : 0) > (uint)Singletons.IntConstants.GetFlag(91208)));
            DataAccess In_oDataAccess = dataAccess;
            string In_cName = Singletons.StringResources.GetString(109281);
            bool bT = Singletons.SingletonHolder0684.Invoke(sb);
            Singletons.Edelweiss.Invoke(In_oDataAccess, In_cName, Singletons.InstanceHolder642.Run(ref bT));
            ApplyRibbonLayout();
        }
    
        private void OpenBaseForm(object sender, System.EventArgs e)
        {
            Singletons.SingletonHolder0852.Run(Singletons.CurrentSession.Run());
            if (Singletons.InstanceHolder0583.Invoke(Singletons.InstanceHolder713.Invoke(Singletons.SelfHolder110.Run())) > Singletons.IntConstants.GetFlag(91212))
            {
                System.Collections.IEnumerator In_oEnumerator = Singletons.SingletonHolder013.Invoke(Singletons.Juniper.Run());
                try
                {
                    while (Singletons.InstanceHolder1093.Invoke(In_oEnumerator))
                    {
                        System.Windows.Forms.Form frm = (System.Windows.Forms.Form)Singletons.EnumeratorCurrent2.Invoke(In_oEnumerator);
                        if (Singletons.SingletonHolder1304.Run(Singletons.ObjectTypeOf.Invoke(frm), Singletons.BrookHolder.Run(typeof(TelvoLio.Acquire.BaseForm).TypeHandle)))
                        {
                            Singletons.SelfHolder061.Invoke(frm);
                            return;
                        }
                    }
                }
                finally
                {
                    System.IDisposable In_oDispose = In_oEnumerator as System.IDisposable;
                    if (In_oDispose != null)
                    {
                        Singletons.InstanceHolder0915.Invoke(In_oDispose);
                    }
                }

                TelvoLio.Acquire.BaseForm fm = Singletons.BaseFormFactory.Run();

                Singletons.SingletonHolder0752.Invoke(fm, this);
                Singletons.SingletonHolder0185.Invoke(fm, (System.Windows.Forms.FormWindowState)Singletons.IntConstants.GetFlag(91216));
                Singletons.InstanceHolder109.Invoke(fm);
                Singletons.Anchor.Invoke(fm);
                Singletons.InstanceHolder0805.Invoke(applicationButton, Singletons.IntConstants.GetFlag(91220));
                return;
            }
                        
            Singletons.SingletonHolder1375.Run(Singletons.StringResources.GetString(321135), Singletons.StringResources.GetString(205958));
        }
    }
}
