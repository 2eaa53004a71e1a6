/*
 * Flags enumeration of SSL options; None, with value zero, is its only member.
 */
using System;
using System.ComponentModel;
using System.Security.Authentication;

namespace Security
{
	[Flags]
	public enum SslOptions
	{
		[Description("None")]
		None
	}
}
