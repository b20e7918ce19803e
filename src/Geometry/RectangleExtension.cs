using Autodesk.Revit.DB;
using System;

namespace Welvidor.RevitAPI.Geometry
{
    public static class RectangleExtension
    {
        public static Rectangle GetScaledRectangle(this Rectangle rectangle)
        {
            if (rectangle == null) throw new ArgumentNullException("rectangle");

            var rc = new Rectangle(rectangle);

            var graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero);
            float dx = 1.0f;
            if (graphics != null)
            {
                dx = graphics.DpiX / 96.0f;
                rc.Top = Convert.ToInt32(rc.Top / dx);
                rc.Bottom = Convert.ToInt32(rc.Bottom / dx);
                rc.Left = Convert.ToInt32(rc.Left / dx);
                rc.Right = Convert.ToInt32(rc.Right / dx);

                graphics.Dispose();
            }
            return rc;
        }
    }
}
