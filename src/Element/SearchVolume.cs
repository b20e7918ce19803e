using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;

namespace Welvidor.RevitAPI.Element
{
    public class SearchVolume
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SearchVolume(IList<Solid> solids, Outline outline, bool acceptOnlyFullyInside, bool useInstallationPoints)
        {
            if (solids == null)
                throw new ArgumentNullException("solids");
            if (outline == null)
                throw new ArgumentNullException("outline");

            this.Solids = solids; //As SearchVolume use somekind ob boolean operation it needs to be coordinated with the host 
            this.Outline = outline;
            this.AcceptOnlyFullyInside = acceptOnlyFullyInside;
            this.UseInstallationPoints = useInstallationPoints;
        }

        public bool AcceptOnlyFullyInside { get; private set; }
        public Outline Outline { get; private set; }
        public IList<Solid> Solids { get; private set; }
        public bool UseInstallationPoints { get; private set; }

        public bool IsMatching(ICollection<Solid> solids, XYZ installationPoint, double tolerance)
        {
            if (AcceptOnlyFullyInside)
            {
                return IsMatchingWholeElement(solids);
            }
            else
            {
                return IsMatchingPartlyElement(solids, installationPoint, tolerance);
            }
        }

        private bool IsMatchingPartlyElement(ICollection<Solid> solids, XYZ installationPoint, double tolerance)
        {
            // Validate InstalationPoint is in Volumes(SearchVolume)
            if (UseInstallationPoints && installationPoint != null)
            {
                if (SolidHelper.IsPointInsideSolids(Solids, installationPoint, tolerance))
                {
                    return true;
                }
            }
            // Validate any Solid intersects with anyother
            else
            {
                // Loop all elements
                foreach (var sSectionSolid in solids)
                {
                    // validate
                    foreach (var sSolid in this.Solids)
                    {
                        if (SolidHelper.IsValidSolid(sSolid) &&
                            SolidHelper.IsValidSolid(SolidHelper.SolidsAnd(sSolid, sSectionSolid)))
                            return true;
                    }
                }
            }

            return false;
        }

        private bool IsMatchingWholeElement(ICollection<Solid> solids)
        {
            // get the volume of element
            double v0 = 0;
            double v1 = 0;

            foreach (var elemSol in solids)
            {
                v0 = v0 + SolidHelper.GetSolidVolume(elemSol);
                // And with each search volume to get the interected volume, ad summing
                // the sections found by union with other volumes
                Solid inside = null;
                foreach (var searchSol in this.Solids)
                {
                    if (SolidHelper.IsValidSolid(searchSol))
                    {
                        Solid union = SolidHelper.SolidsAnd(searchSol, elemSol);

                        if (SolidHelper.IsValidSolid(union))
                            inside = inside == null ? union : SolidHelper.SolidsOr(inside, union);
                    }
                }
                v1 = v1 + SolidHelper.GetSolidVolume(inside);
            }

            double diff = v0 - v1;

            if (diff < 0.0000000001)
                return true;
            return false;
        }
    }
}
