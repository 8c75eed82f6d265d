using Xunit;

// log4net keeps one repository per process and the forms share one message loop: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
