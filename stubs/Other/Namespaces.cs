// Empty declarations of other outside namespaces the game names only in `using` lines
// (Frequency, BoundingRect, GamerServicesDispatcher). No type from them is used. This is not
// those libraries' code.

namespace Frequency
{
}

namespace BoundingRect
{
}

namespace GamerServicesDispatcher
{
}

namespace GamerServicesDispatcher.Sample
{
}
