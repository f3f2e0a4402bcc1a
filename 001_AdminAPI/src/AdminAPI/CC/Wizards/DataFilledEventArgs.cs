/*
 * Event payload carrying one Filled flag, which wizard pages raise to report whether their input
 * is complete.
 */
using System;

namespace AdminAPI.CC.Wizards
{
	public class DataFilledEventArgs : EventArgs
	{
	    public bool Filled;

	    public DataFilledEventArgs(bool filled)
		{
		    Filled = filled;
		}
	}
}
