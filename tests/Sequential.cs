using Xunit;

// The WinForms tests share one display and Application.OpenForms: they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
