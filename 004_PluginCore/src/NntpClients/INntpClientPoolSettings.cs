using System;

namespace DKCIPNHNGHHDMAOKFJMAAFJKIFBKHEMEIHIP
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
