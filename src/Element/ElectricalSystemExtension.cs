using Autodesk.Revit.DB.Electrical;

namespace Welvidor.RevitAPI.Element
{
    /// <summary>
    /// Methods extending ElectricalSystem.
    /// </summary>
    public static class ElectricalSystemExtension
    {
        /// <summary>
        /// Determine if a given electrical system is a power system.
        /// This method checks the system type.
        /// </summary>
        /// <param name="es">Electrical system object to be evaluated.</param>
        /// <returns>True if power circuit, otherwise false.</returns>
        public static bool IsPowerCircuit(this ElectricalSystem es)
        {
            // Only these three power types return true. No type accepted here is also accepted by
            // IsELVCircuit, so a system never counts as both. A null es throws on reading
            // SystemType.
            if (es.SystemType == ElectricalSystemType.PowerBalanced ||
                es.SystemType == ElectricalSystemType.PowerUnBalanced ||
                es.SystemType == ElectricalSystemType.PowerCircuit)
                return true;
            return false;
        }

        /// <summary>
        /// Determine if a given electrical system is an ELV system.
        /// </summary>
        /// <param name="es">Electrical system object to be evaluated.</param>
        /// <returns>True if ELV circuit, otherwise false.</returns>
        public static bool IsELVCircuit(this ElectricalSystem es)
        {
            // Only these seven low-voltage types return true. Any other type returns false,
            // including the power types and any type not listed.
            if (es.SystemType == ElectricalSystemType.Communication ||
                es.SystemType == ElectricalSystemType.FireAlarm ||
                es.SystemType == ElectricalSystemType.Controls ||
                es.SystemType == ElectricalSystemType.NurseCall ||
                es.SystemType == ElectricalSystemType.Data ||
                es.SystemType == ElectricalSystemType.Security ||
                es.SystemType == ElectricalSystemType.Telephone)
                return true;
            return false;
        }
    }
}
