using System;

namespace DCKLDIOMNDNCDCLFCJGAGOKDIBFHCKNNMBLN
{
	public interface IClock
	{
		// Accessors
		DateTime UtcNow
		{
			get;
		}
	}
}
