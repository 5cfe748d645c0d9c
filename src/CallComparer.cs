/*
 * Sorts CallInfo records so that higher Progress values come first, then earlier Time, then higher
 * CallType values. Each argument is cast to CallInfo, so any other type throws
 * InvalidCastException.
 */
using System;
using System.Collections;
/// <summary>
/// Summary description for CallComparer.
/// </summary>
internal class CallComparer : IComparer
{
	//*******************************************************
	public int Compare( object obj1, object obj2 )
	{
		CallInfo tmp1 = (CallInfo) obj1;
		CallInfo tmp2 = (CallInfo) obj2;
		//*******************************************************
		// we want acttive calls at first
		if ( tmp1.Progress > tmp2.Progress ) 
			return -1;
		if ( tmp1.Progress < tmp2.Progress ) 
			return 1;
		//*******************************************************
		// by date
		int ret = tmp1.Time.CompareTo( tmp2.Time );
		// Only calls tied on Progress reach this point, and of those the earlier Time sorts first.
		if ( ret != 0 )
			return ret;
		//*******************************************************
		// by direction
		if ( tmp1.CallType > tmp2.CallType ) 
			return -1;
		if ( tmp1.CallType < tmp2.CallType ) 
			return 1;
		//*******************************************************
		return 0;
	}
}
