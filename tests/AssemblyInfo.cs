using Xunit;

// The windows share one message loop and the update check's static event: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
