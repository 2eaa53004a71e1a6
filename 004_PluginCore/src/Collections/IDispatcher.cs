/*
 * Dispatcher contract with an access check, BeginInvoke, and Invoke overloads for callbacks that
 * return nothing or return a result.
 */
using System;

namespace Collections
{
	public interface IDispatcher
	{
		// Methods
		bool CheckAccess();
		void BeginInvoke(Action callback);
		void Invoke(Action callback);
		TResult Invoke<TResult>(Func<TResult> callback);
	}
}
