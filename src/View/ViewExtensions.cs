using System;
using System.Drawing;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Welvidor.RevitAPI.View
{
    public static class ViewExtensions
    {
        /// <summary>
        /// Calculates the 3D model coordinate for a given point on the screen
        /// </summary>
        /// <param name="view">The active view.</param>
        /// <param name="uiView">An active UI view.</param>
        /// <param name="screenPt">A 2D point on the screen.</param>
        /// <returns>A 3D model coordinate for the given 2D screen point.</returns>
        /// <exception cref="ArgumentNullException">Is thrown when <paramref name="uiView"/> is null.</exception>
        public static XYZ ToModelCoordinatesIn(this Autodesk.Revit.DB.View view, UIView uiView, System.Drawing.Point screenPt)
        {
            if (uiView == null)
                throw new ArgumentNullException(nameof(uiView));

            // Window rectangle in screen pixels. Its width and height set the pixel-to-feet scale
            // below.
            var screenView = uiView.GetWindowRectangle();
            var zoomCorners = uiView.GetZoomCorners();
            var pt1 = zoomCorners[0];
            var pt2 = zoomCorners[1];
            // Distance between the two zoom corners in model feet. It is split into a width part
            // and a height part further down.
            var viewWidthOnScreenInFeet = pt2.Subtract(pt1).GetLength();
            var viewDirection = view.ViewDirection;
            var rightDirection = view.RightDirection;

            // Compute rotation along view direction vector
            var topRightLength = Math.Sqrt(Math.Pow(screenPt.X - screenView.Left, 2) + Math.Pow(screenPt.Y - screenView.Bottom, 2));
            // Angle between the window's horizontal and the line from the (Left, Bottom) corner to
            // the point. The absolute value keeps it always between 0 and π/2.
            var rotationAngle = Math.Acos(Math.Abs(screenPt.X - screenView.Left) / topRightLength);
            var rightNormalized = Transform
                .CreateRotationAtPoint(viewDirection, rotationAngle, pt1)
                .OfVector(rightDirection)
                .Normalize();

            // Compute dx dy in view coordinates
            var dx = 1.0 * Math.Abs(screenPt.X - screenView.Left) / Math.Abs(screenView.Right - screenView.Left);
            // dx and dy are fractions of the window width and height, from 0 to 1 for points
            // inside the window. For example, 200 px across an 800 px window gives dx 0.25.
            var dy = 1.0 * Math.Abs(screenPt.Y - screenView.Bottom) / Math.Abs(screenView.Top - screenView.Bottom);

            // Compute atan of angle built on vertical and horizontal screen lines
            var rightTopAngle = Math.Atan(1.0 * Math.Abs(screenView.Top - screenView.Bottom) / Math.Abs(screenView.Right - screenView.Left));
            // Splits the corner distance by the window's aspect ratio. For example, an 800 x 600
            // window gives cos 0.8 and sin 0.6, so a 50 ft distance yields scaleX 40 ft and scaleY
            // 30 ft.
            var scaleX = Math.Abs(viewWidthOnScreenInFeet * Math.Cos(rightTopAngle));
            var scaleY = Math.Abs(viewWidthOnScreenInFeet * Math.Sin(rightTopAngle));

            // Calculate length of vector
            var vectorLength = Math.Sqrt(Math.Pow(scaleX * dx, 2) + Math.Pow(scaleY * dy, 2));

            // Continuing the example, dx 0.25 and dy 0.5 give offsets of 10 ft and 15 ft and a
            // length of about 18.03 ft. That length is measured from the first zoom corner along
            // the rotated right direction.
            return pt1 + rightNormalized * vectorLength;
        }
        /// <summary>
        /// Calculates the 2D screen coordinate for a given 3D model point.
        /// </summary>
        /// <param name="view">The active view.</param>
        /// <param name="uiView">An active UI view.</param>
        /// <param name="modelPt">A 3D point in the model.</param>
        /// <returns>Returns the 2D screen coordinate for a given 3D model point.</returns>
        /// <exception cref="ArgumentNullException">Is thrown when <paramref name="uiView"/> or <paramref name="modelPt"/> is null.</exception>
        public static System.Drawing.Point ToPhysicalCoordinates(this Autodesk.Revit.DB.View view, UIView uiView, XYZ modelPt)
        {
            // view itself is not checked, although its up and right directions are read below.
            if (modelPt == null)
                throw new ArgumentNullException(nameof(modelPt));

            if (uiView == null)
                throw new ArgumentNullException(nameof(uiView));

            var zoomCorners = uiView.GetZoomCorners();
            var zoomCornerCoordinate = zoomCorners[0];
            var zoomCornerCoordinate2 = zoomCorners[1];
            var viewWidthOnScreenInFeet = zoomCornerCoordinate2.Subtract(zoomCornerCoordinate).GetLength();
            var up = view.UpDirection;
            var right = view.RightDirection;

            // Compute dx dy in view coordinates: project point on right vector,
            // and project point on up vector and find lengths
            var screenPointVector = modelPt.Subtract(zoomCornerCoordinate);
            // The absolute values keep only the distance from the first zoom corner along each
            // axis, so the side of the corner a point lies on is not distinguished.
            var length1 = Math.Abs(up.DotProduct(screenPointVector));
            var width1 = Math.Abs(right.DotProduct(screenPointVector));

            var screenView = uiView.GetWindowRectangle();
            // Compute atan of angle built on vertical and horizontal screen lines
            var rightTopAngle = Math.Atan(1.0 * Math.Abs(screenView.Top - screenView.Bottom) / Math.Abs(screenView.Right - screenView.Left));
            // This is the same scale derivation as in ToModelCoordinatesIn; keep both identical
            // when changing either.
            var scaleX = Math.Abs(viewWidthOnScreenInFeet * Math.Cos(rightTopAngle));
            var scaleY = Math.Abs(viewWidthOnScreenInFeet * Math.Sin(rightTopAngle));

            // Compute ratios along x and y scales
            var ratioDx = width1 / scaleX;
            // For example, 10 ft along right with scaleX 40 ft gives ratioDx 0.25, i.e. 200 px
            // right of Left in an 800 px window.
            var ratioDy = length1 / scaleY;

            // Compute physical coordinates
            var physicalCoordinateX = (int)Math.Round(screenView.Left + (screenView.Right - screenView.Left) * ratioDx);
            // Math.Round rounds halves to even by default, so 200.5 becomes 200 and 201.5 becomes
            // 202.
            var physicalCoordinateY = (int)Math.Round(screenView.Bottom + (screenView.Top - screenView.Bottom) * ratioDy);

            return new System.Drawing.Point(physicalCoordinateX, physicalCoordinateY);
        }

        /// <summary>
        /// Creates a sketch plane by the given view reference and sets it to the target view.
        /// </summary>
        /// <param name="view">The view to be analyzed.</param>
        public static void CreateSketchPlane(this Autodesk.Revit.DB.View view)
        {
            // A null view is ignored silently instead of throwing.
            if (view == null)
                return;

            var origin = view.Origin;
            var right = view.RightDirection;
            var up = view.UpDirection;
            Plane plane = null;

            // A 3D view always gets a horizontal plane through its origin, whatever its
            // orientation. Other views use their own right and up directions.
            if (view is View3D)
            {
                plane = Plane.CreateByOriginAndBasis(origin, XYZ.BasisX, XYZ.BasisY);
            }
            else
            {
                plane = Plane.CreateByOriginAndBasis(origin, right, up);
            }

            // This creates an element and changes the view, so it needs an open transaction on
            // view.Document.
            view.SketchPlane = SketchPlane.Create(view.Document, plane);
        }

        /// <summary>
        /// Checks whether the view is controlled by a template or not.
        /// Works for Revit template.
        /// </summary>
        /// <param name="view">The targer view.</param>
        /// <returns>Returns true when a view has no template or the template leaves the checked parameter uncontrolled.</returns>
        public static bool NotControlledByTemplate(this Autodesk.Revit.DB.View view)
        {
            var viewTemplateId = view.ViewTemplateId;
            var notControlled = false;

            // A view without a template has nothing controlled, so the result is true.
            if (viewTemplateId.IntegerValue != ElementId.InvalidElementId.IntegerValue)
            {
                var viewTemplateItem = view.Document.GetElement(viewTemplateId) as Autodesk.Revit.DB.View;
                var nonControlledByTemplate = viewTemplateItem.GetNonControlledTemplateParameterIds();

                // The result is true only when the parameter id -1006961 is among the template's
                // non-controlled parameters.
                foreach (var item in nonControlledByTemplate)
                    if (item.IntegerValue == -1006961)
                    {
                        notControlled = true;
                        break;
                    }
            }
            else
                notControlled = true;

            return notControlled;
        }

        /// <summary>
        /// Checks whether a view is system.
        /// </summary>
        /// <param name="v">The target view.</param>
        /// <returns>Returns true when the view id system one.</returns>
        public static bool IsRevitInternalView(this Autodesk.Revit.DB.View v)
        {
            // Internal, ProjectBrowser and SystemBrowser views count as system views. Every other
            // view type returns false.
            return v.ViewType == ViewType.Internal || v.ViewType == ViewType.ProjectBrowser || v.ViewType == ViewType.SystemBrowser ? true : false;
        }
    }
}
