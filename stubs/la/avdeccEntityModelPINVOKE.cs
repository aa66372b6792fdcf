// Stands in for the native AVDECC controller library: the avdeccEntityModelPINVOKE entry points with behaviour.
using System;
using System.Runtime.InteropServices;
using la.native;

/// <summary>
/// Entry points of the native library. Native errors become the pending exception the wrappers rethrow.
/// </summary>
internal static partial class avdeccEntityModelPINVOKE {
  /// <summary>
  /// Error of the last native call on this thread, waiting to be rethrown by the wrapper.
  /// </summary>
  public class SWIGPendingException : SwigPendingError {}

  private static string Text(HandleRef self) => NativeHandles.Get<AvdeccFixedString>(self).Value;

  internal static uint la_avdecc_entity_model_AvdeccFixedString_MaxLength_get() => 64;

  internal static IntPtr new_la_avdecc_entity_model_AvdeccFixedString__SWIG_1(string arg0) => NativeHandles.Own(new AvdeccFixedString { Value = arg0 });

  internal static string la_avdecc_entity_model_AvdeccFixedString_str(HandleRef self) => Text(self);

  internal static string la_avdecc_entity_model_AvdeccFixedString_toString(HandleRef self) => Text(self);

  internal static string la_avdecc_entity_model_AvdeccFixedString_ToString(HandleRef self) => Text(self);

  internal static ushort la_avdecc_entity_model_LocalizedStringReference_getGlobalOffset(HandleRef self) => NativeHandles.Get<LocalizedStringReference>(self).GetGlobalOffset();

  internal static bool la_avdecc_entity_model_LocalizedStringReference_isValid(HandleRef self) => NativeHandles.Get<LocalizedStringReference>(self).IsValid();

  internal static IntPtr new_la_avdecc_entity_model_StreamFormat__SWIG_1(ulong arg0) => NativeHandles.Own(new StreamFormat { Value = arg0 });

  internal static ulong la_avdecc_entity_model_StreamFormat_getValue(HandleRef self) => NativeHandles.Get<StreamFormat>(self).Value;

  internal static void la_avdecc_entity_model_StreamFormat_setValue(HandleRef self, ulong arg1) => NativeHandles.Get<StreamFormat>(self).Value = arg1;

  internal static IntPtr la_avdecc_entity_model_StreamFormat_getNullStreamFormat() => NativeHandles.Own(new StreamFormat());
}
