// CoreModel is a process-wide singleton that every test shares: run the tests one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
