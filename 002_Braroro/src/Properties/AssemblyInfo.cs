using System.Runtime.CompilerServices;

// The traffic event manager client uses the same OAuth token handling.
[assembly: InternalsVisibleTo("TrafficEventManagerClient")]
