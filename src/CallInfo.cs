using System;
/// <summary>
/// Summary description for CallInfo.
/// </summary>
internal class CallInfo
{
	//##########################################################
	private int						id;
	/// <summary>
	/// Fields other than progress and type are never assigned in this class, so they keep their
	/// defaults: null strings, zero numbers and DateTime.MinValue.
	/// </summary>
	private string					sender;
	private string					target;
	private DateTime				time;
	private int						duration;
	//##########################################################	
	private SKYPEAPILib.SkypeCallProgress	callProgress;
	private SKYPEAPILib.SkypeCallType		callDirection;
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
	public DateTime Time
	{ get {return time;}}
	//##########################################################
	public int Duration
	{ get {return duration;}}
	//##########################################################
	public SKYPEAPILib.SkypeCallProgress Progress
	{ 
		// Progress and CallType are settable so a record's status can change after creation;
		// CallComparer sorts on these.
		get {return callProgress;}
		set {callProgress = value;}
	}
	//##########################################################
	public SKYPEAPILib.SkypeCallType CallType
	{
		get {return callDirection;}
		set {callDirection = value;}
	}
}
