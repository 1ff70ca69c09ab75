using Xunit;

// ConfigAppDomain keeps its values process-wide, so tests that set them run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
