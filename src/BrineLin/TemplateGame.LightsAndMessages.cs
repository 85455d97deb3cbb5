/*
 * Builds the scene's lights and the on-screen messages for the scripted scenes. Each light is
 * created, set up, handed to sceneInterface.LightManager with Submit, and kept in a
 * GameTemplateUpdated.SceneEnv field or list so other code can change it later. So sceneInterface
 * must exist before LoadSpotLights runs. The SceneEnv position and direction fields must also be
 * set first, because they are read only once, when each light is built. Several lights start at
 * zero intensity and give no light until their Intensity is raised.
 */
#region Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Effects;
using SynapseGaming.LightingSystem.Editor;
using SynapseGaming.LightingSystem.Effects.Gbuffer;
using SynapseGaming.LightingSystem.Editor.Actions;
using SynapseGaming.LightingSystem.Editor.Controllers;
using SynapseGaming.LightingSystem.Editor.Manipulators;
using SynapseGaming.LightingSystem.Editor.Undo;
using SynapseGaming.LightingSystem.Effects.Scene;
using SynapseGaming.LightingSystem.Effects.PreRender;
using SynapseGaming.LightingSystem.Effects.PostScene;
using SynapseGaming.LightingSystem.Effects.PostRender;
using SynapseGaming.LightingSystem.Scenes;
using SynapseGaming.LightingSystem.Input;
using SynapseGaming.LightingSystem.Editor.Menus;
using SynapseGaming.LightingSystem.DemoPlayer.Scenes;
using SynapseGaming.LightingSystem.Effects.PreProcess;
using SynapseGaming.LightingSystem.Effects.Object;
using SynapseGaming.LightingSystem.Effects.Particle;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Editor.Edit_Objects;
using SynapseGaming.LightingSystem.Editor.Gizmo;
using SynapseGaming.LightingSystem.IO;
using SynapseGaming.LightingSystem.Effects.Sky;
using DPSFHelper.Manager.Graphics;
using DPSF;
using BrineLin.InventoryManagement;

using YEngine;
using YEngine.Animation;
using YEngine.AutoUpdate;
using XNAnimation;
#endregion

