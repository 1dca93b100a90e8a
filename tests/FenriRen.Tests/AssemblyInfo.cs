// The screens share the program's process-wide collections and observers, and WinForms wants one
// thread: the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
