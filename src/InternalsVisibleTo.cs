// Lets the tests and the example (examples/) call the DTM's internal members, e.g. H264XYPlot's
// AddXAxis / AddYAxis / AddCurve / DrawCurve / Reset.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("HART264.Tests")]
[assembly: InternalsVisibleTo("ControlsExample")]
