/// <summary>
/// A user as the contact list receives it.
/// </summary>
public abstract class UserBase
{
}

/// <summary>
/// One Skype user.
/// </summary>
public class SkypeUser : UserBase
{
	//##########################################################
	private string		handle;
	/// <summary>
	/// Every field is set once by the constructor and read only through get-only properties, so a
	/// SkypeUser never changes; a new online status needs a new object.
	/// </summary>
	private string		fullName;
	private string		displayName;
	private string		country;
	private SKYPEAPILib.SkypeOnlineStatus onlineStatus;
	//##########################################################
	public SkypeUser( string handle, string fullName, string displayName, string country, SKYPEAPILib.SkypeOnlineStatus onlineStatus )
	{
		// Arguments are stored as given, without checks, so null or empty strings pass through; an
		// empty full name is what makes ContactNameComparer fall back to the handle.
		this.handle = handle;
		this.fullName = fullName;
		this.displayName = displayName;
		this.country = country;
		this.onlineStatus = onlineStatus;
	}
	//##########################################################
	public string Handle
	{ get {return handle;}}
	//##########################################################
	public string FullName
	{ get {return fullName;}}
	//##########################################################
	public string DisplayName
	{ get {return displayName;}}
	//##########################################################
	public string Country
	{ get {return country;}}
	//##########################################################
	public SKYPEAPILib.SkypeOnlineStatus OnlineStatus
	{ get {return onlineStatus;}}
}
