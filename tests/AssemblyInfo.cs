// The forms share one Windows Forms driver: run the tests one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
