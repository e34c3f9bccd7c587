using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: sets both coordinates of a point held in a local.
    internal static class SingletonHolder1243
    {
        public static void SetPoint(ref PointF point, float x, float y)
        {
            point.X = x;
            point.Y = y;
        }
    }
}
