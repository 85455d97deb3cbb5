// Stand-in for the XNA "Custom Avatar Animation" sample library (namespace CustomAvatarAnimation):
// avatar animation data loaded from content and the player that plays it. No keyframes are
// evaluated: the bones stay at identity and the player only moves its play position along the
// clip. This is not the sample's code.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework;

namespace CustomAvatarAnimation
{
    /// <summary>
    /// A custom avatar animation as loaded from content. The placeholder content manager makes an
    /// empty one: no name, zero length, empty keyframe lists.
    /// </summary>
    public class CustomAvatarAnimationData
    {
        /// <summary>
        /// The animation's name. Never null.
        /// </summary>
        public string Name = "";

        /// <summary>
        /// The animation's length.
        /// </summary>
        public TimeSpan Length;

        /// <summary>
        /// The bone keyframes. Never null.
        /// </summary>
        public List<Keyframe> Keyframes = new List<Keyframe>();

        /// <summary>
        /// The facial expression keyframes. Never null.
        /// </summary>
        public List<ExpressionKeyframe> ExpressionKeyframes = new List<ExpressionKeyframe>();

        /// <summary>
        /// Creates empty animation data.
        /// </summary>
        public CustomAvatarAnimationData()
        {
        }
    }

    /// <summary>
    /// One bone keyframe of a custom animation. It holds no data here.
    /// </summary>
    public class Keyframe
    {
    }

    /// <summary>
    /// One facial expression keyframe of a custom animation. It holds no data here.
    /// </summary>
    public class ExpressionKeyframe
    {
    }

    /// <summary>
    /// Plays a custom avatar animation. It moves its play position along the clip: up to the
    /// length when played once, wrapping round when looped. The bones stay at identity.
    /// </summary>
    public class CustomAvatarAnimationPlayer : Microsoft.Xna.Framework.GamerServices.IAvatarAnimation
    {
        private const int BoneCount = 71;

        private static readonly ReadOnlyCollection<Matrix> identityBones = new ReadOnlyCollection<Matrix>(CreateIdentityBones());

        private readonly TimeSpan length;
        private TimeSpan currentPosition;

        /// <summary>
        /// Creates a player for an animation. The keyframe lists may be null; they are not
        /// evaluated. A negative length is taken as zero.
        /// </summary>
        public CustomAvatarAnimationPlayer(string name, TimeSpan length, IList<Keyframe> keyframes, IList<ExpressionKeyframe> expressionKeyframes)
        {
            this.length = length < TimeSpan.Zero ? TimeSpan.Zero : length;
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
        /// The length of the animation.
        /// </summary>
        public TimeSpan Length
        {
            get { return length; }
        }

        /// <summary>
        /// Moves the play position on by the elapsed time. Past the end it stops exactly at
        /// Length, or, when looped, wraps round to the start.
        /// </summary>
        public void Update(TimeSpan elapsedAnimationTime, bool loop)
        {
            TimeSpan position = currentPosition + elapsedAnimationTime;

            if (position >= length)
            {
                if (loop && length > TimeSpan.Zero)
                {
                    position = TimeSpan.FromTicks(position.Ticks % length.Ticks);
                }
                else
                {
                    position = length;
                }
            }
            else if (position < TimeSpan.Zero)
            {
                position = TimeSpan.Zero;
            }

            currentPosition = position;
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
