using Autodesk.Revit.UI;
using System;

namespace Welvidor.RevitAPI.Communication
{
    /// <summary>
    /// Class representing a generic task with a timeout in Manager.
    /// </summary>
    public class GenericTaskWithTimeout<T> : GenericTask<T>
    {
        private DateTime expirationTime;

        /// <summary>
        /// Initializes a new instance of GenericTaskWithTimeout class.
        /// </summary>
        /// <param name="param">The task parameter</param>
        /// <param name="taskExecution">The task exectuion action</param>
        /// <param name="timeout">The task timeout</param>
        public GenericTaskWithTimeout(T param, Action<UIDocument, T> taskExecution, TimeSpan timeout) : base(param, taskExecution)
        {
            // The deadline starts at construction, so time spent waiting in the queue counts
            // against the timeout.
            expirationTime = DateTime.Now.Add(timeout);
        }

        /// <summary>
        /// Executes the task in the Revit environment.
        /// </summary>
        public override void Execute(UIApplication app)
        {
            // A task run exactly at the deadline still executes; after it, Execute returns without
            // running or reporting anything.
            if (DateTime.Now.CompareTo(expirationTime) <= 0)
            {
                TaskExecutionAction(app.ActiveUIDocument, Value);
            }
        }
    }
}
