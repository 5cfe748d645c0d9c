/// <summary>
/// Summary description for UserEntry.
/// </summary>
internal class UserEntry
{
	//##########################################################
	private string		loginName = "";
	/// <summary>
	/// These empty-string defaults last only until the constructor assigns values from the user.
	/// </summary>
	private string		fullName = "";
	private string		displayName = "";
	//##########################################################
	private string		country = "";
	//##########################################################	
	private bool		isselected = false;
	private bool		ismultiselect = false;
	/// <summary>
	/// The row height starts at SkypeContactsControl.CollapsedItemHeight, so a new entry carries
	/// that value until a caller sets it.
	/// </summary>
	private int			itemheight = SkypeContactsControl.CollapsedItemHeight;
	/// <summary>
	/// The status starts as the enum's default and is replaced in the constructor from the user's
	/// OnlineStatus. After that it changes only through the setter.
	/// </summary>
	private SKYPEAPILib.SkypeOnlineStatus onlinestatus = default(SKYPEAPILib.SkypeOnlineStatus);
	
	//##########################################################
	public UserEntry( UserBase User )
	{
		// Every read casts User to SkypeUser, so any other UserBase type throws
		// InvalidCastException, and a null User throws NullReferenceException.
		loginName = ((SkypeUser)User).Handle;
		fullName = ((SkypeUser)User).FullName;
		// Handle "abc" with an empty FullName displays "abc". The display text is computed once
		// here, so it never changes afterwards.
		displayName = (fullName.Length == 0) ? loginName : fullName;
		onlinestatus = ((SkypeUser)User).OnlineStatus;
		country = ((SkypeUser)User).Country;
	}
	//##########################################################
	public override string ToString()
	{
		// List controls that show items through ToString will show the full name, or the handle
		// when no full name is set.
		return displayName;
	}
	//##########################################################
	public string Handle
	{ get {return loginName;}}
	//##########################################################
	public string FullName
	{ get {return fullName;}}
	//##########################################################
	public bool IsSelected
	{ 
		get {return isselected;}
		set {isselected = value;}
	}
	//##########################################################
	public bool IsMultiSelect
	{ 
		get {return ismultiselect;}
		set {ismultiselect = value;}
	}
	//##########################################################
	public int ItemHeight
	{ 
		get {return itemheight;}
		set {itemheight = value;}
	}
	//##########################################################
	public SKYPEAPILib.SkypeOnlineStatus OnlineStatus
	{ 
		get {return onlinestatus;}
		set {onlinestatus = value;}
	}
	//##########################################################
	public string Country
	{ get {return country;}}
}
