/*
 * Wraps a native entity configuration through P/Invoke so callers can build the changes to send to
 * one AVDECC entity: an optional name, cluster names, clock source, and per-talker and
 * per-listener settings. Each wrapper holds a HandleRef to its native object and a flag saying
 * whether it owns it, and only owning wrappers delete the native object when disposed or
 * finalized. Optional members cross the boundary in Opt holders: null is stored as an empty
 * optional, and an empty optional reads back as null. The nested enums describe the status,
 * pending reason, processing step and error of a configuration being applied.
 */
using System;
using System.Runtime.InteropServices;

namespace la.atdeccAutomation {

/// <summary>
/// Aggregated configuration parameters for an entity.
/// </summary>
public class EntityConfiguration : IDisposable {
  /// <summary>
  /// Native object handle; the HandleRef keeps this wrapper reachable until each native call
  /// returns, and it becomes a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; the public constructor sets it, so objects
  /// created in C# own their native memory.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose later deletes it, so pass
  /// true only for a pointer nothing else frees.
  /// </summary>
  internal EntityConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the handle to pass to native calls; a null wrapper yields a zero handle instead of
  /// throwing.
  /// </summary>
  internal static HandleRef getCPtr(EntityConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Moves ownership of the native object to the caller and returns its handle; a wrapper that does
  /// not own its object throws ApplicationException, and null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(EntityConfiguration obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag before Dispose is what keeps the handed-over native object from being
      // deleted by the next line.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Frees owned native memory when Dispose was never called; Dispose(true) suppresses this.
  /// </summary>
  ~EntityConfiguration() {
    Dispose(false);
  }

  /// <summary>
  /// Status of an ongoing entity configuration.
  /// </summary>
  public enum Status {
    /// <summary>
    /// Implicit numbering gives Paused 1 through Error 6, so inserting a member in the middle would
    /// shift every later value.
    /// </summary>
    None = 0,
    Paused,
    Pending,
    Processing,
    Applied,
    Conflict,
    Error
  }

  /// <summary>
  /// Reason of a pending status returned by the controller.
  /// </summary>
  public enum PendingReason {
    /// <summary>
    /// Matches DrasaZa.EntityConfigurationBlockedReason member for member, None 0 to
    /// StreamIsRunning 6, so a numeric cast between them lands on the same name; reordering either
    /// enum breaks that.
    /// </summary>
    None = 0,
    Offline,
    TalkerOffline,
    AcquiredByOther,
    BoundEntityAcquiredByOther,
    TalkerConfigPending,
    StreamIsRunning
  }

  /// <summary>
  /// Possible steps returned while the configuration is being applied by the controller.
  /// </summary>
  public enum ProcessingStep {
    /// <summary>
    /// Explicit numbers group the steps: below 100 act on the whole entity, 100 to 109 on output
    /// streams and listeners, 200 to 206 on input streams and the talker; 2, 5 and 6 have no
    /// member.
    /// </summary>
    None = 0,
    Acquire = 1,
    SetEntityName = 3,
    SetClusterName = 4,
    SetClockSource = 7,
    AcquireListeners = 100,
    SetOutputStreamName = 101,
    SetOutputStreamFormat = 102,
    DisconnectListeners = 103,
    SetListenersInputStreamFormats = 104,
    ReconnectListenersInputStreams = 105,
    RemoveOutputChannelMappings = 106,
    AddOutputChannelMappings = 107,
    WaitStopStreaming = 108,
    SetOutputStreamLatency = 109,
    AcquireTalker = 200,
    SetInputStreamName = 201,
    SetInputStreamFormat = 202,
    DisconnectStream = 203,
    ConnectStream = 204,
    AddInputChannelMappings = 205,
    RemoveInputChannelMappings = 206
  }

  /// <summary>
  /// Error returned when the configuration has not been applied properly.
  /// </summary>
  public enum Error {
    /// <summary>
    /// Implicit numbering runs from NoError 0 to MilanListenerNotSupported 11.
    /// </summary>
    NoError = 0,
    LoopbackNotSupported,
    TalkerStreamFormatNotSupported,
    ListenerStreamFormatNotSupported,
    NoSuchIndex,
    NoSuchClockSource,
    InvalidInputChannelMappings,
    InvalidOutputChannelMappings,
    UnsupportedOutputStreamFormat,
    UnsupportedListenerStreamFormat,
    TalkerNotSupported,
    MilanListenerNotSupported,
    /// <summary>
    /// Restarts the count, so 12 to 19 are unused and QueryEntityFailed and InternalError become 21
    /// and 22.
    /// </summary>
    TimeOut = 20,
    QueryEntityFailed,
    InternalError
  }

  /// <summary>
  /// Configuration aggregated per listener.
  /// </summary>
  public class ListenerConfiguration : IDisposable {
    /// <summary>
    /// Same handle and ownership-flag pairing as the outer class, here for the listener-side
    /// settings.
    /// </summary>
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ListenerConfiguration(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ListenerConfiguration obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Hands native ownership to the caller exactly as the outer swigRelease does, throwing if this
    /// wrapper does not own it.
    /// </summary>
    internal static HandleRef swigRelease(ListenerConfiguration obj) {
      if (obj != null) {
        if (!obj.swigCMemOwn)
          throw new ApplicationException("Cannot release ownership as memory is not owned");
        HandleRef ptr = obj.swigCPtr;
        obj.swigCMemOwn = false;
        obj.Dispose();
        return ptr;
      } else {
        return new HandleRef(null, IntPtr.Zero);
      }
    }

    ~ListenerConfiguration() {
      Dispose(false);
    }

    /// <summary>
    /// Frees owned native memory now and removes the finalizer's work.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      // The lock keeps two concurrent Dispose calls from both deleting; the zero-handle check
      // turns any later call into a no-op.
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Only an owner deletes; a non-owning wrapper just drops its handle below.
            atdeccAutomationPINVOKE.delete_la_atdeccAutomation_EntityConfiguration_ListenerConfiguration(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// The getter passes false as the ownership argument, leaving deletion to this configuration,
    /// and a zero native pointer reads as null.
    /// </summary>
    public StreamNames streamNames { 
      set {
        // The value's handle goes straight through; a null value becomes a zero handle via
        // getCPtr.
        atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_ListenerConfiguration_streamNames_set(swigCPtr, StreamNames.getCPtr(value));
      } 
      get {
        IntPtr cPtr = atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_ListenerConfiguration_streamNames_get(swigCPtr);
        return (cPtr == IntPtr.Zero) ? null : new StreamNames(cPtr, false);
      } 
    }

    /// <summary>
    /// Optional mappings: assigning null stores an empty optional and reading an empty one returns
    /// null, so null round-trips as unset.
    /// </summary>
    public ChannelMappings channelMappings { 
      set {
        OptChannelMappings opt = (value != null) ? new OptChannelMappings(value) : new OptChannelMappings();
        atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_ListenerConfiguration_channelMappings_set(swigCPtr, OptChannelMappings.getCPtr(opt));
        // A native-side error is held as a pending exception; checking right after the call
        // rethrows it here before the setter returns.
        if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        OptChannelMappings ret = new OptChannelMappings(atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_ListenerConfiguration_channelMappings_get(swigCPtr), false);
        if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
        return (ret.has_value()) ? ret.value() : null;
      } 
    }

    /// <summary>
    /// Not optional like channelMappings, so null is returned only for a zero native pointer.
    /// </summary>
    public TalkerIdentifications talkerIdentifications { 
      set {
        atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_ListenerConfiguration_talkerIdentifications_set(swigCPtr, TalkerIdentifications.getCPtr(value));
      } 
      get {
        IntPtr cPtr = atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_ListenerConfiguration_talkerIdentifications_get(swigCPtr);
        return (cPtr == IntPtr.Zero) ? null : new TalkerIdentifications(cPtr, false);
      } 
    }

    /// <summary>
    /// Creates and owns a fresh native listener configuration, deleted by Dispose or the finalizer.
    /// </summary>
    public ListenerConfiguration() : this(atdeccAutomationPINVOKE.new_la_atdeccAutomation_EntityConfiguration_ListenerConfiguration(), true) {
    }
  }

  /// <summary>
  /// Configuration aggregated per talker.
  /// </summary>
  public class TalkerConfiguration : IDisposable {
    /// <summary>
    /// Handle, ownership and disposal work as in ListenerConfiguration; this side adds stream
    /// formats and presentation times.
    /// </summary>
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal TalkerConfiguration(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(TalkerConfiguration obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    internal static HandleRef swigRelease(TalkerConfiguration obj) {
      if (obj != null) {
        if (!obj.swigCMemOwn)
          throw new ApplicationException("Cannot release ownership as memory is not owned");
        HandleRef ptr = obj.swigCPtr;
        obj.swigCMemOwn = false;
        obj.Dispose();
        return ptr;
      } else {
        return new HandleRef(null, IntPtr.Zero);
      }
    }

    ~TalkerConfiguration() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            atdeccAutomationPINVOKE.delete_la_atdeccAutomation_EntityConfiguration_TalkerConfiguration(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public StreamNames streamNames { 
      set {
        atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_TalkerConfiguration_streamNames_set(swigCPtr, StreamNames.getCPtr(value));
      } 
      get {
        IntPtr cPtr = atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_TalkerConfiguration_streamNames_get(swigCPtr);
        return (cPtr == IntPtr.Zero) ? null : new StreamNames(cPtr, false);
      } 
    }

    public ChannelMappings channelMappings { 
      set {
        // Null becomes an empty optional here too, so the talker's mappings read back as null.
        OptChannelMappings opt = (value != null) ? new OptChannelMappings(value) : new OptChannelMappings();
        atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_TalkerConfiguration_channelMappings_set(swigCPtr, OptChannelMappings.getCPtr(opt));
        if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        OptChannelMappings ret = new OptChannelMappings(atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_TalkerConfiguration_channelMappings_get(swigCPtr), false);
        if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
        return (ret.has_value()) ? ret.value() : null;
      } 
    }

    /// <summary>
    /// Stream format map read through a wrapper given ownership false; not optional, so null
    /// reflects only a zero native pointer.
    /// </summary>
    public StreamFormatMap streamFormats { 
      set {
        atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_TalkerConfiguration_streamFormats_set(swigCPtr, StreamFormatMap.getCPtr(value));
      } 
      get {
        IntPtr cPtr = atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_TalkerConfiguration_streamFormats_get(swigCPtr);
        return (cPtr == IntPtr.Zero) ? null : new StreamFormatMap(cPtr, false);
      } 
    }

    /// <summary>
    /// Same non-optional pattern as streamFormats: the setter passes the handle as is and the
    /// getter returns null only for a zero pointer.
    /// </summary>
    public StreamPresentationTimes streamPresentationTimes { 
      set {
        atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_TalkerConfiguration_streamPresentationTimes_set(swigCPtr, StreamPresentationTimes.getCPtr(value));
      } 
      get {
        IntPtr cPtr = atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_TalkerConfiguration_streamPresentationTimes_get(swigCPtr);
        return (cPtr == IntPtr.Zero) ? null : new StreamPresentationTimes(cPtr, false);
      } 
    }

    /// <summary>
    /// Owns its new native object, like the listener constructor.
    /// </summary>
    public TalkerConfiguration() : this(atdeccAutomationPINVOKE.new_la_atdeccAutomation_EntityConfiguration_TalkerConfiguration(), true) {
    }
  }

  /// <summary>
  /// Optional entity name of the entity (AVDECC::EntityDescriptor::EntityName)
  /// </summary>
  public la.avdecc.entity.model.AvdeccFixedString entityName { 
    set {
      // A null name stores an empty optional, leaving the name unset rather than set to an empty
      // string.
      OptAvdeccFixedString tmp = (value != null) ? new OptAvdeccFixedString(value) : new OptAvdeccFixedString();
      atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_entityName_set(swigCPtr, OptAvdeccFixedString.getCPtr(tmp));
      if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The optional holder is built with ownership false around the native result; an empty
      // optional returns null.
      OptAvdeccFixedString tmp = new OptAvdeccFixedString(atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_entityName_get(swigCPtr), false);
      if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
      return (tmp.has_value()) ? tmp.value() : null;
    } 
  }

  /// <summary>
  /// Optional cluster name map (AVDECC::EntityDescriptor.AudioCluster::ClusterName, per cluster index).
  /// </summary>
  public StreamNames clusterNames { 
    // Reuses the StreamNames map type and is not wrapped in an optional, so null is read only for
    // a zero native pointer.
    set {
      atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_clusterNames_set(swigCPtr, StreamNames.getCPtr(value));
    } 
    get {
      IntPtr cPtr = atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_clusterNames_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new StreamNames(cPtr, false);
    } 
  }

  /// <summary>
  /// Optional clock source.
  /// </summary>
  public ClockSource? clockSource { 
    set {
      // HasValue picks a filled or an empty optional, so assigning null replaces any clock source
      // set before.
      OptClockSource tmp = value.HasValue ? new OptClockSource(value.Value) : new OptClockSource();
      atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_clockSource_set(swigCPtr, OptClockSource.getCPtr(tmp));
      if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      OptClockSource tmp = new OptClockSource(atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_clockSource_get(swigCPtr), false);
      if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
      // An unset clock source reads back as null, so an explicitly set None stays distinct from unset.
      return (tmp.has_value()) ? (ClockSource?)tmp.value() : null;
    } 
  }

  /// <summary>
  /// Optional listener configuration.
  /// </summary>
  public ListenerConfiguration listenerConfiguration { 
    set {
      // A null listener configuration stores an empty optional, marking all listener settings as
      // unset.
      OptListenerConfiguration tmp = (value != null) ? new OptListenerConfiguration(value) : new OptListenerConfiguration();
      atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_listenerConfiguration_set(swigCPtr, OptListenerConfiguration.getCPtr(tmp));
      if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      OptListenerConfiguration tmp = new OptListenerConfiguration(atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_listenerConfiguration_get(swigCPtr), false);
      if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
      return (tmp.has_value()) ? tmp.value() : null;
    } 
  }

  /// <summary>
  /// Optional talker configuration.
  /// </summary>
  public TalkerConfiguration talkerConfiguration { 
    set {
      // As with the listener side, null stores an empty optional and reads back as null.
      OptTalkerConfiguration tmp = (value != null) ? new OptTalkerConfiguration(value) : new OptTalkerConfiguration();
      atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_talkerConfiguration_set(swigCPtr, OptTalkerConfiguration.getCPtr(tmp));
      if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      OptTalkerConfiguration tmp = new OptTalkerConfiguration(atdeccAutomationPINVOKE.la_atdeccAutomation_EntityConfiguration_talkerConfiguration_get(swigCPtr), false);
      if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
      return (tmp.has_value()) ? tmp.value() : null;
    } 
  }

  /// <summary>
  /// Allocates the native configuration and owns it, so Dispose or the finalizer deletes it.
  /// </summary>
  public EntityConfiguration() : this(atdeccAutomationPINVOKE.new_la_atdeccAutomation_EntityConfiguration(), true) {
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under a lock, deletes only when owned, then zeroes the handle so repeated calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          atdeccAutomationPINVOKE.delete_la_atdeccAutomation_EntityConfiguration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
}
}
