/// <summary>
/// Result codes for reading and writing serialized state: zero means success, and both enums put
/// NotSupported at 98 and InternalError at 99.
/// </summary>
public enum DeserializationError {
  NoError = 0,
  AccessDenied = 1,
  FileReadError = 2,
  UnsupportedDumpVersion = 3,
  ParseError = 4,
  MissingKey = 5,
  InvalidKey = 6,
  InvalidValue = 7,
  OtherError = 8,
  DuplicateEntityID = 9,
  NotCompliant = 10,
  Incomplete = 11,
  NotSupported = 98,
  InternalError = 99
}

/// <summary>
/// Incomplete is 4 here but 11 in DeserializationError, so never convert between them by number.
/// </summary>
public enum SerializationError {
  NoError = 0,
  AccessDenied = 1,
  UnknownEntity = 2,
  InvalidDescriptorIndex = 3,
  Incomplete = 4,
  NotSupported = 98,
  InternalError = 99
}
