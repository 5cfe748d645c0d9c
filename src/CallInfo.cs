/*
 * Holds one call record, with every value set by the constructor. Only Progress and CallType can
 * change afterwards, and CallComparer sorts on both, so setting either can put an already-sorted
 * list out of order. Handle uses the direction to pick which stored party is the other side of the
 * call.
 */
using System;
/// <summary>
/// Summary description for CallInfo.
/// </summary>
internal class CallInfo
{
	//##########################################################
	private int						id;
	/// <summary>
	/// Sender and target are both kept so that Handle can pick the remote party by direction.
	/// </summary>
	private string					sender;
	private string					target;
	private string					displayName;
	private DateTime				time;
	private int						duration;
	//##########################################################	
	private SKYPEAPILib.SkypeCallProgress	callProgress;
	private SKYPEAPILib.SkypeCallType		callDirection;
	//##########################################################
	public CallInfo( int id, string sender, string target, string displayName, DateTime time, int duration, SKYPEAPILib.SkypeCallProgress progress, SKYPEAPILib.SkypeCallType type )
	{
		this.id = id;
		this.sender = sender;
		this.target = target;
		this.displayName = displayName;
		this.time = time;
		this.duration = duration;
		this.callProgress = progress;
		this.callDirection = type;
	}
	//##########################################################
	public int ID
	{ get {return id;}}
	//##########################################################
	public string Sender
	{ get {return sender;}}
	//##########################################################
	public string Target
	{ get {return target;}}
	//##########################################################
	public string DisplayName
	{ get {return displayName;}}
	//##########################################################
	public string Handle
	{
		// The other party: the sender of an incoming call, the target otherwise.
		get
		{
			// Only these two call types count as incoming. Every other CallType value, including
			// outgoing ones, makes Handle return target.
			bool incoming = callDirection == SKYPEAPILib.SkypeCallType.cltIncomingPSTN
				|| callDirection == SKYPEAPILib.SkypeCallType.cltIncomingP2P;
			return incoming ? sender : target;
		}
	}
	//##########################################################
	public DateTime Time
	{ get {return time;}}
	//##########################################################
	public int Duration
	{ get {return duration;}}
	//##########################################################
	public SKYPEAPILib.SkypeCallProgress Progress
	{ 
		get {return callProgress;}
		// Progress can be updated in place. CallComparer sorts on it first, so a list must be
		// re-sorted after a change.
		set {callProgress = value;}
	}
	//##########################################################
	public SKYPEAPILib.SkypeCallType CallType
	{
		get {return callDirection;}
		// Changing the direction also changes which party Handle returns.
		set {callDirection = value;}
	}
}
