// Stand-in for the Xbox 360 avatar types of XNA 4.0 (Microsoft.Xna.Framework.GamerServices):
// avatar descriptions, the avatar renderer and the built-in avatar animations. There is no avatar
// service: a random description is always valid, a renderer never becomes Ready (so nothing asks
// it for bones), and an animation only keeps its play position. This is not XNA's code.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// The look of an avatar.
    /// </summary>
    public class AvatarDescription
    {
        private AvatarDescription()
        {
        }

        /// <summary>
        /// Asks for a gamer's avatar. The answer (a random description) is ready at once: the
        /// callback runs before this method returns.
        /// </summary>
        public static IAsyncResult BeginGetFromGamer(Gamer gamer, AsyncCallback callback, object state)
        {
            CompletedAsyncResult result = new CompletedAsyncResult(state, CreateRandom());
            if (callback != null)
            {
                callback(result);
            }
            return result;
        }

        /// <summary>
        /// Ends BeginGetFromGamer and gives the description. Never null: any other result gives a
        /// new random description.
        /// </summary>
        public static AvatarDescription EndGetFromGamer(IAsyncResult result)
        {
            CompletedAsyncResult completed = result as CompletedAsyncResult;
            AvatarDescription description = completed == null ? null : completed.Value as AvatarDescription;
            return description ?? CreateRandom();
        }

        /// <summary>
        /// Makes a random avatar description. It is valid.
        /// </summary>
        public static AvatarDescription CreateRandom()
        {
            return new AvatarDescription();
        }

        /// <summary>
        /// Whether the description can be rendered. Always true.
        /// </summary>
        public bool IsValid
        {
            get { return true; }
        }
    }

    /// <summary>
    /// The state of an avatar renderer.
    /// </summary>
    public enum AvatarRendererState
    {
        /// <summary>The avatar is still loading.</summary>
        Loading,
        /// <summary>The avatar can be drawn.</summary>
        Ready,
        /// <summary>The avatar cannot be drawn.</summary>
        Unavailable
    }

    /// <summary>
    /// Draws an avatar. Here there is no avatar to draw: the renderer stores its matrices and
    /// stays Unavailable, never Ready.
    /// </summary>
    public class AvatarRenderer : IDisposable
    {
        private static readonly ReadOnlyCollection<Matrix> noMatrices = new ReadOnlyCollection<Matrix>(new Matrix[0]);
        private static readonly ReadOnlyCollection<int> noBones = new ReadOnlyCollection<int>(new int[0]);

        private bool isDisposed;

        /// <summary>
        /// Creates a renderer for an avatar description.
        /// </summary>
        public AvatarRenderer(AvatarDescription avatarDescription)
        {
            World = Matrix.Identity;
            View = Matrix.Identity;
            Projection = Matrix.Identity;
        }

        /// <summary>
        /// The bind pose of the skeleton. Empty: the avatar is never loaded.
        /// </summary>
        public ReadOnlyCollection<Matrix> BindPose
        {
            get { return noMatrices; }
        }

        /// <summary>
        /// The parent of each bone. Empty: the avatar is never loaded.
        /// </summary>
        public ReadOnlyCollection<int> ParentBones
        {
            get { return noBones; }
        }

        /// <summary>
        /// The world matrix, stored as given.
        /// </summary>
        public Matrix World { get; set; }

        /// <summary>
        /// The view matrix, stored as given.
        /// </summary>
        public Matrix View { get; set; }

        /// <summary>
        /// The projection matrix, stored as given.
        /// </summary>
        public Matrix Projection { get; set; }

        /// <summary>
        /// Always Unavailable: the renderer never reaches Ready.
        /// </summary>
        public AvatarRendererState State
        {
            get { return AvatarRendererState.Unavailable; }
        }

        /// <summary>
        /// True once Dispose has been called.
        /// </summary>
        public bool IsDisposed
        {
            get { return isDisposed; }
        }

        /// <summary>
        /// Marks the renderer disposed.
        /// </summary>
        public void Dispose()
        {
            isDisposed = true;
        }
    }

    /// <summary>
    /// An avatar animation: bone transforms that change over time.
    /// </summary>
    public interface IAvatarAnimation
    {
        /// <summary>
        /// The transform of each avatar bone at the current position.
        /// </summary>
        ReadOnlyCollection<Matrix> BoneTransforms { get; }

        /// <summary>
        /// The play position.
        /// </summary>
        TimeSpan CurrentPosition { get; set; }

        /// <summary>
        /// The length of the animation.
        /// </summary>
        TimeSpan Length { get; }

        /// <summary>
        /// Moves the play position on by the elapsed time, wrapping when looped.
        /// </summary>
        void Update(TimeSpan elapsedAnimationTime, bool loop);
    }

    /// <summary>
    /// The built-in avatar animations. The game only makes them from the numbers 0 to 3.
    /// </summary>
    public enum AvatarAnimationPreset
    {
    }

    /// <summary>
    /// A built-in avatar animation. There is no animation data here: the bones stay at identity
    /// and the length is zero, so a clip played once ends at its first update.
    /// </summary>
    public class AvatarAnimation : IAvatarAnimation
    {
        private const int BoneCount = 71;

        private static readonly ReadOnlyCollection<Matrix> identityBones = new ReadOnlyCollection<Matrix>(CreateIdentityBones());

        private TimeSpan currentPosition;

        /// <summary>
        /// Creates the animation for a preset.
        /// </summary>
        public AvatarAnimation(AvatarAnimationPreset animationPreset)
        {
        }

        /// <summary>
        /// The transform of each of the 71 avatar bones: all identity.
        /// </summary>
        public ReadOnlyCollection<Matrix> BoneTransforms
        {
            get { return identityBones; }
        }

        /// <summary>
        /// The play position, stored as given.
        /// </summary>
        public TimeSpan CurrentPosition
        {
            get { return currentPosition; }
            set { currentPosition = value; }
        }

        /// <summary>
        /// The length: zero, as there is no animation data.
        /// </summary>
        public TimeSpan Length
        {
            get { return TimeSpan.Zero; }
        }

        /// <summary>
        /// Moves the play position on; with a zero length it stays at the end, which is zero.
        /// </summary>
        public void Update(TimeSpan elapsedAnimationTime, bool loop)
        {
            currentPosition = TimeSpan.Zero;
        }

        private static Matrix[] CreateIdentityBones()
        {
            Matrix[] bones = new Matrix[BoneCount];
            for (int i = 0; i < BoneCount; i++)
            {
                bones[i] = Matrix.Identity;
            }
            return bones;
        }
    }
}
