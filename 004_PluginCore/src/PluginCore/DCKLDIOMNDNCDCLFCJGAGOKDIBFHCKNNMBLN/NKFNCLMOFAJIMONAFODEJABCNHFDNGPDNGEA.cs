using System;

namespace DCKLDIOMNDNCDCLFCJGAGOKDIBFHCKNNMBLN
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
