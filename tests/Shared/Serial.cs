// The tests of one assembly share its database file and the UI thread: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
