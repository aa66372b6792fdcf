namespace Model.Counters;

/// <summary>
/// MVS defines only several error counters of the AEM Counter Valid Flags field but U/I Development
/// and the NUAG defined some additional counters which don't exist in MVS.
/// On the right is the classification if the counter is also in MVS, for more details look into Testing\Documents\MVS 2.0.2_AudioEngine_Part2_Test_Plan.pdf:
///
/// AECP_TIMEOUT, CL1     yes
/// AECP_RETRY, CL1       yes
///	AECP_AVAIL_LATE, CL2  no
///	AECP_BAD_RESP, CL2    no
///	AECP_BAD_SEQ, CL3     no
///	AECP_OUT_OF_ORDER, CL3 no
///	AECP_BUFF_OVERRUN,CL3 no	
///	AECP_CONN_ECHOED, CL4	no
///	AECP_UC_UNKNOWN, CL4	no
///	AECP_CONN_DUPLICATE, CL4	no
///	AECP_INTER_MSG_ERROR,         no
///	AECP_LOCK_TIMEOUT,            no
///	AECP_ACMP_INFLIGHT_TIMEOUT,         no
///
///	MEDIA_LOCK_ERROR, CL24	yes
///	MEDIA_UNLOCK_ERROR, CL24	yes
///	MEDIA_RESET_ERROR, CL24	yes (via ACQUIRE)
///	MEDIA_INTERRUPTED, CL24	no
///	STREAM_BUFF_UNDERFLOW, CL26	yes
///	STREAM_BUFF_OVERFLOW, CL26	yes
///	STREAM_INTERRUPTED, CL26	no
///	MEDIA_LOCKED_INTERRUPTED, CL25	no
///	MEDIA_CLK_MISSED, CL29	no
///	STREAM_SEQ_NUM_MISMATCH, CL16	no
///	STREAM_MEDIA_CLOCK_MISMATCH, CL16	no
///	STREAM_UNSUPPORTED_FORMAT, CL8	yes
///	STREAM_LATE_TIMESTAMP, CL16	yes
///	STREAM_EARLY_TIMESTAMP, CL16	yes
/// SAMPLING_RATE_MISMATCH,				no
/// </summary>
public enum ErrorType
{

	/// <summary>
	/// Values are explicit, so reordering members keeps their numbers. AECP counters use 1 and 2,
	/// input-stream counters start at 103. No member covers 3 to 102, so casting such a number
	/// gives an unnamed ErrorType.
	/// </summary>
	AecpTimeout = 1,							//  1
	AecpRetry = 2,								//  2
	InputStreamInterrupted = 103,	/* not available in MVS */
	InputStreamSeqNumMismatch = 104,	
	InputStreamUnsupportedFormat = 105,	
	InputStreamLateTimestamp = 106,	
	InputStreamEarlyTimestamp = 107,	
	InsufficientBandwidthResources = 108,	/* no counter reports it */
}
