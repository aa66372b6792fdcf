// Stands in for the native AVDECC controller library: the atdeccAutomationPINVOKE entry points with behaviour.
using System;
using System.Runtime.InteropServices;
using la.native;
using static SwigPendingError;

/// <summary>
/// Entry points of the native library. Native errors become the pending exception the wrappers rethrow.
/// </summary>
internal static partial class atdeccAutomationPINVOKE {
  /// <summary>
  /// Error of the last native call on this thread, waiting to be rethrown by the wrapper.
  /// </summary>
  public class SWIGPendingException : SwigPendingError {}

  private static la.native.AutomationController Automation(HandleRef self) => NativeHandles.Get<la.native.AutomationController>(self);

  private static ulong Id(HandleRef entityID) => NativeHandles.Get<UniqueIdentifier>(entityID).Value;

  /// <summary>
  /// Builds a managed controller object and returns a handle to it in the handle table, whereas the
  /// native entry point allocates a native controller.
  /// </summary>
  internal static IntPtr la_atdeccAutomation_AutomationController_create() => NativeHandles.Own(new la.native.AutomationController());

  internal static bool la_atdeccAutomation_AutomationController_isOnline(HandleRef self) => Automation(self).IsOnline;

  internal static void la_atdeccAutomation_AutomationController_setOnline(HandleRef self, HandleRef arg1) => Automation(self).SetOnline(NativeHandles.Get<la.native.Controller>(arg1));

  internal static void la_atdeccAutomation_AutomationController_setOffline__SWIG_0(HandleRef self, bool arg1) => Automation(self).SetOffline(arg1);

  internal static void la_atdeccAutomation_AutomationController_setOffline__SWIG_1(HandleRef self) => Automation(self).SetOffline(false);

  internal static void la_atdeccAutomation_AutomationController_registerObserver(HandleRef self, HandleRef arg1, bool arg2) => Automation(self).Register(NativeHandles.Get<la.native.AutomationControllerObserver>(arg1), arg2);

  internal static void la_atdeccAutomation_AutomationController_unregisterObserver(HandleRef self, HandleRef arg1) => Automation(self).Unregister(NativeHandles.Get<la.native.AutomationControllerObserver>(arg1));

  internal static void la_atdeccAutomation_AutomationController_setEntityConfiguration(HandleRef self, HandleRef arg1, HandleRef arg2) => Call(() => Automation(self).SetEntityConfiguration(Id(arg1), NativeHandles.Get<la.native.EntityConfiguration>(arg2)));

  internal static void la_atdeccAutomation_AutomationController_removeEntityConfiguration(HandleRef self, HandleRef arg1) => Call(() => Automation(self).RemoveEntityConfiguration(Id(arg1)));

  internal static int la_atdeccAutomation_AutomationController_getEntityConfigurationStatus(HandleRef self, HandleRef arg1) => Call(() => (int)Automation(self).GetEntityConfigurationStatus(Id(arg1)), 0);

  internal static IntPtr new_la_atdeccAutomation_AutomationController_Observer() => NativeHandles.Own(new AutomationControllerObserver());

  /// <summary>
  /// Only stores the six delegates on the managed observer; they run when the managed controller
  /// invokes them, not through native code as with a SWIG director.
  /// </summary>
  internal static void la_atdeccAutomation_AutomationController_Observer_director_connect(HandleRef self, global::la.atdeccAutomation.AutomationController.Observer.SwigDelegateObserver_0 arg1, global::la.atdeccAutomation.AutomationController.Observer.SwigDelegateObserver_1 arg2, global::la.atdeccAutomation.AutomationController.Observer.SwigDelegateObserver_2 arg3, global::la.atdeccAutomation.AutomationController.Observer.SwigDelegateObserver_3 arg4, global::la.atdeccAutomation.AutomationController.Observer.SwigDelegateObserver_4 arg5, global::la.atdeccAutomation.AutomationController.Observer.SwigDelegateObserver_5 arg6) {
    var observer = NativeHandles.Get<AutomationControllerObserver>(self);
    observer.TransportError = arg1;
    observer.StatusChanged = arg2;
    observer.PendingReasonChanged = arg3;
    observer.ProcessingStepChanged = arg4;
    observer.Error = arg5;
    observer.InputMappingsFixed = arg6;
  }
}
