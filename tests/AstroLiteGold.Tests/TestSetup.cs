using Xunit;

// The app keeps its state in statics (ConfigValue, DroidModel) and the device host sets HOME,
// so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
