using System;
using Autodesk.Revit.UI;
using Welvidor.RevitAPI.Communication.Interfaces;

namespace Welvidor.RevitAPI.Communication
{
    /// <summary>
    /// A task that executes an action on a document or task arguments.
    /// Used for executing tasks related to the Revit API.
    /// </summary>
    public class ActionTask : IExternalTask
    {
        /// <summary>
        /// Only one action is set, chosen by the constructor used. Execute tries the task-args
        /// action first and does nothing if neither is set.
        /// </summary>
        Action<ITaskArgs> taskArgsExecutionAction;
        Action<UIDocument> taskDocExecutionAction;

        /// <summary>
        /// Initializes a new instance of the ActionTask class with the specified task execution action.
        /// </summary>
        /// <param name="taskExecution">The action to execute on task arguments.</param>
        public ActionTask(Action<ITaskArgs> taskExecution)
        {
            taskArgsExecutionAction = taskExecution;
        }

        /// <summary>
        /// Initializes a new instance of the ActionTask class with the specified document execution action.
        /// </summary>
        /// <param name="taskExecution">The action to execute on a document.</param>
        public ActionTask(Action<UIDocument> taskExecution)
        {
            taskDocExecutionAction = taskExecution;
        }

        /// <summary>
        /// Gets or sets the argument to be passed to the task execution action.
        /// </summary>
        public object Argument { get; set; }

        /// <summary>
        /// Executes the task using the specified UI application.
        /// </summary>
        /// <param name="app">The UI application.</param>
        public void Execute(UIApplication app)
        {
            if (taskArgsExecutionAction != null)
            {
                var args = new TaskArgs();
                // The active document is read when the task runs, not when it is created.
                args.UiDocument = app.ActiveUIDocument;
                // A fresh args object is built on each run, so changes to Argument made before a
                // run are picked up.
                args.Argument = Argument;

                taskArgsExecutionAction.Invoke(args);
            }
            else if (taskDocExecutionAction != null)
            {
                // This path never receives Argument.
                taskDocExecutionAction.Invoke(app.ActiveUIDocument);
            }
        }
    }
}
