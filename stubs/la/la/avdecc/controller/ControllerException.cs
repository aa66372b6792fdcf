// Stands in for the native AVDECC controller library: its errors.
using System;

namespace la.avdecc.controller {

/// <summary>
/// Error raised by the controller.
/// </summary>
public class ControllerException : ApplicationException {
  public ControllerException(string message) : base(message) {
  }
}

}
