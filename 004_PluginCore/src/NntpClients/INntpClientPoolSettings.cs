/*
 * Read-only pool settings: idle closing time, maximum connections, and maximum pipeline
 * acquirements per connection.
 */
using System;

namespace NntpClients
{
	public interface INntpClientPoolSettings
	{
		TimeSpan ConnectionIdleClosingTime
		{
			get;
		}

		int MaximumConnections
		{
			get;
		}

		int MaximumPipelineAcquirementsPerConnection
		{
			get;
		}
	}
}
