// Stands in for the native AVDECC controller library: the table that turns objects into the pointers the bindings pass around.
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace la.native {

/// <summary>
/// Object/pointer table behind the bindings. A pointer is a GCHandle turned into an IntPtr. Borrowed
/// pointers (<see cref="Ref"/>) are weak and stable: the same object always yields the same pointer, and
/// it stays valid while something in the model holds the object. Owned pointers (<see cref="Own"/>) are
/// strong, one per call, and released by <see cref="Free"/> when the owning wrapper deletes its object.
/// </summary>
internal static class NativeHandles {
  private static readonly ConditionalWeakTable<object, Slot> _slots = new ConditionalWeakTable<object, Slot>();
  private static readonly ConcurrentDictionary<IntPtr, byte> _owned = new ConcurrentDictionary<IntPtr, byte>();

  /// <summary>
  /// Holds the weak handle of one object; the handle is freed once the object and its slot are gone.
  /// </summary>
  private sealed class Slot {
    public readonly GCHandle Handle;

    public Slot(object target) {
      Handle = GCHandle.Alloc(target, GCHandleType.Weak);
    }

    ~Slot() {
      Handle.Free();
    }
  }

  /// <summary>
  /// Borrowed pointer to an object that something else keeps alive (a model field, a table entry).
  /// </summary>
  public static IntPtr Ref(object? target) {
    return target == null ? IntPtr.Zero : GCHandle.ToIntPtr(_slots.GetValue(target, t => new Slot(t)).Handle);
  }

  /// <summary>
  /// Owned pointer: keeps the object alive until the wrapper that owns it deletes it.
  /// </summary>
  public static IntPtr Own(object? target) {
    if (target == null) {
      return IntPtr.Zero;
    }
    var pointer = GCHandle.ToIntPtr(GCHandle.Alloc(target, GCHandleType.Normal));
    _owned[pointer] = 0;
    return pointer;
  }

  /// <summary>
  /// The object behind a pointer; null for a zero pointer.
  /// </summary>
  public static object? Get(IntPtr pointer) {
    return pointer == IntPtr.Zero ? null : GCHandle.FromIntPtr(pointer).Target;
  }

  /// <summary>
  /// The object behind a wrapper's pointer, as the type the caller expects; null for a zero pointer.
  /// </summary>
  public static T Get<T>(HandleRef pointer) where T : class {
    return (T)Get(pointer.Handle)!;
  }

  /// <summary>
  /// What the native delete does here: an owned pointer is released; the object itself lives on as long
  /// as the model refers to it. Borrowed pointers are left alone.
  /// </summary>
  public static void Free(HandleRef pointer) {
    if (_owned.TryRemove(pointer.Handle, out _)) {
      GCHandle.FromIntPtr(pointer.Handle).Free();
    }
  }
}

}
