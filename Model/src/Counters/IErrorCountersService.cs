/*
 * Per-entity error counters by ErrorType; ConfirmError confirms an entity's error, and
 * ErrorForEntityChanged reports changes.
 */
namespace Model.Counters;

public interface IErrorCountersService
{
	event EventHandler<ErrorForEntityChangedEventArgs> ErrorForEntityChanged;

	ulong GetErrorCounterForEntity(ulong entityId, ErrorType errorType);
	int GetNumberOfEntitiesWithError(ErrorType errorType);
	void ConfirmError(ulong entityId, ErrorType errorType);

	void StartListening();
	void StopListening();
}
