// The parts share folders, static state, ports and files under the user's profile: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
