using Xunit;

// The client's session (BaseService) and the app's container are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
