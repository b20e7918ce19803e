using Autodesk.Revit.UI;
using Welvidor.RevitAPI.Communication.Interfaces;

namespace Welvidor.RevitAPI.Communication
{
    /// <summary>
    /// Class representing the arguments for a task in Manager.
    /// </summary>
    public class TaskArgs : ITaskArgs
    {
        /// <summary>
        /// Gets or sets the UI document for the task arguments.
        /// </summary>
        public virtual UIDocument UiDocument { get; set; }

        /// <summary>
        /// Gets or sets the argument for the task.
        /// </summary>
        public virtual object Argument { get; set; }
    }
}
