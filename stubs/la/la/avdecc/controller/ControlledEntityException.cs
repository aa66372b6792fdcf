// Stands in for the native AVDECC controller library: its errors.
using System;

namespace la.avdecc.controller {

/// <summary>
/// Error raised by an entity.
/// </summary>
public class ControlledEntityException : ApplicationException {
  public ControlledEntityException(string message) : base(message) {
  }
}

}
