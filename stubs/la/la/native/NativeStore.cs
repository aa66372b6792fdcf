// Stands in for the native AVDECC controller library: the generic store behind fields no caller models.
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace la.native {

/// <summary>
/// Keeps the values of native fields that have no place in the model, per object and member name, so a
/// setter's value comes back from the getter. Also caches the per-field views (<see cref="Optional"/>)
/// that getters hand out as borrowed pointers.
/// </summary>
internal static class NativeStore {
  private static readonly ConditionalWeakTable<object, ConcurrentDictionary<string, object?>> _fields = new ConditionalWeakTable<object, ConcurrentDictionary<string, object?>>();

  private static ConcurrentDictionary<string, object?> Fields(HandleRef self) {
    var target = NativeHandles.Get(self.Handle) ?? throw new NullReferenceException("Null native object");
    return Fields(target);
  }

  private static ConcurrentDictionary<string, object?> Fields(object target) {
    return _fields.GetValue(target, _ => new ConcurrentDictionary<string, object?>());
  }

  /// <summary>
  /// Value of a scalar field; the type's default while never set.
  /// </summary>
  public static T Get<T>(HandleRef self, string member) {
    return Fields(self).TryGetValue(member, out var value) && value is T typed ? typed : default!;
  }

  /// <summary>
  /// Stores a scalar field.
  /// </summary>
  public static void Set(HandleRef self, string member, object? value) {
    Fields(self)[member] = value;
  }

  /// <summary>
  /// Borrowed pointer to an object field; zero while never set.
  /// </summary>
  public static IntPtr GetRef(HandleRef self, string member) {
    return NativeHandles.Ref(Fields(self).TryGetValue(member, out var value) ? value : null);
  }

  /// <summary>
  /// Stores the object behind a pointer as a field.
  /// </summary>
  public static void SetRef(HandleRef self, string member, HandleRef value) {
    Fields(self)[member] = NativeHandles.Get(value.Handle);
  }

  /// <summary>
  /// The object cached for one member of an owner, created on first use.
  /// </summary>
  public static T Cached<T>(object owner, string member, Func<T> create) where T : class {
    return (T)Fields(owner).GetOrAdd("#" + member, _ => create())!;
  }

  /// <summary>
  /// The error for a native call nothing here implements.
  /// </summary>
  public static NotSupportedException Unsupported(string member) {
    return new NotSupportedException($"{member} is not supported by this controller library");
  }
}

}
