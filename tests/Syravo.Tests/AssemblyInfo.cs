using Xunit;

// Tests run one at a time: the phone (Android.Device) sets HOME for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
