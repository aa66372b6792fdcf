// Stands in for the native AVDECC controller library: the avdeccControllerPINVOKE entry points with behaviour.
using System;
using System.Runtime.InteropServices;
using la.native;
using static SwigPendingError;

/// <summary>
/// Entry points of the native library. Native errors become the pending exception the wrappers rethrow.
/// </summary>
internal static partial class avdeccControllerPINVOKE {
  /// <summary>
  /// Error of the last native call on this thread, waiting to be rethrown by the wrapper.
  /// </summary>
  public class SWIGPendingException : SwigPendingError {}

  private static la.native.ControlledEntity Entity(HandleRef self) {
    return NativeHandles.Get<la.native.ControlledEntityGuard>(self).Entity ?? throw new la.avdecc.controller.ControlledEntityException("The guard holds no entity");
  }

  internal static bool la_avdecc_controller_ControlledEntityGuard_isValid(HandleRef self) => NativeHandles.Get<la.native.ControlledEntityGuard>(self).Entity != null;

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_get(HandleRef self) => NativeHandles.Ref(NativeHandles.Get<la.native.ControlledEntityGuard>(self).Entity);

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard___deref__(HandleRef self) => la_avdecc_controller_ControlledEntityGuard_get(self);

  internal static IntPtr new_la_avdecc_controller_ControlledEntityGuard__SWIG_0() => NativeHandles.Own(new la.native.ControlledEntityGuard(null));

  internal static ushort la_avdecc_controller_ControlledEntityGuard_getCurrentConfigurationIndex(HandleRef self) => Call(() => Entity(self).GetCurrentConfigurationIndex(), (ushort)0);

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getEntity(HandleRef self) => Call(() => NativeHandles.Ref(Entity(self).Entity), IntPtr.Zero);

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getEntityNode(HandleRef self) => Call(() => NativeHandles.Ref(Entity(self).EntityNode), IntPtr.Zero);

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getConfigurationNode(HandleRef self, ushort arg1) => Call(() => NativeHandles.Ref(Entity(self).GetConfigurationNode(arg1)), IntPtr.Zero);

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getCurrentConfigurationNode(HandleRef self) => Call(() => NativeHandles.Ref(Entity(self).GetCurrentConfigurationNode()), IntPtr.Zero);

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getStreamInputNode(HandleRef self, ushort arg1, ushort arg2) => Call(() => NativeHandles.Ref(Entity(self).GetStreamInputNode(arg1, arg2)), IntPtr.Zero);

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getStreamOutputNode(HandleRef self, ushort arg1, ushort arg2) => Call(() => NativeHandles.Ref(Entity(self).GetStreamOutputNode(arg1, arg2)), IntPtr.Zero);

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getSinkConnectionInformation(HandleRef self, ushort arg1) => Call(() => NativeHandles.Ref(Entity(self).GetSinkConnectionInformation(arg1)), IntPtr.Zero);

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getStreamOutputConnections(HandleRef self, ushort arg1) => Call(() => NativeHandles.Ref(Entity(self).GetStreamOutputConnections(arg1)), IntPtr.Zero);

  internal static IntPtr la_avdecc_controller_model_StreamPortNode_dynamicModel_get(HandleRef self) => NativeHandles.Ref(NativeHandles.Get<StreamPortNode>(self).DynamicModel);

  internal static void la_avdecc_controller_model_StreamPortNode_dynamicModel_set(HandleRef self, HandleRef arg1) => NativeHandles.Get<StreamPortNode>(self).DynamicModel = NativeHandles.Get<StreamPortNodeDynamicModel>(arg1);
}
