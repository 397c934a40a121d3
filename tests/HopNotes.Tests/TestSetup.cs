using Xunit;

// The program keeps its settings, texts and note database connection in static state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
