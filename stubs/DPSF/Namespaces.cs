// Empty declaration of the DPSF helper namespace the game names only in a `using` line
// (DPSFHelper.Manager.Graphics). No type from it is used. This is not DPSF's code.

namespace DPSFHelper.Manager.Graphics
{
}
