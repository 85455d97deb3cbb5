// Small working replacement of YEngine's helper classes (the game maker's own engine, which is not
// available): the font list, the frame-rate counter, the global variable pool, random numbers and
// the angle, matrix and texture helpers. Written from the game's calls; this is not the engine's
// own code.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace YEngine
{
    /// <summary>
    /// The fonts known by name, with a default one.
    /// </summary>
    public class FontManager
    {
        #region Fields

        private readonly Dictionary<string, SpriteFont> fonts = new Dictionary<string, SpriteFont>();

        #endregion

        #region Constructor

        /// <summary>
        /// Makes a font list with its default font.
        /// </summary>
        /// <param name="defaultFont">The font used when no other is named.</param>
        public FontManager(ref SpriteFont defaultFont)
        {
            fonts["Default"] = defaultFont;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a font by name; a font of the same name is replaced.
        /// </summary>
        /// <param name="name">The font's name.</param>
        /// <param name="font">The font.</param>
        public void Add(string name, ref SpriteFont font)
        {
            fonts[name] = font;
        }

        #endregion
    }

    /// <summary>
    /// A frame-rate counter. The game makes one and never shows it, so it counts nothing.
    /// </summary>
    public class FrameRateCounter
    {
        /// <summary>
        /// Makes a counter.
        /// </summary>
        public FrameRateCounter()
        {
        }

        /// <summary>
        /// Whether the engine may dispose the counter; nothing is disposed here.
        /// </summary>
        public bool IsDisposable { get; set; }
    }

    /// <summary>
    /// Values shared by name across the game.
    /// </summary>
    public static class GlobalVariablePool
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>
        /// Sets the value of a name, replacing any value it had.
        /// </summary>
        /// <typeparam name="T">The value's type.</typeparam>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public static void Add<T>(string name, T value)
        {
            lock (values)
            {
                values[name] = value;
            }
        }

        /// <summary>
        /// The value of a name, or null if it has none.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>The value last set, or null.</returns>
        public static object GetValue(string name)
        {
            lock (values)
            {
                object value;
                return values.TryGetValue(name, out value) ? value : null;
            }
        }
    }

    /// <summary>
    /// Random numbers from one shared generator.
    /// </summary>
    public static class RandomVarClass
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// A whole number from min up to but not including max (min itself if max is not above
        /// min).
        /// </summary>
        /// <param name="min">The lowest value.</param>
        /// <param name="max">One above the highest value.</param>
        /// <returns>A number in [min, max).</returns>
        public static int GetRandomInt(int min, int max)
        {
            if (max <= min)
            {
                return min;
            }

            lock (random)
            {
                return random.Next(min, max);
            }
        }

        /// <summary>
        /// A number from 0 up to but not including 1.
        /// </summary>
        /// <returns>A number in [0, 1).</returns>
        public static float GetRandomFloat()
        {
            lock (random)
            {
                return (float)random.NextDouble();
            }
        }

        /// <summary>
        /// A point in the box between two corners, each component drawn on its own.
        /// </summary>
        /// <param name="min">The lowest corner.</param>
        /// <param name="max">The highest corner.</param>
        /// <returns>A point with each component between those of min and max.</returns>
        public static Vector3 GetRandomVector3(Vector3 min, Vector3 max)
        {
            return new Vector3(
                MathHelper.Lerp(min.X, max.X, GetRandomFloat()),
                MathHelper.Lerp(min.Y, max.Y, GetRandomFloat()),
                MathHelper.Lerp(min.Z, max.Z, GetRandomFloat()));
        }
    }

    /// <summary>
    /// Angle and texture helpers.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// The same angle brought into [-pi, pi].
        /// </summary>
        /// <param name="radians">An angle in radians.</param>
        /// <returns>The equal angle in [-pi, pi].</returns>
        public static float WrapAngle(float radians)
        {
            return MathHelper.WrapAngle(radians);
        }

        /// <summary>
        /// The rotation that turns an object at location, facing -Z (XNA's forward), toward a
        /// point: X is the pitch up to it, Y the yaw, Z zero.
        /// </summary>
        /// <param name="from">The point to face.</param>
        /// <param name="location">Where the object is.</param>
        /// <returns>The pitch and yaw in radians.</returns>
        public static Vector3 AngleTo(Vector3 from, Vector3 location)
        {
            Vector3 direction = from - location;
            float yaw = (float)Math.Atan2(-direction.X, -direction.Z);
            float flat = (float)Math.Sqrt(direction.X * direction.X + direction.Z * direction.Z);
            float pitch = (float)Math.Atan2(direction.Y, flat);
            return new Vector3(pitch, yaw, 0f);
        }

        /// <summary>
        /// A new 1x1 texture of a solid colour, to be stretched into bars and boxes.
        /// </summary>
        /// <param name="color">The colour.</param>
        /// <returns>The texture, on Engine.GraphicsDevice.</returns>
        public static Texture2D DrawRectangle(Color color)
        {
            Texture2D texture = new Texture2D(Engine.GraphicsDevice, 1, 1);
            texture.SetData(new[] { color });
            return texture;
        }
    }

    /// <summary>
    /// Matrix helpers.
    /// </summary>
    public static class MathUtil
    {
        /// <summary>
        /// The rotation matrix of Euler angles: roll about Z, then pitch about X, then yaw about Y.
        /// </summary>
        /// <param name="rotation">Pitch (X), yaw (Y) and roll (Z) in radians.</param>
        /// <returns>The rotation matrix.</returns>
        public static Matrix Vector3ToMatrix(Vector3 rotation)
        {
            return Matrix.CreateFromYawPitchRoll(rotation.Y, rotation.X, rotation.Z);
        }
    }
}
