// Stand-in for the Skype desktop client's COM API (SKYPEAPILib), which these machines lack:
// only what the control uses, working on its own state.
namespace SKYPEAPILib
{
	public enum SkypeAPIAttachmentStatus
	{
		apiAttachUnknown,
		apiAttachSuccess,
		apiAttachPendingAuthorization,
		apiAttachRefused,
		apiAttachNotAvailable
	}

	// The control indexes its status images with these values.
	public enum SkypeOnlineStatus
	{
		olsOffline,
		olsOnline,
		olsAway,
		olsNotAvailable,
		olsDoNotDisturb,
		olsInvisible,
		olsSkypeMe
	}

	public enum SkypeCallType
	{
		cltIncomingPSTN,
		cltOutgoingPSTN,
		cltIncomingP2P,
		cltOutgoingP2P
	}

	// Live calls have higher values than finished ones.
	public enum SkypeCallProgress
	{
		prgFinished,
		prgRinging,
		prgInProgress,
		prgOnHold
	}
}
