using Xunit;

// The tests build Windows Forms controls, which Mono's WinForms doesn't take from parallel threads.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
