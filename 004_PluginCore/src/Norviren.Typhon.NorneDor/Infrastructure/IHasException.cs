/*
 * Contract for objects that carry a settable exception.
 */
using System;

namespace Norviren.Typhon.NorneDor.Infrastructure
{
	public interface IHasException
	{
		Exception Exception
		{
			get;
			set;
		}
	}
}
