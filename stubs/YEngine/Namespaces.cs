// Empty declarations of YEngine's namespaces (the game maker's own engine, which is not available)
// that the game names in using directives but takes no type from. Not the engine's own code.

namespace YEngine.AI_Engine
{
}

namespace YEngine.AnimatedGeometry
{
}

namespace YEngine.AnimatedPrimitives
{
}

namespace YEngine.Animation
{
}

namespace YEngine.AutoUpdate
{
}

namespace YEngine.Effects
{
}

namespace YEngine.FX
{
}

namespace YEngine.Managers
{
}

namespace YEngine.Particles
{
}

namespace YEngine.Staging
{
}

namespace YuksekEngine.Terrain
{
}
