/*
 * Sorts UserEntry objects by FullName, or by Handle when FullName is empty, using a case-sensitive
 * string.Compare.
 */
using System.Collections;
/// <summary>
/// Summary description for ContactNameComparer.
/// </summary>
public class ContactNameComparer : IComparer
{
	//*******************************************************
	public int Compare( object obj1, object obj2 )
	{
		UserEntry tmp1 = (UserEntry) obj1;
		UserEntry tmp2 = (UserEntry) obj2;

		string a = "";
		string b = "";

		//*******************************************************
		if ( tmp1.FullName.Length > 0 )
			a = tmp1.FullName;
		else
			a = tmp1.Handle;
	
		// An entry with an empty FullName and handle "abc" is compared as "abc" against the other
		// entry's full name.
		if ( tmp2.FullName.Length > 0 )
			b = tmp2.FullName;
		else
			b = tmp2.Handle;
	
		//*******************************************************
		return string.Compare( a, b, false );
	}
}
