/*
 * Sets the ribbon's buttons from the current user's rights in passes, and later calls on the same
 * button replace earlier ones. The first pass gives every listed button a value from a constant
 * flag. It also sets values for the help, backup and profile buttons when the table from
 * SelfHolder110 passes a count check. The second pass runs a per-user query and adjusts one button
 * per matching row. A third pass replaces the first-pass set when Holder056 returns a given value.
 * Two guarded blocks at the end set MediumSizeButton and FourthStatusButton from the state
 * FirstStatusButton has reached.
 */
using DevComponents.DotNetBar;
using Singletons;
using System.Data;
using System.Drawing;

namespace TelvoLio.Core.UI
{
  public partial class RibbonFormMain : RibbonForm
  {
    /// <summary>
    /// Takes no arguments and returns nothing; all its work is done by calls on this form's ribbon
    /// items, so its order of calls decides which value each button ends up with.
    /// </summary>
    private void RefreshRibbonPermissions()
    {
      // These two updates run before any button is touched, so they cannot see the values this
      // method sets below.
      UpdateStatusLabel();
      UpdateSupportButton();
      // Default pass: each button gets a boolean made by comparing its own constant flag with
      // zero, so a flag of zero gives false and any other value gives true.
      SingletonHolder0605.SetVisible(buttonNew, IntConstants.GetFlag(89316) != 0);
      SingletonHolder0605.SetVisible(buttonLanguage, IntConstants.GetFlag(89320) != 0);
      SingletonHolder0605.SetVisible(buttonHelp, IntConstants.GetFlag(89324) != 0);
      SingletonHolder0605.SetVisible(buttonLayoutLoad, IntConstants.GetFlag(89328) != 0);
      SingletonHolder0605.SetVisible(ThirdStatusButton, IntConstants.GetFlag(89332) != 0);
      SingletonHolder0605.SetVisible(buttonViewGrid, IntConstants.GetFlag(89336) != 0);
      SingletonHolder0605.SetVisible(FirstStatusButton, IntConstants.GetFlag(89340) != 0);
      SingletonHolder0605.SetVisible(SecondStatusButton, IntConstants.GetFlag(89344) != 0);
      SingletonHolder0605.SetVisible(buttonExportPdf, IntConstants.GetFlag(89348) != 0);
      SingletonHolder0605.SetVisible(buttonProfile, IntConstants.GetFlag(89352) != 0);
      SingletonHolder0605.SetVisible(buttonFormatBold, IntConstants.GetFlag(89356) != 0);
      // ribbonBar22 is set through a different call and from SingletonHolder027 rather than from a
      // constant flag, so the override pass below never changes it.
      SingletonHolder123.Invoke(ribbonBar22, SingletonHolder027.Call());
      SingletonHolder0605.SetVisible(buttonScan, IntConstants.GetFlag(89360) != 0);
      SingletonHolder0605.SetVisible(buttonSortSize, IntConstants.GetFlag(89364) != 0);
      SingletonHolder0605.SetVisible(buttonViewList, IntConstants.GetFlag(89368) != 0);
      SingletonHolder0605.SetVisible(buttonEditItem, IntConstants.GetFlag(89372) != 0);
      SingletonHolder0605.SetVisible(buttonZoomOut, IntConstants.GetFlag(89376) != 0);
      SingletonHolder0605.SetVisible(buttonAddItem, IntConstants.GetFlag(89380) != 0);
      SingletonHolder0605.SetVisible(buttonLayoutSave, IntConstants.GetFlag(89384) != 0);
      SingletonHolder0605.SetVisible(buttonFormatStrike, IntConstants.GetFlag(89388) != 0);
      SingletonHolder0605.SetVisible(buttonIdleLock, IntConstants.GetFlag(89392) != 0);
      SingletonHolder0605.SetVisible(buttonFontSmall, IntConstants.GetFlag(89396) != 0);
      SingletonHolder0605.SetVisible(buttonReportDaily, IntConstants.GetFlag(89400) != 0);
      SingletonHolder0605.SetVisible(buttonSortName, IntConstants.GetFlag(89404) != 0);
      SingletonHolder0605.SetVisible(buttonSortDate, IntConstants.GetFlag(89408) != 0);
      SingletonHolder0605.SetVisible(buttonRemoveItem, IntConstants.GetFlag(89412) != 0);
      SingletonHolder0605.SetVisible(buttonRepair, IntConstants.GetFlag(89416) != 0);
      SingletonHolder0605.SetVisible(buttonHelpSupport, IntConstants.GetFlag(89420) != 0);
      SingletonHolder0605.SetVisible(buttonHelpUpdates, IntConstants.GetFlag(89424) != 0);
      SingletonHolder0605.SetVisible(buttonBackupRestore, IntConstants.GetFlag(89428) != 0);
      SingletonHolder0605.SetVisible(buttonCheckIntegrity, IntConstants.GetFlag(89432) != 0);
      SingletonHolder0605.SetVisible(buttonProfileFont, IntConstants.GetFlag(89436) != 0);
      SingletonHolder0605.SetVisible(buttonProfileAlerts, IntConstants.GetFlag(89440) != 0);
      SingletonHolder0605.SetVisible(buttonAddUser, IntConstants.GetFlag(89444) != 0);
      SingletonHolder0605.SetVisible(buttonDeleteUser, IntConstants.GetFlag(89448) != 0);
      SingletonHolder0605.SetVisible(buttonExportLog, IntConstants.GetFlag(89452) != 0);
      SingletonHolder0605.SetVisible(buttonClearCache, IntConstants.GetFlag(89456) != 0);
      SingletonHolder0605.SetVisible(buttonPrintAll, IntConstants.GetFlag(89460) != 0);
      // The value of InstanceHolder0872.Call() goes to two different calls on ExtraButton, and it
      // is fetched once for each of them.
      SingletonHolder0605.SetVisible(ExtraButton, InstanceHolder0872.Call());
      InstanceHolder0016.Invoke(ExtraButton, InstanceHolder0872.Call());

      // The block runs only when the count taken from SelfHolder110's table is above the flag; the
      // index read on the next line sits inside this guard.
      if (InstanceHolder0583.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call())) > IntConstants.GetFlag(89464))
      {
        // Reads one field from one row of that table through StaticHolder013 and compares it with
        // a resource string, and the result picks which pair of flags and which ribbonBar05 size
        // apply.
        if (InstanceHolder10.Call(StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(89468)), StringResources.GetString(11050))), StringResources.GetString(4756)))
        {
          // These use InstanceHolder0016.Invoke, not SetVisible, so they do not replace the
          // default-pass value for these buttons; each call keeps its own setting.
          InstanceHolder0016.Invoke(buttonHelpSupport, IntConstants.GetFlag(89472) != 0);
          InstanceHolder0016.Invoke(buttonHelpUpdates, IntConstants.GetFlag(89476) != 0);
          StaticHolder105.Invoke(ribbonBar05, new Size(IntConstants.GetFlag(89480), IntConstants.GetFlag(89484)));
          // Runs only on this branch and after the resize above, so the layout update sees the new
          // size of ribbonBar05; the else branch resizes without calling it.
          UpdateRibbonBarLayout();
        }
        else
        {
          InstanceHolder0016.Invoke(buttonHelpSupport, IntConstants.GetFlag(89488) != 0);
          InstanceHolder0016.Invoke(buttonHelpUpdates, IntConstants.GetFlag(89492) != 0);
          StaticHolder105.Invoke(ribbonBar05, new Size(IntConstants.GetFlag(89496), IntConstants.GetFlag(89500)));
        }
        // These two calls sit outside the inner if, so they run whenever the count check passes,
        // whatever the string comparison gave.
        InstanceHolder0016.Invoke(buttonBackupRestore, IntConstants.GetFlag(89504) != 0);
        InstanceHolder0016.Invoke(buttonCheckIntegrity, IntConstants.GetFlag(89508) != 0);
        // InstanceHolder1132.Call() may be evaluated twice, because the second comparison runs
        // only when the first is false.
        if (InstanceHolder10.Call(InstanceHolder1132.Call(), StringResources.GetString(4779)) || InstanceHolder10.Call(InstanceHolder1132.Call(), StringResources.GetString(4764)))
        {
          InstanceHolder0016.Invoke(buttonProfileFont, IntConstants.GetFlag(89512) != 0);
          InstanceHolder0016.Invoke(buttonProfileAlerts, IntConstants.GetFlag(89516) != 0);
        }
        else
        {
          InstanceHolder0016.Invoke(buttonProfileFont, IntConstants.GetFlag(89520) != 0);
          InstanceHolder0016.Invoke(buttonProfileAlerts, IntConstants.GetFlag(89524) != 0);
        }
      }

      // Fetches the current user's rows through dataAccess and user_id; each row's field named by
      // the resource string chooses at most one button to change.
      DataTable dt = Heath.RunQuery(dataAccess, user_id, StringResources.GetString(10613));
      // Declared outside the loop but assigned at the start of every pass, so a value never
      // carries over from one row to the next.
      string right = null;
      // Start index and step both come from flags, and the upper bound is recomputed from dt
      // before every pass rather than cached.
      for (int i = IntConstants.GetFlag(89528); i < InstanceHolder0583.Invoke(InstanceHolder713.Invoke(dt)); i += IntConstants.GetFlag(89876))
      {
        right = StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(dt), i), StringResources.GetString(20433)));
        // Rows whose field comes back null are skipped, so they leave every button as the default
        // pass set it.
        if (right != null)
        {
          // The else-if chain stops at the first matching string, so one row changes one button; a
          // string that matches none leaves all buttons as they were, and a repeated string simply
          // repeats the same call.
          if (InstanceHolder10.Call(right, StringResources.GetString(318089)))
            SingletonHolder0605.SetVisible(buttonNew, IntConstants.GetFlag(89716) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318299)))
            SingletonHolder0605.SetVisible(buttonLanguage, IntConstants.GetFlag(89720) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318124)))
            SingletonHolder0605.SetVisible(buttonHelp, IntConstants.GetFlag(89724) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318530)))
            SingletonHolder0605.SetVisible(buttonLayoutLoad, IntConstants.GetFlag(89728) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318573)))
            SingletonHolder0605.SetVisible(ThirdStatusButton, IntConstants.GetFlag(89732) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318831)))
            SingletonHolder0605.SetVisible(buttonViewGrid, IntConstants.GetFlag(89736) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318872)))
            SingletonHolder0605.SetVisible(FirstStatusButton, IntConstants.GetFlag(89740) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318954)))
          {
            // This branch alone does more than one thing: after SecondStatusButton it can also set
            // MediumSizeButton, but only when the count check passes and a field read like the one
            // in the final try block matches a resource string.
            SingletonHolder0605.SetVisible(SecondStatusButton, IntConstants.GetFlag(89744) != 0);
            // The final try block sets MediumSizeButton again through the same call, so the value
            // set here lasts only if that block throws before it reaches its own call.
            if (InstanceHolder0583.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call())) > IntConstants.GetFlag(89748) && InstanceHolder10.Call(Holder067.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(89752)), StringResources.GetString(11701)))), StringResources.GetString(205500)))
              InstanceHolder0016.Invoke(MediumSizeButton, IntConstants.GetFlag(89756) != 0);
          }
          else if (InstanceHolder10.Call(right, StringResources.GetString(318983)))
            SingletonHolder0605.SetVisible(buttonExportPdf, IntConstants.GetFlag(89760) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(319094)))
            SingletonHolder0605.SetVisible(buttonProfile, IntConstants.GetFlag(89764) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318616)))
            SingletonHolder0605.SetVisible(buttonScan, IntConstants.GetFlag(89768) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318159)))
            SingletonHolder0605.SetVisible(buttonSortSize, IntConstants.GetFlag(89772) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318365)))
            SingletonHolder0605.SetVisible(buttonViewList, IntConstants.GetFlag(89776) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318398)))
            SingletonHolder0605.SetVisible(buttonEditItem, IntConstants.GetFlag(89780) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(319020)))
            SingletonHolder0605.SetVisible(buttonZoomOut, IntConstants.GetFlag(89784) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318431)))
            SingletonHolder0605.SetVisible(buttonAddItem, IntConstants.GetFlag(89788) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318332)))
            SingletonHolder0605.SetVisible(buttonLayoutSave, IntConstants.GetFlag(89792) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(319057)))
            SingletonHolder0605.SetVisible(buttonFormatStrike, IntConstants.GetFlag(89796) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(319247)))
            SingletonHolder0605.SetVisible(buttonIdleLock, IntConstants.GetFlag(89800) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318913)))
            SingletonHolder0605.SetVisible(buttonFontSmall, IntConstants.GetFlag(89804) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(319337)))
            SingletonHolder0605.SetVisible(buttonReportDaily, IntConstants.GetFlag(89808) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(319376)))
            SingletonHolder0605.SetVisible(buttonSortName, IntConstants.GetFlag(89812) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318194)))
            SingletonHolder0605.SetVisible(buttonSortDate, IntConstants.GetFlag(89816) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318659)))
            SingletonHolder0605.SetVisible(buttonRemoveItem, IntConstants.GetFlag(89820) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318229)))
            SingletonHolder0605.SetVisible(buttonRepair, IntConstants.GetFlag(89824) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318702)))
            SingletonHolder0605.SetVisible(buttonHelpSupport, IntConstants.GetFlag(89828) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(319454)))
            SingletonHolder0605.SetVisible(buttonHelpUpdates, IntConstants.GetFlag(89832) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318464)))
            SingletonHolder0605.SetVisible(buttonBackupRestore, IntConstants.GetFlag(89836) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318745)))
            SingletonHolder0605.SetVisible(buttonCheckIntegrity, IntConstants.GetFlag(89840) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(319145)))
            SingletonHolder0605.SetVisible(buttonProfileFont, IntConstants.GetFlag(89844) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(319507)))
            SingletonHolder0605.SetVisible(buttonProfileAlerts, IntConstants.GetFlag(89848) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318264)))
            SingletonHolder0605.SetVisible(buttonAddUser, IntConstants.GetFlag(89852) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318497)))
            SingletonHolder0605.SetVisible(buttonDeleteUser, IntConstants.GetFlag(89856) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(319415)))
            SingletonHolder0605.SetVisible(buttonExportLog, IntConstants.GetFlag(89860) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(319292)))
            SingletonHolder0605.SetVisible(buttonClearCache, IntConstants.GetFlag(89864) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(319196)))
            SingletonHolder0605.SetVisible(buttonPrintAll, IntConstants.GetFlag(89868) != 0);
          else if (InstanceHolder10.Call(right, StringResources.GetString(318788)))
            SingletonHolder0605.SetVisible(buttonFormatBold, IntConstants.GetFlag(89872) != 0);
        }
      }

      // Called once here, after the query pass and before the override check, and called again
      // inside the override branch when HasRole is true.
      InstanceHolder1220.Call(this);
      // Override pass: when Holder056 returns this flag, every button from the default pass except
      // ExtraButton and ribbonBar22 is set again, wiping out whatever the query rows set.
      if (Holder056.Call() == IntConstants.GetFlag(89880))
      {
        SingletonHolder0605.SetVisible(buttonNew, IntConstants.GetFlag(89884) != 0);
        SingletonHolder0605.SetVisible(buttonLanguage, IntConstants.GetFlag(89888) != 0);
        SingletonHolder0605.SetVisible(buttonHelp, IntConstants.GetFlag(89892) != 0);
        SingletonHolder0605.SetVisible(buttonLayoutLoad, IntConstants.GetFlag(89896) != 0);
        SingletonHolder0605.SetVisible(ThirdStatusButton, IntConstants.GetFlag(89900) != 0);
        SingletonHolder0605.SetVisible(buttonViewGrid, IntConstants.GetFlag(89904) != 0);
        SingletonHolder0605.SetVisible(FirstStatusButton, IntConstants.GetFlag(89908) != 0);
        SingletonHolder0605.SetVisible(SecondStatusButton, IntConstants.GetFlag(89912) != 0);
        SingletonHolder0605.SetVisible(buttonExportPdf, IntConstants.GetFlag(89916) != 0);
        SingletonHolder0605.SetVisible(buttonProfile, IntConstants.GetFlag(89920) != 0);
        SingletonHolder0605.SetVisible(buttonFormatBold, IntConstants.GetFlag(89924) != 0);
        SingletonHolder0605.SetVisible(buttonScan, IntConstants.GetFlag(89928) != 0);
        SingletonHolder0605.SetVisible(buttonSortSize, IntConstants.GetFlag(89932) != 0);
        SingletonHolder0605.SetVisible(buttonViewList, IntConstants.GetFlag(89936) != 0);
        SingletonHolder0605.SetVisible(buttonEditItem, IntConstants.GetFlag(89940) != 0);
        SingletonHolder0605.SetVisible(buttonZoomOut, IntConstants.GetFlag(89944) != 0);
        SingletonHolder0605.SetVisible(buttonAddItem, IntConstants.GetFlag(89948) != 0);
        SingletonHolder0605.SetVisible(buttonLayoutSave, IntConstants.GetFlag(89952) != 0);
        SingletonHolder0605.SetVisible(buttonFormatStrike, IntConstants.GetFlag(89956) != 0);
        SingletonHolder0605.SetVisible(buttonIdleLock, IntConstants.GetFlag(89960) != 0);
        SingletonHolder0605.SetVisible(buttonFontSmall, IntConstants.GetFlag(89964) != 0);
        SingletonHolder0605.SetVisible(buttonReportDaily, IntConstants.GetFlag(89968) != 0);
        SingletonHolder0605.SetVisible(buttonSortName, IntConstants.GetFlag(89972) != 0);
        SingletonHolder0605.SetVisible(buttonSortDate, IntConstants.GetFlag(89976) != 0);
        SingletonHolder0605.SetVisible(buttonRemoveItem, IntConstants.GetFlag(89980) != 0);
        SingletonHolder0605.SetVisible(buttonRepair, IntConstants.GetFlag(89984) != 0);
        SingletonHolder0605.SetVisible(buttonHelpSupport, IntConstants.GetFlag(89988) != 0);
        SingletonHolder0605.SetVisible(buttonHelpUpdates, IntConstants.GetFlag(89992) != 0);
        SingletonHolder0605.SetVisible(buttonBackupRestore, IntConstants.GetFlag(89996) != 0);
        SingletonHolder0605.SetVisible(buttonCheckIntegrity, IntConstants.GetFlag(90000) != 0);
        SingletonHolder0605.SetVisible(buttonProfileFont, IntConstants.GetFlag(90004) != 0);
        SingletonHolder0605.SetVisible(buttonProfileAlerts, IntConstants.GetFlag(90008) != 0);
        SingletonHolder0605.SetVisible(buttonAddUser, IntConstants.GetFlag(90012) != 0);
        SingletonHolder0605.SetVisible(buttonDeleteUser, IntConstants.GetFlag(90016) != 0);
        SingletonHolder0605.SetVisible(buttonExportLog, IntConstants.GetFlag(90020) != 0);
        SingletonHolder0605.SetVisible(buttonClearCache, IntConstants.GetFlag(90024) != 0);
        SingletonHolder0605.SetVisible(buttonPrintAll, IntConstants.GetFlag(90028) != 0);
        // Runs InstanceHolder1220 a second time so that it acts on the values the override pass
        // has just set.
        if (InstanceHolder10710.HasRole())
        {
          InstanceHolder1220.Call(this);
        }
      }
      // The empty catch swallows any exception from the index read or the calls. MediumSizeButton
      // then keeps its earlier value, and the next block still runs.
      try
      {
        DevComponents.DotNetBar.ButtonItem item = MediumSizeButton;
        // Unlike the read before the permission block, this index read has no count guard. The &&
        // means InstanceHolder714 is asked about FirstStatusButton only when the string check
        // succeeds, and it is asked after all three passes have run.
        bool showItem = InstanceHolder10.Call(Holder067.Invoke(StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call()), IntConstants.GetFlag(90032)), StringResources.GetString(11701)))), StringResources.GetString(205500))
          && InstanceHolder714.Invoke(FirstStatusButton);
        // A true condition gives the 90040 flag and a false one the 90036 flag, and the chosen
        // flag is then compared with zero to get the boolean passed on.
        int flag = showItem ? IntConstants.GetFlag(90040) : IntConstants.GetFlag(90036);
        InstanceHolder0016.Invoke(item, flag != 0);
      }
      catch { }
      // Works the same way as the block above, but the first condition comes from
      // InstanceHolder1409.Call() and the result goes to FourthStatusButton; its own empty catch
      // keeps any failure from leaving the method.
      try
      {
        DevComponents.DotNetBar.ButtonItem item = FourthStatusButton;
        bool showItem = InstanceHolder1409.Call() && InstanceHolder714.Invoke(FirstStatusButton);
        int flag = showItem ? IntConstants.GetFlag(90048) : IntConstants.GetFlag(90044);
        InstanceHolder0016.Invoke(item, flag != 0);
      }
      catch { }
    }
  }
}
