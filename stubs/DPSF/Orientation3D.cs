// Working replacement for DPSF's Orientation3D helpers (Dynamic Particle System Framework): the
// Normal, Up and Right directions of an orientation quaternion, read and set with real quaternion
// math. This is not DPSF's code.
using System;
using Microsoft.Xna.Framework;

namespace DPSF
{
    /// <summary>
    /// Reads and turns an orientation by its three axes. For the identity orientation the Normal
    /// is Vector3.Forward (0, 0, -1), Up is Vector3.Up and Right is Vector3.Right, as in an XNA
    /// matrix. Setting one direction turns the whole orientation by the smallest rotation that
    /// takes that axis to the new direction, so the other two axes turn with it.
    /// </summary>
    public static class Orientation3D
    {
        private const float ParallelTolerance = 1e-6f;

        /// <summary>
        /// The direction the orientation faces (its forward axis).
        /// </summary>
        public static Vector3 GetNormalDirection(Quaternion orientation)
        {
            return Vector3.Transform(Vector3.Forward, orientation);
        }

        /// <summary>
        /// Turns the orientation so it faces the new direction. A zero direction leaves it as it
        /// is; the exact opposite direction turns it half a circle about its Up axis.
        /// </summary>
        public static void SetNormalDirection(ref Quaternion orientation, Vector3 newNormalDirection)
        {
            TurnAxis(ref orientation, GetNormalDirection(orientation), newNormalDirection, GetUpDirection(orientation));
        }

        /// <summary>
        /// The orientation's up axis.
        /// </summary>
        public static Vector3 GetUpDirection(Quaternion orientation)
        {
            return Vector3.Transform(Vector3.Up, orientation);
        }

        /// <summary>
        /// Turns the orientation so its up axis points the new way. A zero direction leaves it as
        /// it is; the exact opposite direction turns it half a circle about its Right axis.
        /// </summary>
        public static void SetUpDirection(ref Quaternion orientation, Vector3 newUpDirection)
        {
            TurnAxis(ref orientation, GetUpDirection(orientation), newUpDirection, GetRightDirection(orientation));
        }

        /// <summary>
        /// The orientation's right axis.
        /// </summary>
        public static Vector3 GetRightDirection(Quaternion orientation)
        {
            return Vector3.Transform(Vector3.Right, orientation);
        }

        /// <summary>
        /// Turns the orientation so its right axis points the new way. A zero direction leaves it
        /// as it is; the exact opposite direction turns it half a circle about its Up axis.
        /// </summary>
        public static void SetRightDirection(ref Quaternion orientation, Vector3 newRightDirection)
        {
            TurnAxis(ref orientation, GetRightDirection(orientation), newRightDirection, GetUpDirection(orientation));
        }

        /// <summary>
        /// Applies, after the orientation, the smallest rotation taking currentDirection to
        /// newDirection. halfTurnAxis is used when the two are opposite, where that rotation is
        /// not unique.
        /// </summary>
        private static void TurnAxis(ref Quaternion orientation, Vector3 currentDirection, Vector3 newDirection, Vector3 halfTurnAxis)
        {
            if (newDirection.LengthSquared() < ParallelTolerance)
            {
                return;
            }

            // A never-set (all zero) quaternion behaves as the identity when read, so it is
            // turned as the identity too.
            if (orientation.LengthSquared() < ParallelTolerance)
            {
                orientation = Quaternion.Identity;
            }

            Vector3 from = Vector3.Normalize(currentDirection);
            Vector3 to = Vector3.Normalize(newDirection);
            float cosine = MathHelper.Clamp(Vector3.Dot(from, to), -1.0f, 1.0f);

            Quaternion turn;
            if (cosine > 1.0f - ParallelTolerance)
            {
                return;
            }
            else if (cosine < -1.0f + ParallelTolerance)
            {
                turn = Quaternion.CreateFromAxisAngle(Vector3.Normalize(halfTurnAxis), MathHelper.Pi);
            }
            else
            {
                Vector3 axis = Vector3.Normalize(Vector3.Cross(from, to));
                turn = Quaternion.CreateFromAxisAngle(axis, (float)Math.Acos(cosine));
            }

            // Concatenate(a, b) is "a, then b".
            orientation = Quaternion.Normalize(Quaternion.Concatenate(orientation, turn));
        }
    }
}
