/*
 * Opens the manufacturing and outside-process windows from the main ribbon form, one event handler
 * per window type. Every handler follows the same find-or-create sequence. It first walks the
 * collection returned by Juniper.Get() looking for a form whose runtime type matches the target
 * type. If one is found, that form goes to SelfHolder061 and the handler returns without building
 * anything. Otherwise it builds a new instance from values read out of holder getters, passes it
 * and this window to SingletonHolder0752, sets its window state, calls InstanceHolder109 on it and
 * updates applicationButton with a flag value.
 */
using TelvoLio.AssemblyDispose;
using Singletons;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : DevComponents.DotNetBar.RibbonForm
    {
        /// <summary>
        /// Find-or-create handler for ManufactureDispose; the later handlers repeat this layout and
        /// differ only in the target type, the construction call and the flag identifiers passed to
        /// IntConstants.GetFlag.
        /// </summary>
        private void OpenManufactureDispose(object sender, EventArgs e)
        {
            // Runs before the search, so it executes even when an existing window is reused and no
            // new form is built; its result is discarded.
            SingletonHolder0852.Get(CurrentSession.Get());
            // The enumerator is walked by hand instead of with foreach, so the try/finally below
            // supplies the disposal that foreach would otherwise generate.
            IEnumerator enumerator = SingletonHolder013.Invoke(Juniper.Get());
            try
            {
                while (InstanceHolder1093.Invoke(enumerator))
                {
                    // The direct cast throws InvalidCastException if the collection holds anything
                    // that is not a Form; there is no type filter before it.
                    Form openForm = (Form)EnumeratorCurrent2.Invoke(enumerator);
                    // Compares the open form's runtime type, read through ObjectTypeOf, with the
                    // Type resolved from ManufactureDispose's type handle, and decides on
                    // SingletonHolder1304's boolean result.
                    if (SingletonHolder1304.Get(ObjectTypeOf.Invoke(openForm), BrookHolder.Get(typeof(TelvoLio.ManDispose.ManufactureDispose).TypeHandle)))
                    {
                        // Only the first match is handed on. The return exits inside the try, so
                        // the finally block still disposes the enumerator before the method
                        // leaves.
                        SelfHolder061.Invoke(openForm);
                        return;
                    }
                }
            }
            finally
            {
                // The non-generic IEnumerator does not itself extend IDisposable, so the as-cast
                // plus null check disposes only enumerators that happen to implement it.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    InstanceHolder0915.Invoke(disposable);
                }
            }
            // Reached only when the loop finished without a match. The new form is built from five
            // holder values, read at this moment rather than when the handler was wired up.
            TelvoLio.ManDispose.ManufactureDispose form = InstanceHolder0824.Get(Holder056.Get(), SelfHolder107.Get(), LeaHolder.Get(), SelfHolder110.Get(), SelfHolder120.Get());
            // The new form and this main window are passed together, before the window state is
            // set and before InstanceHolder109 is called, and every handler keeps that order.
            SingletonHolder0752.Invoke(form, this);
            // The flag value is cast straight to FormWindowState, and an enum cast accepts any
            // integer, so the stored flag alone determines the resulting state.
            SingletonHolder0185.Invoke(form, (FormWindowState)IntConstants.GetFlag(91964));
            InstanceHolder109.Invoke(form);
            // Runs only on the create path; reusing an existing window returns earlier and leaves
            // applicationButton untouched.
            InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(91968));
        }

        /// <summary>
        /// Same sequence for SendOutsideProcess, including the session call before the search.
        /// </summary>
        private void OpenSendOutsideProcess(object sender, EventArgs e)
        {
            SingletonHolder0852.Get(CurrentSession.Get());
            IEnumerator enumerator = SingletonHolder013.Invoke(Juniper.Get());
            try
            {
                while (InstanceHolder1093.Invoke(enumerator))
                {
                    Form openForm = (Form)EnumeratorCurrent2.Invoke(enumerator);
                    if (SingletonHolder1304.Get(ObjectTypeOf.Invoke(openForm), BrookHolder.Get(typeof(TelvoLio.OutsideProcesses.SendOutsideProcess).TypeHandle)))
                    {
                        SelfHolder061.Invoke(openForm);
                        return;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    InstanceHolder0915.Invoke(disposable);
                }
            }
            // The construction here takes two holder values instead of the five used for
            // ManufactureDispose.
            TelvoLio.OutsideProcesses.SendOutsideProcess form = StaticHolder011.Get(Holder056.Get(), SelfHolder110.Get());
            SingletonHolder0752.Invoke(form, this);
            SingletonHolder0185.Invoke(form, (FormWindowState)IntConstants.GetFlag(91972));
            InstanceHolder109.Invoke(form);
            InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(91976));
        }

        /// <summary>
        /// Unlike the non-scan send handler, this one makes no CurrentSession call before
        /// searching.
        /// </summary>
        private void OpenSendOutsideProcessScan(object sender, EventArgs e)
        {
            IEnumerator enumerator = SingletonHolder013.Invoke(Juniper.Get());
            try
            {
                while (InstanceHolder1093.Invoke(enumerator))
                {
                    Form openForm = (Form)EnumeratorCurrent2.Invoke(enumerator);
                    // Matching is by the scan form's own type, so an open SendOutsideProcess
                    // window does not satisfy this search, and the reverse holds in
                    // OpenSendOutsideProcess.
                    if (SingletonHolder1304.Get(ObjectTypeOf.Invoke(openForm), BrookHolder.Get(typeof(TelvoLio.OutsideProcesses.SendOutsideProcessScan).TypeHandle)))
                    {
                        SelfHolder061.Invoke(openForm);
                        return;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    InstanceHolder0915.Invoke(disposable);
                }
            }
            // Built from the same two holder values as SendOutsideProcess but through a different
            // holder method.
            TelvoLio.OutsideProcesses.SendOutsideProcessScan form = SingletonHolder071.Get(Holder056.Get(), SelfHolder110.Get());
            SingletonHolder0752.Invoke(form, this);
            SingletonHolder0185.Invoke(form, (FormWindowState)IntConstants.GetFlag(91980));
            InstanceHolder109.Invoke(form);
            InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(91984));
        }

        /// <summary>
        /// Same sequence for ReceiveOutsideProcess, with the session call made first.
        /// </summary>
        private void OpenReceiveOutsideProcess(object sender, EventArgs e)
        {
            SingletonHolder0852.Get(CurrentSession.Get());
            IEnumerator enumerator = SingletonHolder013.Invoke(Juniper.Get());
            try
            {
                while (InstanceHolder1093.Invoke(enumerator))
                {
                    Form openForm = (Form)EnumeratorCurrent2.Invoke(enumerator);
                    if (SingletonHolder1304.Get(ObjectTypeOf.Invoke(openForm), BrookHolder.Get(typeof(TelvoLio.OutsideProcesses.ReceiveOutsideProcess).TypeHandle)))
                    {
                        SelfHolder061.Invoke(openForm);
                        return;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    InstanceHolder0915.Invoke(disposable);
                }
            }
            // Construction needs only the single Holder056 value.
            TelvoLio.OutsideProcesses.ReceiveOutsideProcess form = ReceiveOutsideProcessHolder.Get(Holder056.Get());
            SingletonHolder0752.Invoke(form, this);
            SingletonHolder0185.Invoke(form, (FormWindowState)IntConstants.GetFlag(91988));
            InstanceHolder109.Invoke(form);
            InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(91992));
        }

        /// <summary>
        /// Like the send scan handler, this skips the CurrentSession call and goes straight to the
        /// search.
        /// </summary>
        private void OpenReceiveOutsideProcessScan(object sender, EventArgs e)
        {
            IEnumerator enumerator = SingletonHolder013.Invoke(Juniper.Get());
            try
            {
                while (InstanceHolder1093.Invoke(enumerator))
                {
                    Form openForm = (Form)EnumeratorCurrent2.Invoke(enumerator);
                    if (SingletonHolder1304.Get(ObjectTypeOf.Invoke(openForm), BrookHolder.Get(typeof(TelvoLio.OutsideProcesses.ReceiveOutsideProcessScan).TypeHandle)))
                    {
                        SelfHolder061.Invoke(openForm);
                        return;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    InstanceHolder0915.Invoke(disposable);
                }
            }
            // Built from Holder056 alone, like the non-scan receive form, but through Geranium.
            TelvoLio.OutsideProcesses.ReceiveOutsideProcessScan form = Geranium.Get(Holder056.Get());
            SingletonHolder0752.Invoke(form, this);
            SingletonHolder0185.Invoke(form, (FormWindowState)IntConstants.GetFlag(91996));
            InstanceHolder109.Invoke(form);
            InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(92000));
        }

        /// <summary>
        /// Third of the three handlers without a CurrentSession call before the search.
        /// </summary>
        private void OpenCompleteFromOutSideProcess(object sender, EventArgs e)
        {
            IEnumerator enumerator = SingletonHolder013.Invoke(Juniper.Get());
            try
            {
                while (InstanceHolder1093.Invoke(enumerator))
                {
                    Form openForm = (Form)EnumeratorCurrent2.Invoke(enumerator);
                    if (SingletonHolder1304.Get(ObjectTypeOf.Invoke(openForm), BrookHolder.Get(typeof(TelvoLio.OutsideProcesses.CompleteFromOutSideProcess).TypeHandle)))
                    {
                        SelfHolder061.Invoke(openForm);
                        return;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    InstanceHolder0915.Invoke(disposable);
                }
            }
            // The form comes from a parameterless holder getter, so nothing from the other holders
            // is passed in.
            TelvoLio.OutsideProcesses.CompleteFromOutSideProcess form = SingletonHolder0122.Get();
            SingletonHolder0752.Invoke(form, this);
            SingletonHolder0185.Invoke(form, (FormWindowState)IntConstants.GetFlag(92004));
            InstanceHolder109.Invoke(form);
            InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(92008));
        }

        /// <summary>
        /// Same sequence for ManageOutSideProcessItems, with the session call first.
        /// </summary>
        private void OpenManageOutSideProcessItems(object sender, EventArgs e)
        {
            SingletonHolder0852.Get(CurrentSession.Get());
            IEnumerator enumerator = SingletonHolder013.Invoke(Juniper.Get());
            try
            {
                while (InstanceHolder1093.Invoke(enumerator))
                {
                    Form openForm = (Form)EnumeratorCurrent2.Invoke(enumerator);
                    if (SingletonHolder1304.Get(ObjectTypeOf.Invoke(openForm), BrookHolder.Get(typeof(TelvoLio.OutsideProcesses.ManageOutSideProcessItems).TypeHandle)))
                    {
                        SelfHolder061.Invoke(openForm);
                        return;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    InstanceHolder0915.Invoke(disposable);
                }
            }
            // Obtained from a parameterless getter, like CompleteFromOutSideProcess.
            TelvoLio.OutsideProcesses.ManageOutSideProcessItems form = InstanceHolder0634.Get();
            SingletonHolder0752.Invoke(form, this);
            SingletonHolder0185.Invoke(form, (FormWindowState)IntConstants.GetFlag(92012));
            InstanceHolder109.Invoke(form);
            InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(92016));
        }

        /// <summary>
        /// Same find-or-create sequence for AssemblyAcquire.BaseForm, with one extra step after the
        /// form is handed to InstanceHolder109.
        /// </summary>
        private void OpenAssemblyAcquireBaseForm(object sender, EventArgs e)
        {
            SingletonHolder0852.Get(CurrentSession.Get());
            IEnumerator enumerator = SingletonHolder013.Invoke(Juniper.Get());
            try
            {
                while (InstanceHolder1093.Invoke(enumerator))
                {
                    Form openForm = (Form)EnumeratorCurrent2.Invoke(enumerator);
                    // Uses the fully qualified AssemblyAcquire.BaseForm type, so any other type
                    // named BaseForm is not matched.
                    if (SingletonHolder1304.Get(ObjectTypeOf.Invoke(openForm), BrookHolder.Get(typeof(TelvoLio.AssemblyAcquire.BaseForm).TypeHandle)))
                    {
                        SelfHolder061.Invoke(openForm);
                        return;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    InstanceHolder0915.Invoke(disposable);
                }
            }
            // The first argument is a boolean derived from a flag, true for any nonzero value; the
            // remaining ten come from holder getters in the order the construction method expects.
            TelvoLio.AssemblyAcquire.BaseForm form = BaseFormHolder.Get(IntConstants.GetFlag(92020) != 0, SingletonHolder0292.Get(), SelfHolder107.Get(), Holder056.Get(), ValueHolder078.Get(), SelfHolder110.Get(), InstanceHolder0610.Get(), SingletonHolder0922.Get(), LeaHolder.Get(), StaticHolder136.Get(), InstanceHolder0914.Get());
            SingletonHolder0752.Invoke(form, this);
            SingletonHolder0185.Invoke(form, (FormWindowState)IntConstants.GetFlag(92024));
            InstanceHolder109.Invoke(form);
            // Singletons.Anchor is called on the new form only here and in
            // OpenAssemblyDisposition, after InstanceHolder109 and before applicationButton is
            // updated.
            Singletons.Anchor.Invoke(form);
            InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(92028));
        }

        /// <summary>
        /// Find-or-create for assembly disposition, keyed on the AssemblyDisposition type from
        /// TelvoLio.AssemblyDispose.
        /// </summary>
        private void OpenAssemblyDisposition(object sender, EventArgs e)
        {
            // The session call precedes the search, as in the other non-scan handlers.
            SingletonHolder0852.Get(CurrentSession.Get());
            IEnumerator enumerator = SingletonHolder013.Invoke(Juniper.Get());
            try
            {
                while (InstanceHolder1093.Invoke(enumerator))
                {
                    Form openForm = (Form)EnumeratorCurrent2.Invoke(enumerator);
                    // AssemblyDisposition is resolved through the using directive for
                    // TelvoLio.AssemblyDispose, the only target type here not written fully
                    // qualified.
                    if (SingletonHolder1304.Get(ObjectTypeOf.Invoke(openForm), BrookHolder.Get(typeof(AssemblyDisposition).TypeHandle)))
                    {
                        SelfHolder061.Invoke(openForm);
                        return;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    InstanceHolder0915.Invoke(disposable);
                }
            }
            // As for BaseForm, the leading boolean is true when the flag is nonzero, followed by
            // eight holder values.
            AssemblyDisposition form = InstanceHolder1144.Get(IntConstants.GetFlag(92032) != 0, SingletonHolder0292.Get(), SelfHolder107.Get(), Holder056.Get(), SelfHolder110.Get(), InstanceHolder0610.Get(), LeaHolder.Get(), InstanceHolder0914.Get(), SelfHolder120.Get());
            SingletonHolder0752.Invoke(form, this);
            SingletonHolder0185.Invoke(form, (FormWindowState)IntConstants.GetFlag(92036));
            InstanceHolder109.Invoke(form);
            // The extra Anchor step is shared with OpenAssemblyAcquireBaseForm and again comes
            // after InstanceHolder109.
            Singletons.Anchor.Invoke(form);
            InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(92040));
        }
    }
}
