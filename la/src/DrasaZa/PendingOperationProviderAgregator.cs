using System;
using ControllerServiceModel.Datastore;

namespace DrasaZa
{
    /// <summary>
    /// One source of pending-operation events: the operations it runs itself (Pending before,
    /// Finished after, also when they throw) and the events of the providers it subscribed to.
    /// </summary>
    public class PendingOperationProviderAgregator : IPendingOperationProvider
    {
        /// <inheritdoc/>
        public event EventHandler<PendingOperationEvent>? PendingOperationStateChanged;

        /// <summary>
        /// Passes on the events of <paramref name="provider"/>.
        /// </summary>
        public void Subscribe(IPendingOperationProvider provider)
        {
            provider.PendingOperationStateChanged += (_, e) => PendingOperationStateChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Runs <paramref name="action"/> as the operation <paramref name="operationName"/> on the entity.
        /// </summary>
        public void Run(string operationName, ulong entityId, Action action)
        {
            Run(operationName, entityId, () =>
            {
                action();
                return true;
            });
        }

        /// <summary>
        /// Runs <paramref name="func"/> as the operation <paramref name="operationName"/> on the entity
        /// and returns its result.
        /// </summary>
        public T Run<T>(string operationName, ulong entityId, Func<T> func)
        {
            PendingOperationStateChanged?.Invoke(this, new PendingOperationEvent(entityId, operationName, PendingOperationState.Pending));
            try
            {
                return func();
            }
            finally
            {
                PendingOperationStateChanged?.Invoke(this, new PendingOperationEvent(entityId, operationName, PendingOperationState.Finished));
            }
        }
    }
}
