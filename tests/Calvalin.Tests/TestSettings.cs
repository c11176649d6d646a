// The test classes run one after another: some set the process environment (PATH for the MATLAB runtime check) that
// others read when they start programs, and Mono's environment is not safe to change while another thread reads it.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
