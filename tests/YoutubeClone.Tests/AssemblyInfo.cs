using Xunit;

// The parts keep static state (the IoC container, SharedData, the navigation parameters), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
