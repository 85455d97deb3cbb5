// Empty declarations of the XNAnimation namespaces (a skinned animation library for XNA) that the
// game names only in `using` lines. No type from them is used. This is not XNAnimation's code.

namespace XNAnimation
{
}

namespace XNAnimation.Controllers
{
}

namespace XNAnimation.Effects
{
}
