// Stand-in for the managers behind SunBurn's SceneInterface (SynapseGaming.LightingSystem.Core):
// each keeps what is submitted to it and draws nothing. This is not the library's code.
using System;
using System.Collections.Generic;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Rendering;

namespace SynapseGaming.LightingSystem.Core
{
    /// <summary>
    /// Keeps the scene objects submitted to the scene, each once.
    /// </summary>
    public class SceneObjectManager : IObjectManagerService
    {
        private readonly List<SceneObject> objects = new List<SceneObject>();

        /// <summary>The submitted objects, in the order submitted.</summary>
        public IReadOnlyList<SceneObject> Objects
        {
            get { return objects; }
        }

        /// <summary>
        /// Adds an object to the scene. A null object or one already in the scene is ignored.
        /// </summary>
        public void Submit(SceneObject obj)
        {
            if (obj != null && !objects.Contains(obj))
            {
                objects.Add(obj);
            }
        }

        /// <summary>
        /// Empties the scene's object list.
        /// </summary>
        public void Clear()
        {
            objects.Clear();
        }
    }

    /// <summary>
    /// Keeps the lights and light rigs submitted to the scene, each once.
    /// </summary>
    public class SceneLightManager : ILightManagerService
    {
        private readonly List<ILight> lights = new List<ILight>();
        private readonly List<Scene> scenes = new List<Scene>();

        /// <summary>The submitted lights, in the order submitted.</summary>
        public IReadOnlyList<ILight> Lights
        {
            get { return lights; }
        }

        /// <summary>The submitted light rigs, in the order submitted.</summary>
        public IReadOnlyList<Scene> Scenes
        {
            get { return scenes; }
        }

        /// <summary>
        /// Adds a light. A null light or one already in the scene is ignored.
        /// </summary>
        public void Submit(ILight light)
        {
            if (light != null && !lights.Contains(light))
            {
                lights.Add(light);
            }
        }

        /// <summary>
        /// Adds a light rig. A null rig (content that is missing) or one already in the scene is
        /// ignored.
        /// </summary>
        public void Submit(Scene scene)
        {
            if (scene != null && !scenes.Contains(scene))
            {
                scenes.Add(scene);
            }
        }

        /// <summary>
        /// Empties the scene's lights and light rigs.
        /// </summary>
        public void Clear()
        {
            lights.Clear();
            scenes.Clear();
        }
    }

    /// <summary>
    /// Keeps the avatars submitted to the scene, each once.
    /// </summary>
    public class SceneAvatarManager : IAvatarManagerService
    {
        private readonly List<Avatar> avatars = new List<Avatar>();

        /// <summary>The avatars in the scene, in the order submitted.</summary>
        public IReadOnlyList<Avatar> Avatars
        {
            get { return avatars; }
        }

        /// <summary>
        /// Adds an avatar. A null avatar or one already in the scene is ignored.
        /// </summary>
        public void Submit(Avatar avatar)
        {
            if (avatar != null && !avatars.Contains(avatar))
            {
                avatars.Add(avatar);
            }
        }

        /// <summary>
        /// Removes an avatar; true when it was in the scene. A null avatar gives false.
        /// </summary>
        public bool Remove(Avatar avatar)
        {
            return avatar != null && avatars.Remove(avatar);
        }

        /// <summary>
        /// Empties the scene's avatar list.
        /// </summary>
        public void Clear()
        {
            avatars.Clear();
        }
    }

    /// <summary>
    /// The render manager: draws nothing.
    /// </summary>
    public class SceneRenderManager : IRenderManagerService
    {
        /// <summary>
        /// Renders the scene (nothing is drawn).
        /// </summary>
        public void Render()
        {
        }
    }

    /// <summary>
    /// Owns the resources assigned to it; on Unload it disposes the disposable ones and forgets
    /// them all.
    /// </summary>
    public class SceneResourceManager : IResourceManagerService
    {
        private readonly List<object> owned = new List<object>();

        /// <summary>
        /// Takes ownership of an unloadable resource. Null is ignored.
        /// </summary>
        public void AssignOwnership(IUnloadable obj)
        {
            Own(obj);
        }

        /// <summary>
        /// Takes ownership of a disposable resource. Null is ignored.
        /// </summary>
        public void AssignOwnership(IDisposable obj)
        {
            Own(obj);
        }

        /// <summary>
        /// Disposes the owned resources that are disposable and forgets them all.
        /// </summary>
        public void Unload()
        {
            foreach (object resource in owned)
            {
                IDisposable disposable = resource as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            owned.Clear();
        }

        private void Own(object resource)
        {
            if (resource != null && !owned.Contains(resource))
            {
                owned.Add(resource);
            }
        }
    }
}
