// Empty declarations of the XNA 4.0 Xbox namespaces the game names only in `using` lines
// (storage devices and networking; MonoGame has neither). No type from them is used. This is not
// XNA's code.

namespace Microsoft.Xna.Framework.Storage
{
}

namespace Microsoft.Xna.Framework.Net
{
}
