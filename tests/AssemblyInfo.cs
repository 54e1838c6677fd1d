using Xunit;

// WinForms and GDI+ under Mono crash the test host when tests paint in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
