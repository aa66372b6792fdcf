// Stands in for the native AVDECC controller library: conversion between container elements and their wrappers.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

/// <summary>
/// Converts a container element between its native form and what callers see: wrapper types get a
/// borrowed wrapper around the native element, other types (numbers, enums, strings) pass unchanged.
/// </summary>
internal static class SwigValue<T> {
  private static readonly ConstructorInfo? _ctor = typeof(T).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(IntPtr), typeof(bool) }, null);
  private static readonly MethodInfo? _getCPtr = typeof(T).GetMethod("getCPtr", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(T) }, null);

  /// <summary>
  /// What callers see for a native element.
  /// </summary>
  public static T Wrap(object? native) {
    if (_ctor == null) {
      return (T)native!;
    }
    return native == null ? default! : (T)_ctor.Invoke(new object[] { la.native.NativeHandles.Ref(native), false });
  }

  /// <summary>
  /// The native element behind what a caller passes.
  /// </summary>
  public static object? Unwrap(T value) {
    if (_ctor == null || value == null) {
      return value;
    }
    if (value is SwigObject swig) {
      return swig.NativeObject;
    }
    return la.native.NativeHandles.Get(((HandleRef)_getCPtr!.Invoke(null, new object?[] { value })!).Handle);
  }
}
