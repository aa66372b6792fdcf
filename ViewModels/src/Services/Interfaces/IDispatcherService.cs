using System;
using System.Threading.Tasks;

namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Runs work on the UI thread of the front end that hosts the view models.
    /// </summary>
    public interface IDispatcherService
    {
        /// <summary>
        /// Queues the action on the UI thread and returns without waiting for it.
        /// </summary>
        void EnqueueOnUiThread(Action action);

        /// <summary>
        /// Runs the action on the UI thread and returns when it has finished; runs it inline when
        /// already called on the UI thread.
        /// </summary>
        void RunOnUiThread(Action action);

        /// <summary>
        /// Runs the action on the UI thread; the task completes when the action has finished.
        /// </summary>
        Task RunOnUiThreadAsync(Action action);

        /// <summary>
        /// Runs the asynchronous work on the UI thread; the task completes when that work has finished.
        /// </summary>
        Task RunOnUiThreadAsync(Func<Task> action);
    }
}
