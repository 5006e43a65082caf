using Xunit;

// The tests set the program's shared settings (licence, configuration) and open forms: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
