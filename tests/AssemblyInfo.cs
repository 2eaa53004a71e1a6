using Xunit;

// IoC.Current is process-wide state that several tests set, as the plug-in does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
