using Autodesk.Revit.UI;

namespace Welvidor.RevitAPI.Communication.Interfaces
{
    /// <summary>
    /// A task run by the ExternalTaskManager in the Revit API context.
    /// </summary>
    public interface IExternalTask
    {
        /// <summary>
        /// Executes the task.
        /// </summary>
        /// <param name="app">The UI application.</param>
        void Execute(UIApplication app);
    }
}