namespace BrineLin {
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class TemplateGame : Microsoft.Xna.Framework.Game {

        public void LoadSpotLights() {

            // Ambient Light 
            GameTemplateUpdated.SceneEnv.ambientLight1 = new AmbientLight();
            // The ambient light has no position or direction. It adds an even WhiteSmoke fill at
            // intensity 0.2 to everything the light manager renders.
            GameTemplateUpdated.SceneEnv.ambientLight1.DiffuseColor = Color.WhiteSmoke.ToVector3();
            GameTemplateUpdated.SceneEnv.ambientLight1.Intensity = 0.2f;
            GameTemplateUpdated.SceneEnv.ambientLight1.Name = "AmbietLight1";
            // Submit registers the light for rendering. The SceneEnv field keeps the same object,
            // so a later change to its Intensity or colour takes effect without submitting it
            // again.
            sceneInterface.LightManager.Submit(GameTemplateUpdated.SceneEnv.ambientLight1);

            // central spot light --spot light
            GameTemplateUpdated.SceneEnv.spotLight1 = new SpotLight();
            // Vector3 is a struct, so the position and direction are copied here. A later change
            // to spotLight1Position does not move this light unless the value is assigned to it
            // again.
            GameTemplateUpdated.SceneEnv.spotLight1.Position = GameTemplateUpdated.SceneEnv.spotLight1Position;
            GameTemplateUpdated.SceneEnv.spotLight1.Direction = GameTemplateUpdated.SceneEnv.spotLight1Direction;
            GameTemplateUpdated.SceneEnv.spotLight1.DiffuseColor = Color.WhiteSmoke.ToVector3();
            GameTemplateUpdated.SceneEnv.spotLight1.Intensity = 1.0f;
            GameTemplateUpdated.SceneEnv.spotLight1.Angle = 142;
            GameTemplateUpdated.SceneEnv.spotLight1.Radius = 200;
            GameTemplateUpdated.SceneEnv.spotLight1.Name = "SpotLight1"; // Set Name
            sceneInterface.LightManager.Submit(GameTemplateUpdated.SceneEnv.spotLight1);

            //Light for Hero
            GameTemplateUpdated.SceneEnv.spotLightOfHero = new SpotLight();
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Position = GameTemplateUpdated.SceneEnv.spotLightHeroPosition;
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Direction = GameTemplateUpdated.SceneEnv.spotLightheroDirection;
            GameTemplateUpdated.SceneEnv.spotLightOfHero.DiffuseColor = Color.WhiteSmoke.ToVector3();
            // The hero light is submitted with intensity 0, so it lights nothing until its
            // Intensity is raised.
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Intensity = 0.0f;
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Angle = 90;
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Radius = 300;
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Name = "SpotLightHero"; // Set Name
            sceneInterface.LightManager.Submit(GameTemplateUpdated.SceneEnv.spotLightOfHero);

            //Light for Hero
            GameTemplateUpdated.SceneEnv.spotLightHeroTop = new SpotLight();
            GameTemplateUpdated.SceneEnv.spotLightHeroTop.Position = GameTemplateUpdated.SceneEnv.spotLightHeroTopPosition;
            // This light uses the same direction field as spotLightOfHero but takes its position
            // from a separate field.
            GameTemplateUpdated.SceneEnv.spotLightHeroTop.Direction = GameTemplateUpdated.SceneEnv.spotLightheroDirection;
            GameTemplateUpdated.SceneEnv.spotLightHeroTop.DiffuseColor = Color.PaleVioletRed.ToVector3();
            GameTemplateUpdated.SceneEnv.spotLightHeroTop.Intensity = 2.0f;
            GameTemplateUpdated.SceneEnv.spotLightHeroTop.Angle = 360;
            // The radius is read from moveScale once, at this call. A later change to moveScale
            // does not change this light.
            GameTemplateUpdated.SceneEnv.spotLightHeroTop.Radius = moveScale;
            GameTemplateUpdated.SceneEnv.spotLightHeroTop.Name = "SpotLightHeroTop"; // Set Name
            sceneInterface.LightManager.Submit(GameTemplateUpdated.SceneEnv.spotLightHeroTop);

            // Builds 25 street lights named StreetLight0 to StreetLight24. Each starts with
            // spotLight1's position, direction, angle and radius but at zero intensity, so none of
            // them lights anything until it is moved and brightened.
            for (int i = 0; i < 25; i++)
            {
                // streetLight is reused on every pass. After the loop it refers only to the last
                // light created.
                streetLight = new SpotLight();
                streetLight.Position = GameTemplateUpdated.SceneEnv.spotLight1Position;
                streetLight.Direction = GameTemplateUpdated.SceneEnv.spotLight1Direction;
                streetLight.DiffuseColor = Color.WhiteSmoke.ToVector3();
                streetLight.Intensity = 0.0f;
                streetLight.Angle = 142;
                streetLight.Radius = 200;
                streetLight.Name = "StreetLight" + i; // Set Name
                sceneInterface.LightManager.Submit(streetLight);
                // Lights are added in creation order, so lstStreetLights[i] is the light named
                // "StreetLight" + i. For example, lstStreetLights[7] is StreetLight7. Calling
                // LoadSpotLights a second time submits 25 more lights with the same names and
                // makes the list 50 long.
                GameTemplateUpdated.SceneEnv.lstStreetLights.Add(streetLight);
            }  //End of For Loop

        }//End of LoadSpotLights... .

        /// <summary>
        /// Writes indices 0 to 3 only. scriptSceneMessages must already be allocated with a length
        /// of at least 4, or the write to index 3 throws IndexOutOfRangeException. Any slots beyond
        /// index 3 keep their current values.
        /// </summary>
        public void LoadScriptSceneMessages()
        {
            GameTemplateUpdated.SceneEnv.scriptSceneMessages[0] = "Mr. Johson House Under Attack";
            GameTemplateUpdated.SceneEnv.scriptSceneMessages[1] = "Mr. Robin House Under Attack";
            GameTemplateUpdated.SceneEnv.scriptSceneMessages[2] = "Mr. Level 3 House Under Attack";
            GameTemplateUpdated.SceneEnv.scriptSceneMessages[3] = "Mrs. L4 House Under Attack";
        }//End of void LoadScriptSceneMessages()
        

    }
}
