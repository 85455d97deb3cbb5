// Stand-in content manager for the game's missing art: loads a built .xnb where one exists and
// otherwise returns a blank of the asked type (transparent texture, empty model, silent sound or
// song, a new stand-in object). Written for this port; no art file is written. Fonts are never
// faked: a missing SpriteFont throws as MonoGame's ContentManager does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace StubContent
{
    /// <summary>
    /// A ContentManager that gives a blank placeholder for every asset that has no built .xnb
    /// file. The same name and type give the same placeholder each time.
    /// </summary>
    public class PlaceholderContentManager : ContentManager
    {
        #region Fields

        /// <summary>
        /// Length of the silent sound: a tenth of a second at 22050 Hz, 16-bit mono.
        /// </summary>
        private const int silentSampleRate = 22050;
        private const int silentByteCount = 4410;

        private readonly Dictionary<string, object> blanks = new Dictionary<string, object>();

        #endregion

        #region Constructors

        /// <summary>
        /// Makes a content manager rooted at the program's folder.
        /// </summary>
        /// <param name="serviceProvider">Services holding the IGraphicsDeviceService.</param>
        public PlaceholderContentManager(IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Makes a content manager rooted at a folder under the program's folder.
        /// </summary>
        /// <param name="serviceProvider">Services holding the IGraphicsDeviceService.</param>
        /// <param name="rootDirectory">The folder asset names are relative to, e.g. "Content".</param>
        public PlaceholderContentManager(IServiceProvider serviceProvider, string rootDirectory)
            : base(serviceProvider, rootDirectory)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads an asset: the built .xnb if there is one (and always for a SpriteFont), otherwise
        /// a blank of type T.
        /// </summary>
        /// <typeparam name="T">The asset's type.</typeparam>
        /// <param name="assetName">The asset's name, relative to RootDirectory, without ".xnb".</param>
        /// <returns>The loaded asset or its placeholder; never null.</returns>
        public override T Load<T>(string assetName)
        {
            if (typeof(T) == typeof(SpriteFont) || HasBuiltAsset(assetName))
            {
                return base.Load<T>(assetName);
            }

            string key = typeof(T).FullName + "|" + assetName;
            object blank;
            lock (blanks)
            {
                if (blanks.TryGetValue(key, out blank))
                {
                    return (T)blank;
                }
            }

            // Made outside the lock: a texture made on the loader thread may wait for the main
            // thread, which may be asking for content at the same time.
            blank = CreateBlank(typeof(T));
            lock (blanks)
            {
                object earlier;
                if (blanks.TryGetValue(key, out earlier))
                {
                    return (T)earlier;
                }

                blanks[key] = blank;
            }

            return (T)blank;
        }

        /// <summary>
        /// Disposes the placeholders and unloads the loaded assets.
        /// </summary>
        public override void Unload()
        {
            lock (blanks)
            {
                foreach (object blank in blanks.Values)
                {
                    IDisposable disposable = blank as IDisposable;
                    if (disposable != null && !(blank is Song))
                    {
                        disposable.Dispose();
                    }
                }

                blanks.Clear();
            }

            base.Unload();
        }

        /// <summary>
        /// A silent sound: a tenth of a second of zeros.
        /// </summary>
        /// <returns>A new SoundEffect that plays silence.</returns>
        public static SoundEffect CreateSilentSoundEffect()
        {
            return new SoundEffect(new byte[silentByteCount], silentSampleRate, AudioChannels.Mono);
        }

        /// <summary>
        /// A silent song that MediaPlayer accepts. MonoGame's Song can only be made from an
        /// Ogg Vorbis file, so this is a Song with no stream behind it: MediaPlayer plays, pauses,
        /// resumes and stops it without sound.
        /// </summary>
        /// <returns>A new silent Song.</returns>
        public static Song CreateSilentSong()
        {
            Song song = (Song)RuntimeHelpers.GetUninitializedObject(typeof(Song));
            GC.SuppressFinalize(song);

            // The lock object MonoGame makes in its constructor, so Dispose works too.
            FieldInfo mutex = typeof(Song).GetField("_sourceMutex", BindingFlags.Instance | BindingFlags.NonPublic);
            if (mutex != null)
            {
                mutex.SetValue(song, new object());
            }

            return song;
        }

        private bool HasBuiltAsset(string assetName)
        {
            string path = Path.Combine(AppContext.BaseDirectory, RootDirectory ?? "", assetName + ".xnb");
            return File.Exists(path);
        }

        private object CreateBlank(Type type)
        {
            if (type == typeof(Texture2D))
            {
                Texture2D texture = new Texture2D(Device, 1, 1);
                texture.SetData(new[] { Color.Transparent });
                return texture;
            }

            if (type == typeof(TextureCube))
            {
                TextureCube cube = new TextureCube(Device, 1, false, SurfaceFormat.Color);
                foreach (CubeMapFace face in Enum.GetValues(typeof(CubeMapFace)))
                {
                    cube.SetData(face, new[] { Color.Transparent });
                }

                return cube;
            }

            if (type == typeof(Model))
            {
                ModelBone root = new ModelBone();
                root.Name = "Root";
                root.Index = 0;
                root.Transform = Matrix.Identity;
                Model model = new Model(Device, new List<ModelBone> { root }, new List<ModelMesh>());
                model.Root = root;
                return model;
            }

            if (type == typeof(Effect) || type == typeof(BasicEffect))
            {
                return new BasicEffect(Device);
            }

            if (type == typeof(SoundEffect))
            {
                return CreateSilentSoundEffect();
            }

            if (type == typeof(Song))
            {
                return CreateSilentSong();
            }

            return Activator.CreateInstance(type, true);
        }

        private GraphicsDevice Device
        {
            get
            {
                IGraphicsDeviceService service =
                    (IGraphicsDeviceService)ServiceProvider.GetService(typeof(IGraphicsDeviceService));
                if (service == null || service.GraphicsDevice == null)
                {
                    throw new InvalidOperationException("No graphics device to make a placeholder on.");
                }

                return service.GraphicsDevice;
            }
        }

        #endregion
    }
}
