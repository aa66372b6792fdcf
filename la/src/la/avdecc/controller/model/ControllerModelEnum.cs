/*
 * Two parallel state enums whose values 0 to 6 line up, e.g. Acquired and Locked are both 4.
 */
namespace la.avdecc.controller.model {
public enum AcquireState {
  Undefined = 0,
  NotSupported,
  NotAcquired,
  AcquireInProgress,
  Acquired,
  AcquiredByOther,
  ReleaseInProgress
}

public enum LockState {
  Undefined = 0,
  NotSupported,
  NotLocked,
  LockInProgress,
  Locked,
  LockedByOther,
  UnlockInProgress
}
}
