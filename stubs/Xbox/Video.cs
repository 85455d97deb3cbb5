// Stand-in for XNA 4.0's video playback (Microsoft.Xna.Framework.Media.Video and VideoPlayer).
// MonoGame DesktopGL's VideoPlayer throws NotImplementedException, so these types, compiled into
// the game, take its place. No video is decoded: Play and Stop only change State, and GetTexture
// gives a blank frame. This is not XNA's or MonoGame's code.
using System;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Media
{
    /// <summary>
    /// A video loaded from content. It holds no frames.
    /// </summary>
    public class Video
    {
        /// <summary>
        /// Creates an empty video. The placeholder content manager makes videos through this.
        /// </summary>
        public Video()
        {
        }
    }

    /// <summary>
    /// Plays a video. Nothing is decoded: the player keeps its state, and its frame is a blank
    /// texture.
    /// </summary>
    public class VideoPlayer : IDisposable
    {
        private Texture2D blankFrame;

        /// <summary>
        /// Creates a stopped player.
        /// </summary>
        public VideoPlayer()
        {
            State = MediaState.Stopped;
        }

        /// <summary>
        /// Whether the video starts again when it ends. Stored only.
        /// </summary>
        public bool IsLooped { get; set; }

        /// <summary>
        /// Stopped, Playing or Paused, as set by Play and Stop.
        /// </summary>
        public MediaState State { get; private set; }

        /// <summary>
        /// The video last given to Play.
        /// </summary>
        public Video Video { get; private set; }

        /// <summary>
        /// Starts the video: the state becomes Playing.
        /// </summary>
        public void Play(Video video)
        {
            Video = video;
            State = MediaState.Playing;
        }

        /// <summary>
        /// Stops the video: the state becomes Stopped.
        /// </summary>
        public void Stop()
        {
            State = MediaState.Stopped;
        }

        /// <summary>
        /// The current frame: a blank (transparent) 1x1 texture on the running game's graphics
        /// device. Null only when no game with a graphics device is running.
        /// </summary>
        public Texture2D GetTexture()
        {
            if (blankFrame == null || blankFrame.IsDisposed)
            {
                GraphicsDevice device = FindGraphicsDevice();
                if (device != null)
                {
                    blankFrame = new Texture2D(device, 1, 1);
                }
            }
            return blankFrame;
        }

        /// <summary>
        /// Frees the blank frame.
        /// </summary>
        public void Dispose()
        {
            if (blankFrame != null)
            {
                blankFrame.Dispose();
                blankFrame = null;
            }
        }

        /// <summary>
        /// XNA's player found the graphics device itself; the game creates it with no arguments.
        /// MonoGame keeps the running game in the non-public static Game.Instance, read here.
        /// </summary>
        private static GraphicsDevice FindGraphicsDevice()
        {
            PropertyInfo instance = typeof(Game).GetProperty("Instance", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            Game game = instance == null ? null : instance.GetValue(null) as Game;
            return game == null ? null : game.GraphicsDevice;
        }
    }
}
