// The tests share one process, and the product keeps its settings and workspace per process: a settings container
// registered or a workspace loaded by two tests at once races, and a workspace load reloads the settings that a
// test has just set. The tests therefore run one after the other.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
