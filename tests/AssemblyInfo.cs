using Xunit;

// The helpers under test keep their state in statics (paths, command file, SNMP settings).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
