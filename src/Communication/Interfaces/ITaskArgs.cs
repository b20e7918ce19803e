using Autodesk.Revit.UI;

namespace Welvidor.RevitAPI.Communication.Interfaces
{
    /// <summary>
    /// The arguments handed to a task's action.
    /// </summary>
    public interface ITaskArgs
    {
        /// <summary>
        /// Gets or sets the UI document for the task arguments.
        /// </summary>
        UIDocument UiDocument { get; set; }

        /// <summary>
        /// Gets or sets the argument for the task.
        /// </summary>
        object Argument { get; set; }
    }
}
