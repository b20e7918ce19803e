#region Namespaces
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Welvidor.RevitAPI.Communication.Interfaces;
#endregion

namespace Welvidor.RevitAPI.Communication
{
    /// <summary>
    /// Class representing a generic task that can be executed as an external event in Manager.
    /// </summary>
    public class GenericTask<T> : IExternalTask
    {
        /// <summary>
        /// Initializes a new instance of the GenericTask class.
        /// </summary>
        /// <param name="param">The parameter for the task.</param>
        /// <param name="taskExecution">The action to be executed for the task.</param>
        public GenericTask(T param, System.Action<Autodesk.Revit.UI.UIDocument, T> taskExecution)
        {
            Value = param;
            TaskExecutionAction = taskExecution;
        }

        /// <summary>
        /// Represents a task value.
        /// </summary>
        public T Value { get; set; }

        /// <summary>
        /// Protected so derived tasks can run the action under their own conditions without calling
        /// the base Execute.
        /// </summary>
        protected Action<Autodesk.Revit.UI.UIDocument, T> TaskExecutionAction { get; set; }

        /// <summary>
        /// Executes the task.
        /// </summary>
       public virtual void Execute(UIApplication app)
        {
            // The active document and Value are both read at run time, so changes to Value made
            // after construction are used.
            TaskExecutionAction(app.ActiveUIDocument, Value);
        }
    }
}
