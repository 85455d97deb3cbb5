// Empty declaration of an avatar animation namespace the game names only in a `using` line
// (AvatarCustomAnimation). No type from it is used. This is not the library's code.

namespace AvatarCustomAnimation
{
}
