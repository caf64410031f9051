// Mono's WinForms starts up once per process: test classes that open forms must not race it.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
