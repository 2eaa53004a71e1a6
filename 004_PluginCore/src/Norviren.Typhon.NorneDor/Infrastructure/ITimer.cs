/*
 * Disposable timer contract with settable delay, period and callback, plus Start and Stop.
 */
using System;

namespace Norviren.Typhon.NorneDor.Infrastructure
{
	public interface ITimer : IDisposable
	{
		TimeSpan Delay { get; set; }
		TimeSpan Period { get; set; }
		Action TimerCallback { get; set; }

		void Start();
		void Stop();
	}
}
