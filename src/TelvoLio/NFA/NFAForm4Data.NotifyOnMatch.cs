/*
 * Walks the input box text one character at a time, and at the first character whose check against
 * a resource string gives a set constant, it rewrites the box text, moves the selection, raises
 * ChangeTicks and shows a desktop alert, then stops.
 */
using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using TelvoLio.Core;
using System;
using System.ComponentModel.DataAnnotations;
using System.IO.Compression;
using System.Timers;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    public partial class NFAForm4Data : Office2007Form
    {
        private void NotifyOnMatch(object sender, EventArgs e)
        {
            int length = Constants.Get(11576);
            string NFAPermitNo = SingletonHolder075.Invoke(inputBox);
            int idx = Constants.Get(11580);
            // The bound comes from the text read before the loop, and the return below ends the
            // loop after any edit.
            while (idx < IntParser.Invoke(NFAPermitNo))
            {
                char c = Marker101.Invoke(NFAPermitNo, idx);
                if (SingletonHolder0142.Call(ResourceStrings.Get(25705), c) == Constants.Get(11584))
                {
                    TextSetter.Invoke(inputBox, SingletonHolder015.Invoke(SingletonHolder075.Invoke(inputBox), SingletonHolder0452.Call(ref c), ""));
                    // The selection position depends on whether the rewritten text length equals
                    // length.
                    if (length == IntParser.Invoke(SingletonHolder075.Invoke(inputBox)))
                    {
                        TextSelectionSetter.Invoke(inputBox, length + Constants.Get(11588));
                    }
                    else
                    {
                        TextSelectionSetter.Invoke(inputBox, length);
                    }
                    ChangeTicks += Constants.Get(11592);
                    // ChangeTicks is raised first, so the alert gets the new count.
                    SingletonHolder0633.Invoke(AlertFactory.Call(ResourceStrings.Get(25728), ChangeTicks, Constants.Get(11596), Constants.Get(11600), (eDesktopAlertColor)Constants.Get(11604), (eAlertPosition)Constants.Get(11608)));
                    return;
                }
                length += Constants.Get(11612);
                idx += Constants.Get(11616);
            }
        }
    }
}
