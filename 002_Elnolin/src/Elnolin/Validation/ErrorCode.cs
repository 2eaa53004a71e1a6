/*
 * Pairs a numeric error id with an optional tag. The constructor sets both, and neither can be
 * changed afterwards.
 */
namespace Elnolin.Validation
{
	using System;

	[Obsolete]
	public class ErrorCode
	{

		public ErrorCode(Int32 id, Object tag = null)
		{
			this.Id = id;
			this.Tag = tag;
		}

		public Int32 Id
		{
			get;
			private set;
		}

		public Object Tag
		{
			get;
			private set;
		}
	}
}
