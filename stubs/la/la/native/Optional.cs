// Stands in for the native AVDECC controller library: std::optional values.
using System;
using System.Runtime.InteropServices;

namespace la.native {

/// <summary>
/// A native optional. Either standalone (what <c>new_Opt*</c> creates) or a view on a nullable model
/// field, so that reading and writing through the optional reads and writes the field.
/// </summary>
internal sealed class Optional {
  private readonly Func<object?> _get;
  private readonly Action<object?> _set;

  /// <summary>
  /// A standalone optional holding <paramref name="value"/> (empty for null).
  /// </summary>
  public Optional(object? value = null) {
    object? stored = value;
    _get = () => stored;
    _set = v => stored = v;
  }

  private Optional(Func<object?> get, Action<object?> set) {
    _get = get;
    _set = set;
  }

  public bool HasValue => _get() != null;

  public object? Value {
    get => _get();
    set => _set(value);
  }

  /// <summary>
  /// Borrowed pointer to the view on the field <paramref name="member"/> of <paramref name="owner"/>.
  /// </summary>
  public static IntPtr View(object owner, string member, Func<object?> get, Action<object?> set) {
    return NativeHandles.Ref(NativeStore.Cached(owner, member, () => new Optional(get, set)));
  }

  /// <summary>
  /// The optional behind a pointer.
  /// </summary>
  public static Optional Of(HandleRef pointer) {
    return NativeHandles.Get<Optional>(pointer);
  }

  /// <summary>
  /// The value of the optional behind <paramref name="pointer"/> (null when empty).
  /// </summary>
  public static object? ValueOf(HandleRef pointer) {
    return pointer.Handle == IntPtr.Zero ? null : Of(pointer).Value;
  }
}

}
