// Stands in for the native AVDECC controller library: the native half of an automation observer.
using static la.atdeccAutomation.AutomationController.Observer;

namespace la.native {

/// <summary>
/// Native half of an automation observer: the callbacks its managed subclass connected. A callback left
/// null is one the subclass does not override; the library then does nothing for it.
/// </summary>
internal class AutomationControllerObserver {
  public SwigDelegateObserver_0? TransportError;
  public SwigDelegateObserver_1? StatusChanged;
  public SwigDelegateObserver_2? PendingReasonChanged;
  public SwigDelegateObserver_3? ProcessingStepChanged;
  public SwigDelegateObserver_4? Error;
  public SwigDelegateObserver_5? InputMappingsFixed;
}

}
