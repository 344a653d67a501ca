using System.Runtime.CompilerServices;

// The tests reach the domain's internal settings, persisters and controllers.
[assembly: InternalsVisibleTo("minoTec.Tests")]
