/*
 * Builds everything the game scene needs in one long pass through LoadAssets: models, textures,
 * HUD rectangles and particle systems, stored on SceneEnv, on the player object, in Player lists
 * and in fields of this partial class. Most objects follow one recipe: load a Model through
 * Engine.Content, wrap it in a GameObject bounded by the shared minPos/maxPos pair, set scale and
 * size, compose a World matrix from the body's rotation, scale and position, then pass model,
 * World and sceneObject to LoadEffect. Pooled objects such as aliens, bullets, grenades, blast
 * globes and blood planes are created up front in fixed counts and appended to lists. The shop
 * section reads player.pistol, player.machineGun and player.missileLauncher, so it depends on the
 * weapon section having assigned them first. PositionArrows and LoadScriptSceneMessages run last,
 * after every list here is filled.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using YEngine;
using SgMotion;
using SynapseGaming.LightingSystem.Core;
using DPSF;
using DPSF.ParticleSystems;
using GameTemplateUpdated;

namespace BrineLin
{
    public partial class TemplateGame : Game
    {
        #region loadContent

        /// <summary>
        /// Takes no arguments and returns nothing; every result goes into shared state. Lists are
        /// only appended to here and never cleared, so a second call would add a second set of
        /// pooled objects after the first, and indexed reads such as Player.lstWeapon[0] would
        /// still reach the first set.
        /// </summary>
        public void LoadAssets()
        {


            // Both character models are loaded at the top but used only in the Men and Women
            // section near the end, where they become SceneEnv.Man1 and SceneEnv.Woman1.
            Model manModel = Engine.Content.Load<Model>("Content/Models/ManWoman1/man");
            Model womanModel = Engine.Content.Load<Model>("Content/Models/ManWoman1/femalezombie2");           

            // The health box is a single object on SceneEnv rather than a pool; it is built, given
            // a texture and left switched off.
            Model healthBoxModel = Engine.Content.Load<Model>("Content/Models/HealthBox/healthmodel");
            SceneEnv.FirstHealthBox = new HealthyBox();
            // Starts at (1, 4, 1); every GameObject in this method gets its custom bounds from the
            // same minPos/maxPos pair.
            SceneEnv.FirstHealthBox.body = new GameObject(ref healthBoxModel, new Vector3(1, 4, 1), BoundingBoxTypes.Custom);
            SceneEnv.FirstHealthBox.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.FirstHealthBox.body.Scale = new Vector3(3.0f);
            // XNA multiplies row vectors, so a vertex is rotated about X, then Y, then Z, then
            // scaled, then moved to body.Position. With the uniform scale of 3 set above, scaling
            // after rotating gives the same result as scaling first. Matrix is a value type, so
            // World is a snapshot of the body's current values and later edits to body do not
            // reach it unless it is rebuilt.
            SceneEnv.FirstHealthBox.World = Matrix.CreateRotationX(SceneEnv.FirstHealthBox.body.EulerRotation.X) * Matrix.CreateRotationY(SceneEnv.FirstHealthBox.body.EulerRotation.Y) * Matrix.CreateRotationZ(SceneEnv.FirstHealthBox.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.FirstHealthBox.body.Scale) * Matrix.CreateTranslation(SceneEnv.FirstHealthBox.body.Position);
            // World and sceneObject go in by reference, so LoadEffect works on the box's own
            // fields rather than on copies; the Visibility write on the next line reads
            // sceneObject and so must stay after this call.
            LoadEffect(SceneEnv.FirstHealthBox.body.Model, ref SceneEnv.FirstHealthBox.World, ref SceneEnv.FirstHealthBox.sceneObject);
            SceneEnv.FirstHealthBox.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
            // This texture is replaced later in this method by the healthtexture1 load in the
            // FireIcon region, and that later value is the one left when LoadAssets returns.
            SceneEnv.FirstHealthBox.healthboxTexture = Engine.Content.Load<Texture2D>("Content/Textures/grenade_box");
            // Starting flags: the box is not alive and SceneEnv.HealthBoxOn is false, while
            // SceneEnv.CanHealthBoxBeOn starts true.
            SceneEnv.FirstHealthBox.IsAlive = false;
            SceneEnv.HealthBoxOn = false;
            SceneEnv.CanHealthBoxBeOn = true;
            // The box gets two fresh CheckTime objects of its own; the grenade box further down
            // creates its own separate pair instead of sharing these.
            SceneEnv.FirstHealthBox.ChkHealthBoxTimeUp = new CheckTime();
            SceneEnv.FirstHealthBox.ChkHBTimeUpAgain = new CheckTime();
            
            #region platform

            // The ground model is loaded once and used for a single platform object.
            Model groundModel = Engine.Content.Load<Model>("Content/Models/GroundNew/aa_ground");            
            SceneEnv.platform = new SunburnObject();
            // The platform sits at (0, -1, 0), one unit below the origin.
            SceneEnv.platform.body = new GameObject(ref groundModel, new Vector3(0, -1, 0), BoundingBoxTypes.Custom);
            SceneEnv.platform.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.platform.body.IsDisposable = false;
            // An 800-unit bounding size on every axis, written after SetBoundaryPoints, so it is
            // the later of the two bound settings applied to the platform.
            SceneEnv.platform.body.BoundingBoxSize = new Vector3(800);
            // Unlike most objects here, the platform's World has no rotation terms, so any
            // EulerRotation on its body has no effect on this matrix.
            SceneEnv.platform.World = Matrix.CreateScale(SceneEnv.platform.body.Scale) * Matrix.CreateTranslation(SceneEnv.platform.body.Position);
            LoadEffect(SceneEnv.platform.body.Model, ref SceneEnv.platform.World, ref SceneEnv.platform.sceneObject);
            
            #endregion

            #region sky box

            Model box = Engine.Content.Load<Model>("Content/Models/SkyBox/skycube");
            Effect SkyEffect = Engine.Content.Load<Effect>("Content/Models/SkyBox/Skybox");
            TextureCube boxTexture = Engine.Content.Load<TextureCube>("Content/Models/SkyBox/skyboxtex6");
            // The skybox takes the cube model, its own effect, the cube texture, a position five
            // units below the origin and the element at index 1 of level1, so level1 must hold at
            // least two entries when this runs.
            skybox = new SkyBox(box, SkyEffect, boxTexture, new Vector3(0, -5, 0), level1[1]);
            skybox.Size = 4000;
            skybox.IsDisposable = false;

            #endregion

            #region aliens

            // One skinned model and one fireball model are loaded once and shared by all 20 aliens
            // built below; each alien gets its own body and fireball wrapper around them.
            SkinnedModel alienModel = Engine.Content.Load<SkinnedModel>("Content/Models/Alien2/Zombie_animations_v001");
            Model FireBallModel = Engine.Content.Load<Model>("Content/Models/Alien/Bullet/aa_powerball_3");
            // Builds a fixed pool of 20 aliens into SceneEnv.lstAliens; nothing in this method
            // adds more later.
            for (int index = 0; index < 20; index++)
            {
                Alien objalien = new Alien();
                // Each alien keeps a reference to the same player object, so player must already
                // be assigned before LoadAssets runs; the weapon section below also writes through
                // it.
                objalien.player = player;
                objalien.body = new AnimationGO(alienModel);
                objalien.body.scale = new Vector3(1.0f);
                objalien.FireBall = new SunburnObject();
                // The fireball body starts at the origin, and its World on the following lines is
                // built from that position before the alien's own position is chosen.
                objalien.FireBall.body = new GameObject(ref FireBallModel, new Vector3(0, 0, 0), BoundingBoxTypes.Custom);
                objalien.FireBall.body.SetBoundaryPoints(minPos, maxPos);
                objalien.FireBall.body.Scale = new Vector3(0.75f, 0.75f, 0.75f);
                objalien.FireBall.World = Matrix.CreateRotationX(objalien.FireBall.body.EulerRotation.X) * Matrix.CreateRotationY(objalien.FireBall.body.EulerRotation.Y) * Matrix.CreateRotationZ(objalien.FireBall.body.EulerRotation.Z) * Matrix.CreateScale(objalien.FireBall.body.Scale) * Matrix.CreateTranslation(objalien.FireBall.body.Position);
                LoadEffect(objalien.FireBall.body.Model, ref objalien.FireBall.World, ref objalien.FireBall.sceneObject);
                objalien.FireBall.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
                // Both vectors passed to GetRandomVector3 have a Y of 0, with -100 in the first
                // and moveScale in the second for X and Z. The position must be set here, before
                // the World assignment below reads it.
                objalien.body.position = RandomVarClass.GetRandomVector3(new Vector3(-100, 0, -100), new Vector3(moveScale, 0, moveScale));
                // Only the alien's animation scene object is handed to the scene's ObjectManager
                // here; the fireball, like every non-animated object in this method, goes through
                // LoadEffect instead.
                sceneInterface.ObjectManager.Submit(objalien.body.AnimationSceneObject);
                // A 2 × 12 × 2 box, six times as tall as it is wide, set after the object was
                // submitted.
                objalien.body.BoundingBoxSize = new Vector3(2, 12, 2);
                // Built from Rotation, scale and position, which is why the position had to be
                // chosen first; it uses the AnimationGO's lowercase scale and position members
                // rather than the GameObject Scale and Position used elsewhere.
                objalien.body.AnimationSceneObject.World = Matrix.CreateRotationX(objalien.body.Rotation.X) * Matrix.CreateRotationY(objalien.body.Rotation.Y) * Matrix.CreateRotationZ(objalien.body.Rotation.Z) * Matrix.CreateScale(objalien.body.scale) * Matrix.CreateTranslation(objalien.body.position);
                // Each alien starts in AlienState.None with deathSoundDone false, so a fresh pool
                // entry carries no death state.
                objalien.deathSoundDone = false;
                objalien.state = AlienState.None;
                SceneEnv.lstAliens.Add(objalien);
            }

            #endregion

            #region player

            // playerModel is a scratch variable: it holds the pistol model here and is reassigned
            // to the UGI, machine gun, laser gun, rocket launcher and aim models in turn, so every
            // use of it must come before the next reassignment.
            Model playerModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_pistol");
            player.pistol = new Gun();
            player.pistol.body = new GameObject(ref playerModel, Vector3.Zero, BoundingBoxTypes.Custom);
            // 1.57 radians is close to a quarter turn about Y. The pistol, UGI, machine gun and
            // laser gun all get this turn; the rocket launcher leaves EulerRotation unset.
            player.pistol.body.EulerRotation = new Vector3(0, 1.57f, 0);
            player.pistol.body.SetBoundaryPoints(minPos, maxPos);
            player.pistol.body.IsDisposable = false;
            player.pistol.body.Scale = new Vector3(1.0f, 1.0f, 1.0f);
            player.pistol.inverseWorld = true;
            player.pistol.bulletSpeed = 1.5f;
            player.pistol.isAutomatic = false;
            // The pistol fires single shots with no interval, and its bulletSpeed of 1.5 is the
            // slowest of the five guns (UGI 3.0, machine gun 2.0, laser gun 10.0, launcher 6.0).
            player.pistol.fireInterVal = 0.0f;
            player.pistol.soundName = "pistol";
            // Gun World matrices apply the Y rotation first, then X, then Z, unlike the X, Y, Z
            // order used for scene props; with X and Z left at 0 only the Y turn is non-identity,
            // so both orders give the same matrix here.
            player.pistol.World = Matrix.CreateRotationY(player.pistol.body.EulerRotation.Y) * Matrix.CreateRotationX(player.pistol.body.EulerRotation.X) * Matrix.CreateRotationZ(player.pistol.body.EulerRotation.Z) * Matrix.CreateScale(player.pistol.body.Scale) * Matrix.CreateTranslation(player.pistol.body.Position);
            LoadEffect(player.pistol.body.Model, ref player.pistol.World, ref player.pistol.sceneObject);
            player.pistol.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;

            Model BulletModel = Engine.Content.Load<Model>("Content/Models/Gun/bullet");
            // A pool of 20 pistol bullets sharing BulletModel; each bullet gets its own World,
            // sceneObject and 2 × 2 × 2 bounds.
            for (int index = 0; index < 20; index++)
            {
                Bullet objBullet = new Bullet();
                objBullet.body = new GameObject(ref BulletModel, Vector3.Zero, BoundingBoxTypes.Custom);
                objBullet.body.SetBoundaryPoints(minPos, maxPos);
                objBullet.body.BoundingBoxSize = new Vector3(2.0f, 2.0f, 2.0f);
                objBullet.body.IsDisposable = false;
                objBullet.body.Scale = new Vector3(1.0f, 1.0f, 1.0f);
                objBullet.World = Matrix.CreateRotationY(objBullet.body.EulerRotation.Y) * Matrix.CreateRotationX(objBullet.body.EulerRotation.X) * Matrix.CreateRotationZ(objBullet.body.EulerRotation.Z) * Matrix.CreateScale(objBullet.body.Scale) * Matrix.CreateTranslation(objBullet.body.Position);
                // Each pistol bullet starts with a default Ray; the UGI, machine gun and laser
                // pools below do not assign one.
                objBullet.bulletRay = new Ray();
                LoadEffect(objBullet.body.Model, ref objBullet.World, ref objBullet.sceneObject);
                player.pistol.lstbullet.Add(objBullet);
            }
            // The pistol becomes the current gun only after its bullet pool is filled.
            player.currentGun = player.pistol;


            playerModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_ugigun");
            player.UGI = new Gun();
            player.UGI.body = new GameObject(ref playerModel, Vector3.Zero, BoundingBoxTypes.Custom);
            player.UGI.body.EulerRotation = new Vector3(0, 1.57f, 0);
            player.UGI.body.SetBoundaryPoints(minPos, maxPos);
            player.UGI.body.IsDisposable = false;
            player.UGI.body.Scale = new Vector3(1.0f, 1.0f, 1.0f);
            player.UGI.inverseWorld = true;
            player.UGI.soundName = "pistol";

            // UGI bullets travel at 3.0, twice the pistol's 1.5.
            player.UGI.bulletSpeed = 3.0f;
            player.UGI.World = Matrix.CreateRotationY(player.UGI.body.EulerRotation.Y) * Matrix.CreateRotationX(player.UGI.body.EulerRotation.X) * Matrix.CreateRotationZ(player.UGI.body.EulerRotation.Z) * Matrix.CreateScale(player.UGI.body.Scale) * Matrix.CreateTranslation(player.UGI.body.Position);
            LoadEffect(player.UGI.body.Model, ref player.UGI.World, ref player.UGI.sceneObject);
            player.UGI.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
            // 40 UGI bullets from BulletModel; unlike the pistol pool these set neither
            // BoundingBoxSize nor Scale, so they keep the GameObject defaults.
            for (int index = 0; index < 40; index++)
            {
                Bullet objBullet = new Bullet();
                objBullet.body = new GameObject(ref BulletModel, Vector3.Zero, BoundingBoxTypes.Custom);
                objBullet.body.SetBoundaryPoints(minPos, maxPos);
                objBullet.body.IsDisposable = false;
                objBullet.World = Matrix.CreateRotationY(objBullet.body.EulerRotation.Y) * Matrix.CreateRotationX(objBullet.body.EulerRotation.X) * Matrix.CreateRotationZ(objBullet.body.EulerRotation.Z) * Matrix.CreateScale(objBullet.body.Scale) * Matrix.CreateTranslation(objBullet.body.Position);
                LoadEffect(objBullet.body.Model, ref objBullet.World, ref objBullet.sceneObject);
                // These two settings are written on every pass with the same values, which leaves
                // the UGI non-automatic with a zero interval, the same result as writing them
                // once.
                player.UGI.isAutomatic = false;
                player.UGI.fireInterVal = 0.0f;
                player.UGI.lstbullet.Add(objBullet);
            }
            


            playerModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_machinegun");
            player.machineGun = new Gun();
            // The machine gun is marked automatic with 0.05 between shots, and is built with 40
            // bullets below that keep the 2 × 2 × 2 bounds also used by the pistol pool.
            player.machineGun.isAutomatic = true;
            player.machineGun.fireInterVal = 0.05f;
            player.machineGun.body = new GameObject(ref playerModel, Vector3.Zero, BoundingBoxTypes.Custom);
            player.machineGun.body.EulerRotation = new Vector3(0, 1.57f, 0);
            player.machineGun.body.SetBoundaryPoints(minPos, maxPos);
            player.machineGun.body.IsDisposable = false;
            player.machineGun.body.Scale = new Vector3(1.0f, 1.0f, 1.0f);
            player.machineGun.inverseWorld = true;
            player.machineGun.soundName = "machinegun";
            player.machineGun.bulletSpeed = 2.0f;
            player.machineGun.World = Matrix.CreateRotationY(player.machineGun.body.EulerRotation.Y) * Matrix.CreateRotationX(player.machineGun.body.EulerRotation.X) * Matrix.CreateRotationZ(player.machineGun.body.EulerRotation.Z) * Matrix.CreateScale(player.machineGun.body.Scale) * Matrix.CreateTranslation(player.machineGun.body.Position);
            LoadEffect(player.machineGun.body.Model, ref player.machineGun.World, ref player.machineGun.sceneObject);
            player.machineGun.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
            for (int index = 0; index < 40; index++)
            {
                Bullet objBullet = new Bullet();
                objBullet.body = new GameObject(ref BulletModel, Vector3.Zero, BoundingBoxTypes.Custom);
                objBullet.body.SetBoundaryPoints(minPos, maxPos);
                objBullet.body.IsDisposable = false;
                objBullet.body.BoundingBoxSize = new Vector3(2.0f, 2.0f, 2.0f);
                objBullet.World = Matrix.CreateRotationY(objBullet.body.EulerRotation.Y) * Matrix.CreateRotationX(objBullet.body.EulerRotation.X) * Matrix.CreateRotationZ(objBullet.body.EulerRotation.Z) * Matrix.CreateScale(objBullet.body.Scale) * Matrix.CreateTranslation(objBullet.body.Position);
                LoadEffect(objBullet.body.Model, ref objBullet.World, ref objBullet.sceneObject);
                player.machineGun.lstbullet.Add(objBullet);
            }

            // The laser gun follows the same recipe as the other guns, but its non-automatic
            // setting is overridden further down the block.
            playerModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_lasergun");
            player.laserGun = new Gun();
            player.laserGun.isAutomatic = false;
            player.laserGun.fireInterVal = 0.05f;
            // The laser gun body starts at a fixed point away from the origin rather than at
            // Vector3.Zero like the other guns, and its World below places it there.
            player.laserGun.body = new GameObject(ref playerModel, new Vector3(-190.078995f, 0.000000f, -96.503098f), BoundingBoxTypes.Custom);
            player.laserGun.body.EulerRotation = new Vector3(0, 1.57f, 0);
            player.laserGun.body.SetBoundaryPoints(minPos, maxPos);
            player.laserGun.body.IsDisposable = false;
            player.laserGun.body.Scale = new Vector3(1.0f, 1.0f, 1.0f);
            player.laserGun.inverseWorld = true;
            player.laserGun.soundName = "pistol";
            // 10.0 is the fastest bulletSpeed of the five guns.
            player.laserGun.bulletSpeed = 10.0f;
            // This second assignment overrides the false set at the top of the block, so the laser
            // gun ends up automatic with the same 0.05 interval as the machine gun.
            player.laserGun.isAutomatic = true;
            player.laserGun.World = Matrix.CreateRotationY(player.laserGun.body.EulerRotation.Y) * Matrix.CreateRotationX(player.laserGun.body.EulerRotation.X) * Matrix.CreateRotationZ(player.laserGun.body.EulerRotation.Z) * Matrix.CreateScale(player.laserGun.body.Scale) * Matrix.CreateTranslation(player.laserGun.body.Position);
            LoadEffect(player.laserGun.body.Model, ref player.laserGun.World, ref player.laserGun.sceneObject);
            player.laserGun.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
            for (int index = 0; index < 40; index++)
            {
                Bullet objBullet = new Bullet();
                // This pool is built from playerModel, which at this point holds the laser gun
                // model rather than BulletModel, so reassigning playerModel above this loop would
                // change what these 40 entries draw.
                objBullet.body = new GameObject(ref playerModel, Vector3.Zero, BoundingBoxTypes.Custom);
                objBullet.body.SetBoundaryPoints(minPos, maxPos);
                objBullet.body.IsDisposable = false;
                objBullet.World = Matrix.CreateRotationY(objBullet.body.EulerRotation.Y) * Matrix.CreateRotationX(objBullet.body.EulerRotation.X) * Matrix.CreateRotationZ(objBullet.body.EulerRotation.Z) * Matrix.CreateScale(objBullet.body.Scale) * Matrix.CreateTranslation(objBullet.body.Position);
                LoadEffect(objBullet.body.Model, ref objBullet.World, ref objBullet.sceneObject);
                player.laserGun.lstbullet.Add(objBullet);
            }


            playerModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_rocket_lancher");
            // The launcher needs a second model, the missile, loaded alongside its own body model.
            Model missileModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_missile");
            player.missileLauncher = new Gun();
            player.missileLauncher.isAutomatic = false;
            player.missileLauncher.fireInterVal = 0.0f;
            player.missileLauncher.body = new GameObject(ref playerModel, Vector3.Zero, BoundingBoxTypes.Custom);
            player.missileLauncher.body.SetBoundaryPoints(minPos, maxPos);
            player.missileLauncher.body.IsDisposable = false;
            // Scaled to 0.6; with no EulerRotation set, its World below carries no quarter turn
            // about Y.
            player.missileLauncher.body.Scale = new Vector3(0.6f, 0.6f, 0.6f);
            player.missileLauncher.inverseWorld = true;
            player.missileLauncher.soundName = "pistol";
            player.missileLauncher.bulletSpeed = 6.0f;
            player.missileLauncher.World = Matrix.CreateRotationY(player.missileLauncher.body.EulerRotation.Y) * Matrix.CreateRotationX(player.missileLauncher.body.EulerRotation.X) * Matrix.CreateRotationZ(player.missileLauncher.body.EulerRotation.Z) * Matrix.CreateScale(player.missileLauncher.body.Scale) * Matrix.CreateTranslation(player.missileLauncher.body.Position);
            LoadEffect(player.missileLauncher.body.Model, ref player.missileLauncher.World, ref player.missileLauncher.sceneObject);
            player.missileLauncher.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
            // Only five missiles are pooled, against 20 or 40 bullets for the other guns.
            for (int index = 0; index < 5; index++)
            {
                Bullet objMissile = new Bullet();
                objMissile.body = new GameObject(ref missileModel, Vector3.Zero, BoundingBoxTypes.Custom);
                objMissile.body.SetBoundaryPoints(minPos, maxPos);
                objMissile.body.IsDisposable = false;
                // Missiles are drawn at 4× scale, and unlike the bullet pools each one has
                // inverseWorld set.
                objMissile.body.Scale = new Vector3(4.0f, 4.0f, 4.0f);
                objMissile.World = Matrix.CreateRotationY(objMissile.body.EulerRotation.Y) * Matrix.CreateRotationX(objMissile.body.EulerRotation.X) * Matrix.CreateRotationZ(objMissile.body.EulerRotation.Z) * Matrix.CreateScale(objMissile.body.Scale) * Matrix.CreateTranslation(objMissile.body.Position);
                objMissile.inverseWorld = true;
                LoadEffect(objMissile.body.Model, ref objMissile.World, ref objMissile.sceneObject);
                player.missileLauncher.lstbullet.Add(objMissile);
            }

            // playerModel now holds the aim model, shared by both aim markers below.
            playerModel = Engine.Content.Load<Model>("Content/Models/Aim/aim2");
            player.missleLancherAim = new SunburnObject();
            // Both aim markers start at the launcher body's Position as read right now; Vector3 is
            // a struct, so this copies the value and the markers do not follow later launcher
            // movement by themselves.
            player.missleLancherAim.body = new GameObject(ref playerModel, player.missileLauncher.body.Position, BoundingBoxTypes.Custom);
            player.missleLancherAim.body.SetBoundaryPoints(minPos, maxPos);
            player.missleLancherAim.body.IsDisposable = false;
            player.missleLancherAim.body.Scale = new Vector3(8.0f, 8.0f, 8.0f);
            player.missleLancherAim.World = Matrix.CreateRotationY(player.missleLancherAim.body.EulerRotation.Y) * Matrix.CreateRotationX(player.missleLancherAim.body.EulerRotation.X) * Matrix.CreateRotationZ(player.missleLancherAim.body.EulerRotation.Z) * Matrix.CreateScale(player.missleLancherAim.body.Scale) * Matrix.CreateTranslation(player.missleLancherAim.body.Position); ;
            player.missleLancherAim.inverseWorld = true;
            LoadEffect(player.missleLancherAim.body.Model, ref player.missleLancherAim.World, ref player.missleLancherAim.sceneObject);
            player.missleLancherAim.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
            // gunsAim is a second marker with the same model, start point and 8× scale as the
            // launcher aim; the two are separate objects, each with its own World and sceneObject.
            player.gunsAim = new SunburnObject();
            player.gunsAim.body = new GameObject(ref playerModel, player.missileLauncher.body.Position, BoundingBoxTypes.Custom);
            player.gunsAim.body.SetBoundaryPoints(minPos, maxPos);
            player.gunsAim.body.IsDisposable = false;
            player.gunsAim.body.Scale = new Vector3(8.0f, 8.0f, 8.0f);
            player.gunsAim.World = Matrix.CreateRotationY(player.gunsAim.body.EulerRotation.Y) * Matrix.CreateRotationX(player.gunsAim.body.EulerRotation.X) * Matrix.CreateRotationZ(player.gunsAim.body.EulerRotation.Z) * Matrix.CreateScale(player.gunsAim.body.Scale) * Matrix.CreateTranslation(player.gunsAim.body.Position); ;
            player.gunsAim.inverseWorld = true;
            LoadEffect(player.gunsAim.body.Model, ref player.gunsAim.World, ref player.gunsAim.sceneObject);
            player.gunsAim.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
            #endregion           
         
            #region MachineItem



            // Battery and grenade are new Gun instances used only as shop entries: they get
            // textures, prices and layout here but no body, World or sceneObject.
            Gun battery = new Gun();
            battery.texture = Engine.Content.Load<Texture2D>("Content/NewSScreens/battery_640");
            // Battery is the only item that starts with isSelected true; battery and pistol are
            // the two that start bought.
            battery.IsBought = true;
            battery.isSelected = true;
            battery.armTexture = Engine.Content.Load<Texture2D>("Content/NewSScreens/battery_640");
            battery.GunPrice = 200;
            battery.AmmunoPrice = 200;
            battery.WeaponName = "Torch Batteries";
            battery.Name = "Battery";
            // Layout anchor for the row: each later item's pos is the previous one plus 160 on X,
            // giving X positions 222, 382, 542, 702 and 862, all at Y 182.
            battery.pos = new Vector2(222, 182);
            battery.Info = "Max : 10";
            battery.GunIndex = 1;
            battery.tabTexture = Engine.Content.Load<Texture2D>("Content/NewSScreens/tab1");
            battery.armtab = Engine.Content.Load<Texture2D>("Content/NewSScreens/battery");
            battery.currentGunTex = Engine.Content.Load<Texture2D>("Content/NewSScreens/battery");
            battery.ammunoTex = Engine.Content.Load<Texture2D>("Content/newSScreens/battery");

            Gun grenade = new Gun();
            grenade.texture = Engine.Content.Load<Texture2D>("Content/NewSScreens/fireball_640");
            grenade.IsBought = false;
            grenade.isSelected = false;
            grenade.armTexture = Engine.Content.Load<Texture2D>("Content/NewSScreens/fireball_640");
            grenade.GunPrice = 200;
            grenade.AmmunoPrice = 200;
            grenade.WeaponName = "Fire Bomb";
            grenade.Name = "FireBomb";
            // Derived from battery.pos, so moving the battery shifts every later item by the same
            // amount.
            grenade.pos = battery.pos + new Vector2(160, 0); ;
            grenade.Info = "Range: 30";
            grenade.GunIndex = 2;
            grenade.tabTexture = Engine.Content.Load<Texture2D>("Content/NewSScreens/tab2");
            grenade.armtab = Engine.Content.Load<Texture2D>("Content/NewSScreens/fireball");
            grenade.currentGunTex = Engine.Content.Load<Texture2D>("Content/NewSScreens/fireball");
            grenade.ammunoTex = Engine.Content.Load<Texture2D>("Content/NewSScreens/fireball");

            // This variable points to player.pistol. Every shop field set below goes onto the
            // player's own pistol, not a separate copy.
            Gun pistol = player.pistol;
            // Only shop fields change here; the pistol's body, bullet pool and fire settings from
            // the weapon section keep their values.
            pistol.texture = Engine.Content.Load<Texture2D>("Content/Models/WeaponShop/pistol_640");
            pistol.IsBought = true;
            pistol.isSelected = false;
            pistol.armTexture = Engine.Content.Load<Texture2D>("Content/Models/WeaponShop/pistol_640");
            pistol.GunPrice = 100;
            pistol.AmmunoPrice = 50;
            pistol.WeaponName = "Pistol";
            pistol.Name = "Pistol";
            pistol.pos = grenade.pos + new Vector2(160, 0);
            pistol.Info = "Range: 100";
            // GunIndex values come out as 1, 2, 1, 3 and 5 for battery, grenade, pistol, machine
            // gun and launcher, so battery and pistol share 1 and no entry uses 4.
            pistol.GunIndex = 1;
            pistol.tabTexture = Engine.Content.Load<Texture2D>("Content/NewSScreens/tab3");
            pistol.armtab = Engine.Content.Load<Texture2D>("Content/Models/WeaponShop/pistol");
            pistol.currentGunTex = Engine.Content.Load<Texture2D>("Content/Models/WeaponShop/pistol");
            pistol.ammunoTex = Engine.Content.Load<Texture2D>("Content/shoping screen/pistol_magazine");

            // Like the pistol, this entry is the object read from player.machineGun, so the price
            // and textures written here are set on the gun built in the weapon section.
            Gun machineGun = player.machineGun;
            machineGun.texture = Engine.Content.Load<Texture2D>("Content/Models/WeaponShop/machine_gun_640");
            machineGun.IsBought = false;
            machineGun.isSelected = false;
            machineGun.armTexture = Engine.Content.Load<Texture2D>("Content/Models/WeaponShop/machine_gun_640");
            // At 5000 the machine gun is the most expensive item, against 100 for the pistol and
            // 2000 for the launcher.
            machineGun.GunPrice = 5000;
            machineGun.AmmunoPrice = 100;
            machineGun.WeaponName = "MachineGun";
            machineGun.Name = "MachineGun";
            machineGun.pos = pistol.pos + new Vector2(160, 0);
            machineGun.Info = "Range: 180";
            machineGun.GunIndex = 3;
            machineGun.tabTexture = Engine.Content.Load<Texture2D>("Content/NewSScreens/tab4");
            machineGun.armtab = Engine.Content.Load<Texture2D>("Content/Models/WeaponShop/machine_gun");
            machineGun.currentGunTex = Engine.Content.Load<Texture2D>("Content/Models/WeaponShop/machine_gun");
            machineGun.ammunoTex =  Engine.Content.Load<Texture2D>("Content/shoping screen/machine_gun_magazine");

            // The rocket launcher Gun from the weapon section is listed under the StreetLight name
            // and textures; its body, five missiles and bulletSpeed 6.0 are left as they were.
            Gun rocketLancher = player.missileLauncher;
            rocketLancher.texture = Engine.Content.Load<Texture2D>("Content/NewSScreens/street_light_640");
            rocketLancher.IsBought  = false;
            rocketLancher.isSelected  = false;
            rocketLancher.armTexture = Engine.Content.Load<Texture2D>("Content/NewSScreens/street_light_640");
            rocketLancher.GunPrice = 2000;
            rocketLancher.AmmunoPrice = 2000;
            rocketLancher.WeaponName = "StreetLight";
            rocketLancher.Name = "StreetLight";
            rocketLancher.pos = machineGun.pos + new Vector2(160, 0);
            rocketLancher.Info = "Brightness";
            rocketLancher.GunIndex = 5;
            rocketLancher.tabTexture = Engine.Content.Load<Texture2D>("Content/NewSScreens/tab5");
            rocketLancher.armtab = Engine.Content.Load<Texture2D>("Content/NewSScreens/street_light");
            rocketLancher.currentGunTex = Engine.Content.Load<Texture2D>("Content/NewSScreens/street_light");
            rocketLancher.ammunoTex = Engine.Content.Load<Texture2D>("Content/NewSScreens/street_light");

            // Shop order follows these Add calls (battery, grenade, pistol, machine gun,
            // launcher), which matches the left-to-right pos values set above.
            Player.lstMachineItem.Add(battery);
            Player.lstMachineItem.Add(grenade);
            Player.lstMachineItem.Add(pistol);
            Player.lstMachineItem.Add(machineGun);
            Player.lstMachineItem.Add(rocketLancher);


            // lstWeapon gets two guns in this order, so index 0 is the pistol and index 1 the
            // machine gun; the totalbullets lines below depend on that order.
            Player.lstWeapon.Add(pistol);
            Player.lstWeapon.Add(machineGun);

            // Only the pistol is added to lstAvailableWeapons; the machine gun is in lstWeapon but
            // not here.
            Player.lstAvailableWeapons.Add(pistol);

            // The pistol starts with 500 rounds and the machine gun with none.
            Player.lstWeapon[0].totalbullets = 500;
            Player.lstWeapon[1].totalbullets = 0;



            #endregion
           
            #region arrow

            Model arrowModel = Engine.Content.Load<Model>("Content/Models/Arrow/arrow");
            // The loop runs with index 0 through 11 inclusive, so 12 arrows are created.
            for (int index = 0; index <= 11; index++)
            {
                Arrow arrow = new Arrow();
                // Every arrow starts at (0, 5, 0) at 1.5 scale; PositionArrows, called at the end
                // of this method, runs after lstarrow is full.
                arrow.body = new GameObject(ref arrowModel, new Vector3(0.0f, 5f, 0.0f), BoundingBoxTypes.Custom);
                arrow.body.SetBoundaryPoints(minPos, maxPos);
                arrow.body.Scale = new Vector3(1.5f, 1.5f, 1.5f);
                arrow.World = Matrix.CreateRotationY(arrow.body.EulerRotation.Y) * Matrix.CreateRotationX(arrow.body.EulerRotation.X) * Matrix.CreateRotationZ(arrow.body.EulerRotation.Z) * Matrix.CreateScale(arrow.body.Scale) * Matrix.CreateTranslation(arrow.body.Position);
                LoadEffect(arrow.body.Model, ref arrow.World, ref arrow.sceneObject);
                arrow.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
                lstarrow.Add(arrow);

            }

            #endregion

            #region laser


            Model lasermodel = Engine.Content.Load<Model>("Content/aa_weapons/laser_bullet_100x");
            // A single laser bullet model held on the player; no Scale is set, so its body keeps
            // the GameObject default.
            player.lasermodel = new LaserBulletmodel();
            player.lasermodel.body = new GameObject(ref lasermodel, Vector3.Zero, BoundingBoxTypes.Custom);
            player.lasermodel.body.SetBoundaryPoints(minPos, maxPos);
            player.lasermodel.body.IsDisposable = false;
            player.lasermodel.inverseWorld = true;
            player.lasermodel.World = Matrix.CreateRotationY(player.lasermodel.body.EulerRotation.Y) * Matrix.CreateRotationX(player.lasermodel.body.EulerRotation.X) * Matrix.CreateRotationZ(player.lasermodel.body.EulerRotation.Z) * Matrix.CreateScale(player.lasermodel.body.Scale) * Matrix.CreateTranslation(player.lasermodel.body.Position);
            LoadEffect(player.lasermodel.body.Model, ref player.lasermodel.World, ref player.lasermodel.sceneObject);
            #endregion
            
            #region grenades

            Model grenadeModel = Engine.Content.Load<Model>("Content/Models/Granades/aa_hand_granade");
            // Ten grenades for Player.lstgrenade, all sharing one model and starting at (1, 1, 1)
            // at 2× scale.
            for (int index = 0; index < 10; index++)
            {
                Grenade objGrenade = new Grenade();
                objGrenade.body = new GameObject(ref grenadeModel, new Vector3(1, 1, 1), BoundingBoxTypes.Custom);
                objGrenade.body.SetBoundaryPoints(minPos, maxPos);
                objGrenade.body.Scale = new Vector3(2f, 2f, 2f);
                objGrenade.World = Matrix.CreateRotationX(objGrenade.body.EulerRotation.X) * Matrix.CreateRotationY(objGrenade.body.EulerRotation.Y) * Matrix.CreateRotationZ(objGrenade.body.EulerRotation.Z) * Matrix.CreateScale(objGrenade.body.Scale) * Matrix.CreateTranslation(objGrenade.body.Position);
                LoadEffect(objGrenade.body.Model, ref objGrenade.World, ref objGrenade.sceneObject);
                objGrenade.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
                // Each grenade starts in BulletModelState.None and gets its own CheckTime rather
                // than a shared one.
                objGrenade.state = BulletModelState.None;
                objGrenade.ChkGrenadeTimeUp = new CheckTime();
                Player.lstgrenade.Add(objGrenade);
            }

            #endregion

            #region SnowBlasts

            // One globe model feeds two separate pools of ten blast objects.
            Model snowBlass1 = Engine.Content.Load<Model>("Content/Models/SnowBlastModel/globe_model");
            for (int index = 0; index < 10; index++)
            {
                SnowBlastModel blastmodel = new SnowBlastModel();
                blastmodel.body = new GameObject(ref snowBlass1, new Vector3(1, 1, 1), BoundingBoxTypes.Custom);
                blastmodel.body.SetBoundaryPoints(minPos, maxPos);
                // Blast globes are scaled by worldScale on every axis, so their size follows that
                // shared value rather than a fixed number.
                blastmodel.body.Scale = new Vector3(worldScale, worldScale, worldScale);
                blastmodel.World = Matrix.CreateRotationX(blastmodel.body.EulerRotation.X) * Matrix.CreateRotationY(blastmodel.body.EulerRotation.Y) * Matrix.CreateRotationZ(blastmodel.body.EulerRotation.Z) * Matrix.CreateScale(blastmodel.body.Scale) * Matrix.CreateTranslation(blastmodel.body.Position);
                LoadEffect(blastmodel.body.Model, ref blastmodel.World, ref blastmodel.sceneObject);
                blastmodel.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
                SceneEnv.lstSnowBlastModels.Add(blastmodel);
            }

            // The second pool of ten goes to lstGrenadeBlastModels; the two lists never share an
            // object.
            for (int index = 0; index < 10; index++)
            {
                SnowBlastModel blastmodel = new SnowBlastModel();
                blastmodel.body = new GameObject(ref snowBlass1, new Vector3(1, 1, 1), BoundingBoxTypes.Custom);
                blastmodel.body.SetBoundaryPoints(minPos, maxPos);
                blastmodel.body.Scale = new Vector3(worldScale, worldScale, worldScale);
                blastmodel.World = Matrix.CreateRotationX(blastmodel.body.EulerRotation.X) * Matrix.CreateRotationY(blastmodel.body.EulerRotation.Y) * Matrix.CreateRotationZ(blastmodel.body.EulerRotation.Z) * Matrix.CreateScale(blastmodel.body.Scale) * Matrix.CreateTranslation(blastmodel.body.Position);
                LoadEffect(blastmodel.body.Model, ref blastmodel.World, ref blastmodel.sceneObject);
                blastmodel.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
                SceneEnv.lstGrenadeBlastModels.Add(blastmodel);

            }

            #endregion

            #region grenadeBox

            // The grenade box is a single SceneEnv object built like the health box, at (1, 1, 1)
            // with 2× scale.
            Model grenadeBoxModel = Engine.Content.Load<Model>("Content/Models/FireBombBox/firbomb_model");
            SceneEnv.FirstGrenadeBox = new GrenadeBox();
            SceneEnv.FirstGrenadeBox.body = new GameObject(ref grenadeBoxModel, new Vector3(1, 1, 1), BoundingBoxTypes.Custom);
            SceneEnv.FirstGrenadeBox.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.FirstGrenadeBox.body.Scale = new Vector3(2f, 2f, 2f);
            SceneEnv.FirstGrenadeBox.World = Matrix.CreateRotationX(SceneEnv.FirstGrenadeBox.body.EulerRotation.X) * Matrix.CreateRotationY(SceneEnv.FirstGrenadeBox.body.EulerRotation.Y) * Matrix.CreateRotationZ(SceneEnv.FirstGrenadeBox.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.FirstGrenadeBox.body.Scale) * Matrix.CreateTranslation(SceneEnv.FirstGrenadeBox.body.Position);
            LoadEffect(SceneEnv.FirstGrenadeBox.body.Model, ref SceneEnv.FirstGrenadeBox.World, ref SceneEnv.FirstGrenadeBox.sceneObject);
            SceneEnv.FirstGrenadeBox.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
            // Loads the same grenade_box asset name that the health box first received near the
            // top of this method.
            SceneEnv.FirstGrenadeBox.grenadeBoxTexture = Engine.Content.Load<Texture2D>("Content/Textures/grenade_box");
            // Starts not alive and not picked up, with SceneEnv.GrenadeOffOn false, and gets two
            // fresh CheckTime objects below.
            SceneEnv.FirstGrenadeBox.IsAlive = false;
            SceneEnv.GrenadeOffOn = false;
            SceneEnv.FirstGrenadeBox.IsPickedUp = false;
            SceneEnv.FirstGrenadeBox.ChkGrenadeBoxShowTime = new CheckTime();
            SceneEnv.FirstGrenadeBox.ChkGBtimeIsUp = new CheckTime();

            #endregion

            #region blood Boxes

            Model bloodBoxModel = Engine.Content.Load<Model>("Content/Models/Barrel/barrel_model_v001");
            Model bloodPaneModel = Engine.Content.Load<Model>("Content/Models/BloodCirclePane/acid_plane");

            // Ten barrels, each paired with its own acid-plane object; all barrels share one model
            // and all planes share another.
            for (int index = 0; index < 10; index++)
            {
                BloodBox bloodBox = new BloodBox();
                bloodBox.body = new GameObject(ref bloodBoxModel, new Vector3(1, 1, 1), BoundingBoxTypes.Custom);
                bloodBox.body.SetBoundaryPoints(minPos, maxPos);
                bloodBox.body.Scale = new Vector3(1.0f, 1.0f, 1.0f);
                // 3 × 6 × 3 bounds, the same size given to snowmen, chimneys and name boards
                // below.
                bloodBox.body.BoundingBoxSize = new Vector3(3.0f, 6.0f, 3.0f);
                bloodBox.World = Matrix.CreateRotationX(bloodBox.body.EulerRotation.X) * Matrix.CreateRotationY(bloodBox.body.EulerRotation.Y) * Matrix.CreateRotationZ(bloodBox.body.EulerRotation.Z) * Matrix.CreateScale(bloodBox.body.Scale) * Matrix.CreateTranslation(bloodBox.body.Position);
                LoadEffect(bloodBox.body.Model, ref bloodBox.World, ref bloodBox.sceneObject);

                bloodBox.bloodCircle = new SunburnObject();
                // Every plane starts at (-350, 0, -290), the same point used for the zombie heaps
                // and their flame rings, so all ten planes overlap until something moves them.
                bloodBox.bloodCircle.body = new GameObject(ref bloodPaneModel, new Vector3(-350, 0, -290), BoundingBoxTypes.Custom);
                bloodBox.bloodCircle.body.SetBoundaryPoints(minPos, maxPos);
                bloodBox.bloodCircle.body.IsDisposable = false;
                bloodBox.bloodCircle.body.Scale = new Vector3(1, 1, 1);
                bloodBox.bloodCircle.World = Matrix.CreateRotationY(bloodBox.bloodCircle.body.EulerRotation.Y) * Matrix.CreateRotationX(bloodBox.bloodCircle.body.EulerRotation.X) * Matrix.CreateRotationZ(bloodBox.bloodCircle.body.EulerRotation.Z) * Matrix.CreateScale(bloodBox.bloodCircle.body.Scale) * Matrix.CreateTranslation(bloodBox.bloodCircle.body.Position);
                LoadEffect(bloodBox.bloodCircle.body.Model, ref bloodBox.bloodCircle.World, ref bloodBox.bloodCircle.sceneObject);
                bloodBox.bloodCircle.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;

                // The barrel's own Visibility is set only after its plane is built; the barrel's
                // LoadEffect call ran earlier in the pass, so its sceneObject has already been
                // through LoadEffect.
                bloodBox.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
                SceneEnv.lstBloodBoxes.Add(bloodBox);
            }

            #endregion

            #region particle systems
            // The snowman-blast and grenade-blast textures load the same asset name;
            // ContentManager caches by name, so both fields normally receive the same texture
            // instance.
            SceneEnv.alienBloddPSTex = Engine.Content.Load<Texture2D>("Content/TexturesNew/blood_2");
            SceneEnv.snowmanBlastPSTex = Engine.Content.Load<Texture2D>("Content/TexturesNew/blood_drop32");
            SceneEnv.grenadeBlastPSTex = Engine.Content.Load<Texture2D>("Content/TexturesNew/blood_drop32");

            // Each particle system is built with this Game and then AutoInitialize'd with the
            // graphics device, a content manager and the engine's SpriteBatch; these calls pass
            // the Game's Content property, while every other load in this method goes through
            // Engine.Content.
            SceneEnv.FlashParticleSystem = new ExplosionFlashParticleSystem(this);
            SceneEnv.FlashParticleSystem.AutoInitialize(Engine.GraphicsDevice, Content, Engine.SpriteBatch);

            SceneEnv.DebrisParticleSystem = new ExplosionDebrisParticleSystem(this);
            SceneEnv.DebrisParticleSystem.AutoInitialize(Engine.GraphicsDevice, Content, Engine.SpriteBatch);

            SceneEnv.SnowParticleSystem = new SnowParticleSystem(this);
            SceneEnv.SnowParticleSystem.AutoInitialize(Engine.GraphicsDevice, Content, Engine.SpriteBatch);

            SceneEnv.SmokeParticleSystem = new SmokeParticleSystem(this);
            SceneEnv.SmokeParticleSystem.AutoInitialize(Engine.GraphicsDevice, Content, Engine.SpriteBatch);
            #endregion

            #region Weapon models 2


            // Five display copies of the weapons built from separate zoom-in models, stored on
            // SceneEnv rather than on the player and given no bullet pools.
            SceneEnv.propPistol = new Gun();
            Model propPistolModel = Engine.Content.Load<Model>("Content/Models/GunModels/pistol_zoom1");
            SceneEnv.propPistol.body = new GameObject(ref propPistolModel, Vector3.Zero, BoundingBoxTypes.Custom);
            SceneEnv.propPistol.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.propPistol.body.IsDisposable = false;
            // All five props use 1.4 scale and, with no EulerRotation set, no turn about Y.
            SceneEnv.propPistol.body.Scale = new Vector3(1.4f, 1.4f, 1.4f);
            SceneEnv.propPistol.inverseWorld = true;
            SceneEnv.propPistol.soundName = "pistol";
            SceneEnv.propPistol.World = Matrix.CreateRotationY(SceneEnv.propPistol.body.EulerRotation.Y) * Matrix.CreateRotationX(SceneEnv.propPistol.body.EulerRotation.X) * Matrix.CreateRotationZ(SceneEnv.propPistol.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.propPistol.body.Scale) * Matrix.CreateTranslation(SceneEnv.propPistol.body.Position);
            LoadEffect(SceneEnv.propPistol.body.Model, ref SceneEnv.propPistol.World, ref SceneEnv.propPistol.sceneObject);
            // Visibility Everything is used for the props, unlike the CameraAndLightingAndShadow
            // setting on most other objects in this method.
            SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.Everything;

            SceneEnv.propUGI = new Gun();
            Model propUGIModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_ugigun_zoomin");
            SceneEnv.propUGI.body = new GameObject(ref propUGIModel, Vector3.Zero, BoundingBoxTypes.Custom);
            SceneEnv.propUGI.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.propUGI.body.IsDisposable = false;
            SceneEnv.propUGI.body.Scale = new Vector3(1.4f, 1.4f, 1.4f);
            SceneEnv.propUGI.inverseWorld = true;
            SceneEnv.propUGI.soundName = "pistol"; 
            SceneEnv.propUGI.World = Matrix.CreateRotationY(SceneEnv.propUGI.body.EulerRotation.Y) * Matrix.CreateRotationX(SceneEnv.propUGI.body.EulerRotation.X) * Matrix.CreateRotationZ(SceneEnv.propUGI.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.propUGI.body.Scale) * Matrix.CreateTranslation(SceneEnv.propUGI.body.Position);
            LoadEffect(SceneEnv.propUGI.body.Model, ref SceneEnv.propUGI.World, ref SceneEnv.propUGI.sceneObject);
            SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.Everything;


            SceneEnv.propMachineGun = new Gun();
            Model machineGunModel = Engine.Content.Load<Model>("Content/Models/GunModels/machinegun_zoom1");
            SceneEnv.propMachineGun.body = new GameObject(ref machineGunModel, Vector3.Zero, BoundingBoxTypes.Custom);
            SceneEnv.propMachineGun.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.propMachineGun.body.IsDisposable = false;
            SceneEnv.propMachineGun.body.Scale = new Vector3(1.4f, 1.4f, 1.4f);
            SceneEnv.propMachineGun.inverseWorld = true;
            SceneEnv.propMachineGun.soundName = "pistol";
            SceneEnv.propMachineGun.World = Matrix.CreateRotationY(SceneEnv.propMachineGun.body.EulerRotation.Y) * Matrix.CreateRotationX(SceneEnv.propMachineGun.body.EulerRotation.X) * Matrix.CreateRotationZ(SceneEnv.propMachineGun.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.propMachineGun.body.Scale) * Matrix.CreateTranslation(SceneEnv.propMachineGun.body.Position);
            LoadEffect(SceneEnv.propMachineGun.body.Model, ref SceneEnv.propMachineGun.World, ref SceneEnv.propMachineGun.sceneObject);
            SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.Everything;

            SceneEnv.propLaserGun = new Gun();
            Model propLaserGunModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_lasergun_zoomin");
            SceneEnv.propLaserGun.body = new GameObject(ref propLaserGunModel, Vector3.Zero, BoundingBoxTypes.Custom);
            SceneEnv.propLaserGun.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.propLaserGun.body.IsDisposable = false;
            SceneEnv.propLaserGun.body.Scale = new Vector3(1.4f, 1.4f, 1.4f);
            SceneEnv.propLaserGun.inverseWorld = true;
            SceneEnv.propLaserGun.soundName = "pistol";
            SceneEnv.propLaserGun.World = Matrix.CreateRotationY(SceneEnv.propLaserGun.body.EulerRotation.Y) * Matrix.CreateRotationX(SceneEnv.propLaserGun.body.EulerRotation.X) * Matrix.CreateRotationZ(SceneEnv.propLaserGun.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.propLaserGun.body.Scale) * Matrix.CreateTranslation(SceneEnv.propLaserGun.body.Position);
            LoadEffect(SceneEnv.propLaserGun.body.Model, ref SceneEnv.propLaserGun.World, ref SceneEnv.propLaserGun.sceneObject);
            SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.Everything;

            SceneEnv.propMissileLancher = new Gun();
            Model propMissileLancherModel = Engine.Content.Load<Model>("Content/aa_weapons/aa_rocket_lancher_zoomin");
            SceneEnv.propMissileLancher.body = new GameObject(ref propMissileLancherModel, Vector3.Zero, BoundingBoxTypes.Custom);
            SceneEnv.propMissileLancher.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.propMissileLancher.body.IsDisposable = false;
            SceneEnv.propMissileLancher.body.Scale = new Vector3(1.4f, 1.4f, 1.4f);
            SceneEnv.propMissileLancher.inverseWorld = true;
            SceneEnv.propMissileLancher.soundName = "pistol";
            SceneEnv.propMissileLancher.World = Matrix.CreateRotationY(SceneEnv.propMissileLancher.body.EulerRotation.Y) * Matrix.CreateRotationX(SceneEnv.propMissileLancher.body.EulerRotation.X) * Matrix.CreateRotationZ(SceneEnv.propMissileLancher.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.propMissileLancher.body.Scale) * Matrix.CreateTranslation(SceneEnv.propMissileLancher.body.Position);
            LoadEffect(SceneEnv.propMissileLancher.body.Model, ref SceneEnv.propMissileLancher.World, ref SceneEnv.propMissileLancher.sceneObject);
            SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.Everything;



            #endregion

            #region 4 side building

            // Building setup is delegated; it runs after the weapon props and before the snowmen
            // are created.
            Load4WindowBuildings();

            #endregion

            #region snowMan

            Model SnowManModel = Engine.Content.Load<Model>("Content/Models/SnowMan/snowman_model");
            // 24 snowmen, all starting at (1, 4, 1) at 1.5 scale; none are spread out in this
            // method.
            for (int index = 0; index < 24; index++)
            {
                SnowManSample snowman = new SnowManSample();
                snowman.body = new GameObject(ref SnowManModel, new Vector3(1, 4, 1), BoundingBoxTypes.Custom);
                snowman.body.SetBoundaryPoints(minPos, maxPos);
                snowman.body.Scale = new Vector3(1.5f);
                snowman.body.BoundingBoxSize = new Vector3(3, 6, 3);
                snowman.World = Matrix.CreateRotationX(snowman.body.EulerRotation.X) * Matrix.CreateRotationY(snowman.body.EulerRotation.Y) * Matrix.CreateRotationZ(snowman.body.EulerRotation.Z) * Matrix.CreateScale(snowman.body.Scale) * Matrix.CreateTranslation(snowman.body.Position);
                LoadEffect(snowman.body.Model, ref snowman.World, ref snowman.sceneObject);
                snowman.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
                SceneEnv.lstSnowMans.Add(snowman);
            }

            #endregion
            #region chimney

            Model piller1 = Engine.Content.Load<Model>("Content/Models/Chimneys/piller_model1");
            // Nine chimneys built from one pillar model, with the same start point, 1.5 scale and
            // 3 × 6 × 3 bounds as the snowmen.
            for (int index = 0; index < 9; index++)
            {
                Chimney pillar = new Chimney();
                pillar.body = new GameObject(ref piller1, new Vector3(1, 4, 1), BoundingBoxTypes.Custom);
                pillar.body.SetBoundaryPoints(minPos, maxPos);
                pillar.body.Scale = new Vector3(1.5f);
                pillar.body.BoundingBoxSize = new Vector3(3, 6, 3);
                pillar.World = Matrix.CreateRotationX(pillar.body.EulerRotation.X) * Matrix.CreateRotationY(pillar.body.EulerRotation.Y) * Matrix.CreateRotationZ(pillar.body.EulerRotation.Z) * Matrix.CreateScale(pillar.body.Scale) * Matrix.CreateTranslation(pillar.body.Position);
                LoadEffect(pillar.body.Model, ref pillar.World, ref pillar.sceneObject);
                pillar.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
                SceneEnv.lstChimneys.Add(pillar);

            }

            #endregion

            #region ZombieHead

            Model ZombieModel = Engine.Content.Load<Model>("Content/Models/ZombieHead/zombie_head_part");
            // bloodBall is one object built from the zombie-head model at 1.2 scale.
            SceneEnv.bloodBall = new SunburnObject();
            SceneEnv.bloodBall.body = new GameObject(ref ZombieModel, new Vector3(1, 4, 1), BoundingBoxTypes.Custom);
            SceneEnv.bloodBall.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.bloodBall.body.Scale = new Vector3(1.2f);
            SceneEnv.bloodBall.World = Matrix.CreateRotationX(SceneEnv.bloodBall.body.EulerRotation.X) * Matrix.CreateRotationY(SceneEnv.bloodBall.body.EulerRotation.Y) * Matrix.CreateRotationZ(SceneEnv.bloodBall.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.bloodBall.body.Scale) * Matrix.CreateTranslation(SceneEnv.bloodBall.body.Position);
            LoadEffect(SceneEnv.bloodBall.body.Model, ref SceneEnv.bloodBall.World, ref SceneEnv.bloodBall.sceneObject);
            SceneEnv.bloodBall.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;


            #endregion

            #region Men and Women

            // Man1 and Woman1 are single objects from the two models loaded at the top, at 1.2 and
            // 1.0 scale.
            SceneEnv.Man1 = new ManWoman();
            SceneEnv.Man1.body = new GameObject(ref manModel, new Vector3(1, 4, 1), BoundingBoxTypes.Custom);
            SceneEnv.Man1.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.Man1.body.Scale = new Vector3(1.2f);
            SceneEnv.Man1.World = Matrix.CreateRotationX(SceneEnv.Man1.body.EulerRotation.X) * Matrix.CreateRotationY(SceneEnv.Man1.body.EulerRotation.Y) * Matrix.CreateRotationZ(SceneEnv.Man1.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.Man1.body.Scale) * Matrix.CreateTranslation(SceneEnv.Man1.body.Position);
            LoadEffect(SceneEnv.Man1.body.Model, ref SceneEnv.Man1.World, ref SceneEnv.Man1.sceneObject);
            SceneEnv.Man1.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
            // Man1 gets man_help as texture and man_icon as attackTexture; Woman1 below has the
            // same two textures the other way round.
            SceneEnv.Man1.texture = Engine.Content.Load<Texture2D>("Content/TexturesNew/man_help");
            SceneEnv.Man1.attackTexture = Engine.Content.Load<Texture2D>("Content/TexturesNew/man_icon");
            // The icon rect spans X 980 to 1030, exactly where the 20-wide health bar at (1030,
            // 90) begins, and both are 80 tall.
            SceneEnv.Man1.texRect = new Rectangle(980, 90, 50, 80);



            SceneEnv.Woman1 = new ManWoman();
            SceneEnv.Woman1.body = new GameObject(ref womanModel, new Vector3(1, 4, 1), BoundingBoxTypes.Custom);
            SceneEnv.Woman1.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.Woman1.body.Scale = new Vector3(1.0f);
            SceneEnv.Woman1.World = Matrix.CreateRotationX(SceneEnv.Woman1.body.EulerRotation.X) * Matrix.CreateRotationY(SceneEnv.Woman1.body.EulerRotation.Y) * Matrix.CreateRotationZ(SceneEnv.Woman1.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.Woman1.body.Scale) * Matrix.CreateTranslation(SceneEnv.Woman1.body.Position);
            LoadEffect(SceneEnv.Woman1.body.Model, ref SceneEnv.Woman1.World, ref SceneEnv.Woman1.sceneObject);
            SceneEnv.Woman1.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
            SceneEnv.Woman1.texture = Engine.Content.Load<Texture2D>("Content/TexturesNew/man_icon");
            SceneEnv.Woman1.attackTexture = Engine.Content.Load<Texture2D>("Content/TexturesNew/man_help");
            // Same rect as Man1, so both characters' icons occupy identical screen space.
            SceneEnv.Woman1.texRect = new Rectangle(980, 90, 50, 80);


            #endregion

            #region blood planes

            Model bloodPlaneModel = Engine.Content.Load<Model>("Content/Models/BloodPlane/blood_plane");
            for (int index = 0; index < 20; index++)
            {
                // bloodP is not declared in this method, so each pass overwrites the same member;
                // after the loop it refers to the 20th plane, while SceneEnv.bloodPlanes holds all
                // 20.
                bloodP = new BloodPlane();
                bloodP.body = new GameObject(ref bloodPlaneModel, new Vector3(1, 4, 1), BoundingBoxTypes.Custom);
                bloodP.body.SetBoundaryPoints(minPos, maxPos);
                bloodP.body.Scale = new Vector3(1f);
                bloodP.World = Matrix.CreateRotationX(bloodP.body.EulerRotation.X) * Matrix.CreateRotationY(bloodP.body.EulerRotation.Y) * Matrix.CreateRotationZ(bloodP.body.EulerRotation.Z) * Matrix.CreateScale(bloodP.body.Scale) * Matrix.CreateTranslation(bloodP.body.Position);
                LoadEffect(bloodP.body.Model, ref bloodP.World, ref bloodP.sceneObject);
                bloodP.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
                SceneEnv.bloodPlanes.Add(bloodP);
            }

            #endregion

            #region torch light

            Model torchLightModel = Engine.Content.Load<Model>("Content/Models/TorchLight/tourch_light_model");
            SceneEnv.torchLight = new SunburnObject();
            // The torch light starts at (-390, 2, -330), two units above the ground level used by
            // the nearby barrel planes and heaps.
            SceneEnv.torchLight.body = new GameObject(ref torchLightModel, new Vector3(-390f, 2, -330), BoundingBoxTypes.Custom);
            SceneEnv.torchLight.body.SetBoundaryPoints(minPos, maxPos);
            // A non-uniform 0.75 × 0.5 × 1.0 scale; because scale comes after rotation in the
            // World product, any rotation on the body would make this squash act along world axes
            // rather than the model's own.
            SceneEnv.torchLight.body.Scale = new Vector3(0.75f, 0.5f, 1.0f);
            SceneEnv.torchLight.body.BoundingBoxSize = new Vector3(1.5f, 3.0f, 1.5f);
            SceneEnv.torchLight.World = Matrix.CreateRotationX(SceneEnv.torchLight.body.EulerRotation.X) * Matrix.CreateRotationY(SceneEnv.torchLight.body.EulerRotation.Y) * Matrix.CreateRotationZ(SceneEnv.torchLight.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.torchLight.body.Scale) * Matrix.CreateTranslation(SceneEnv.torchLight.body.Position);
            LoadEffect(SceneEnv.torchLight.body.Model, ref SceneEnv.torchLight.World, ref SceneEnv.torchLight.sceneObject);
            SceneEnv.torchLight.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;

            #endregion

            #region water tank

            Model waterTankModel = Engine.Content.Load<Model>("Content/Models/WaterTank/watertank_model");
            SceneEnv.waterTank = new SunburnObject();
            // The tank starts at (-300, 0, 0) at unit scale and is one of the few objects here
            // with Everything visibility.
            SceneEnv.waterTank.body = new GameObject(ref waterTankModel, new Vector3(-300f, 0f, 0), BoundingBoxTypes.Custom);
            SceneEnv.waterTank.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.waterTank.body.Scale = new Vector3(1f, 1f, 1f);
            SceneEnv.waterTank.World = Matrix.CreateRotationX(SceneEnv.waterTank.body.EulerRotation.X) * Matrix.CreateRotationY(SceneEnv.waterTank.body.EulerRotation.Y) * Matrix.CreateRotationZ(SceneEnv.waterTank.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.waterTank.body.Scale) * Matrix.CreateTranslation(SceneEnv.waterTank.body.Position);
            LoadEffect(SceneEnv.waterTank.body.Model, ref SceneEnv.waterTank.World, ref SceneEnv.waterTank.sceneObject);
            SceneEnv.waterTank.sceneObject.Visibility = ObjectVisibility.Everything;
            // The sphere is built separately from the body: it copies the tank's start position by
            // value with radius 10, so moving the tank's body does not move the sphere.
            SceneEnv.waterTankBS = new BoundingSphere();
            SceneEnv.waterTankBS.Center = new Vector3(-300f, 0f, 0);
            SceneEnv.waterTankBS.Radius = 10;

            #endregion

            #region name board

            // Eleven board models, one per array slot; the loop below must run exactly to the
            // array length of 11.
            Model[] nameBoardModel = new Model[11];
            nameBoardModel[0] = Engine.Content.Load<Model>("Content/Models/NameBoards/mr.unrest");
            nameBoardModel[1] = Engine.Content.Load<Model>("Content/Models/NameBoards/ms.dong");
            nameBoardModel[2] = Engine.Content.Load<Model>("Content/Models/NameBoards/mr.rookie");
            nameBoardModel[3] = Engine.Content.Load<Model>("Content/Models/NameBoards/mr.biggun");
            nameBoardModel[4] = Engine.Content.Load<Model>("Content/Models/NameBoards/mr.goody");
            nameBoardModel[5] = Engine.Content.Load<Model>("Content/Models/NameBoards/mr.atlas");
            nameBoardModel[6] = Engine.Content.Load<Model>("Content/Models/NameBoards/ms.dotdot");
            nameBoardModel[7] = Engine.Content.Load<Model>("Content/Models/NameBoards/mr.lifeboat");
            nameBoardModel[8] = Engine.Content.Load<Model>("Content/Models/NameBoards/mr.lastman");
            nameBoardModel[9] = Engine.Content.Load<Model>("Content/Models/NameBoards/ms.nosy");
            nameBoardModel[10] = Engine.Content.Load<Model>("Content/Models/NameBoards/mr.lonely");
            for (int index = 0; index < 11; index++)
            {
                nameBoard = new SunburnObject();
                // The array element is passed by ref, which C# allows for array slots; nameBoard,
                // like bloodP, is a member overwritten on each pass, with all eleven kept in
                // SceneEnv.lstNameBoards.
                nameBoard.body = new GameObject(ref nameBoardModel[index], new Vector3(1, 4, 1), BoundingBoxTypes.Custom);
                nameBoard.body.SetBoundaryPoints(minPos, maxPos);
                nameBoard.body.Scale = new Vector3(1.5f);
                nameBoard.body.BoundingBoxSize = new Vector3(3, 6, 3);
                nameBoard.World = Matrix.CreateRotationX(nameBoard.body.EulerRotation.X) * Matrix.CreateRotationY(nameBoard.body.EulerRotation.Y) * Matrix.CreateRotationZ(nameBoard.body.EulerRotation.Z) * Matrix.CreateScale(nameBoard.body.Scale) * Matrix.CreateTranslation(nameBoard.body.Position);
                LoadEffect(nameBoard.body.Model, ref nameBoard.World, ref nameBoard.sceneObject);
                nameBoard.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
                SceneEnv.lstNameBoards.Add(nameBoard);
            }

            #endregion

            #region lamppost
            // Builds a chain of 20 posts: the first at (-350, 0, -350) and each later one at the
            // previous post's body.Position plus SceneEnv.LampPosOffset, so if CreateLampPost
            // keeps the position it is given, post n sits n offsets from the first; with an offset
            // of (0, 0, 20), post 3 would be at (-350, 0, -290).
            for (int index = 0; index < 20; index++)
            {
                if (SceneEnv.lstLampPosts.Count == 0)
                {
                    SceneEnv.lstLampPosts.Add(CreateLampPost(new Vector3(-350, 0, -350f)));
                }
                else if (SceneEnv.lstLampPosts.Count > 0)
                {
                    // When the list is empty on entry, only the first pass takes the branch above
                    // and every later pass takes this one; if it already holds posts, the chain
                    // continues from the last of them.
                    SceneEnv.lstLampPosts.Add(CreateLampPost(SceneEnv.lstLampPosts[SceneEnv.lstLampPosts.Count - 1].body.Position + SceneEnv.LampPosOffset));
                }
            }

            #endregion

            #region security Shelter

            Model secShelterModel = Engine.Content.Load<Model>("Content/Models/ZombieShelter/zombie_shelter_v001");
            // The shelter is built as a Building4Win and starts at (1, 4, 1) at unit scale.
            SceneEnv.zombieShelter = new Building4Win();
            SceneEnv.zombieShelter.body = new GameObject(ref secShelterModel, new Vector3(1, 4, 1), BoundingBoxTypes.Custom);
            SceneEnv.zombieShelter.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.zombieShelter.body.Scale = new Vector3(1.0f);
            SceneEnv.zombieShelter.World = Matrix.CreateRotationX(SceneEnv.zombieShelter.body.EulerRotation.X) * Matrix.CreateRotationY(SceneEnv.zombieShelter.body.EulerRotation.Y) * Matrix.CreateRotationZ(SceneEnv.zombieShelter.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.zombieShelter.body.Scale) * Matrix.CreateTranslation(SceneEnv.zombieShelter.body.Position);
            LoadEffect(SceneEnv.zombieShelter.body.Model, ref SceneEnv.zombieShelter.World, ref SceneEnv.zombieShelter.sceneObject);
            SceneEnv.zombieShelter.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;

            #endregion
            #region zombie heaps

            Model zombieHeapModel = Engine.Content.Load<Model>("Content/Models/ZombieBody/zombie_heap1");
            Model fireEffect = Engine.Content.Load<Model>(@"Content/Models/FireEffectModel/flame_model");
            // Four heaps, each with its own flame ring; heap and ring both start at (-350, 0,
            // -290) with 2-unit bounds.
            for (int index = 0; index < 4; index++)
            {
                // zombieB is a member rather than a local, overwritten on each pass;
                // SceneEnv.lstZombieBodies keeps all four heaps.
                zombieB = new ZombieHeap();
                zombieB.body = new GameObject(ref zombieHeapModel, new Vector3(-350, 0, -290), BoundingBoxTypes.Custom);
                zombieB.body.SetBoundaryPoints(minPos, maxPos);
                zombieB.body.IsDisposable = false;
                zombieB.body.Scale = new Vector3(1, 1, 1);
                zombieB.body.BoundingBoxSize = new Vector3(2);
                zombieB.World = Matrix.CreateRotationY(zombieB.body.EulerRotation.Y) * Matrix.CreateRotationX(zombieB.body.EulerRotation.X) * Matrix.CreateRotationZ(zombieB.body.EulerRotation.Z) * Matrix.CreateScale(zombieB.body.Scale) * Matrix.CreateTranslation(zombieB.body.Position);
                LoadEffect(zombieB.body.Model, ref zombieB.World, ref zombieB.sceneObject);

                zombieB.fireCircle = new SunburnObject();
                // The ring shares the heap's start point and bounds, and its Visibility is set
                // right after its own LoadEffect call, before the heap's.
                zombieB.fireCircle.body = new GameObject(ref fireEffect, new Vector3(-350, 0, -290), BoundingBoxTypes.Custom);
                zombieB.fireCircle.body.SetBoundaryPoints(minPos, maxPos);
                zombieB.fireCircle.body.IsDisposable = false;
                zombieB.fireCircle.body.Scale = new Vector3(1, 1, 1);
                zombieB.fireCircle.body.BoundingBoxSize = new Vector3(2);
                zombieB.fireCircle.World = Matrix.CreateRotationY(zombieB.fireCircle.body.EulerRotation.Y) * Matrix.CreateRotationX(zombieB.fireCircle.body.EulerRotation.X) * Matrix.CreateRotationZ(zombieB.fireCircle.body.EulerRotation.Z) * Matrix.CreateScale(zombieB.fireCircle.body.Scale) * Matrix.CreateTranslation(zombieB.fireCircle.body.Position);
                LoadEffect(zombieB.fireCircle.body.Model, ref zombieB.fireCircle.World, ref zombieB.fireCircle.sceneObject);
                zombieB.fireCircle.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;

                zombieB.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
                SceneEnv.lstZombieBodies.Add(zombieB);
            }

            #endregion

            #region BloodPatches

            // Blood patches are delegated and loaded after the zombie heaps.
            LoadBloodPatches();

            #endregion

            #region FireIcon

            SceneEnv.GrenadeTex = Engine.Content.Load<Texture2D>("Content/TexturesNew/fireball");
            SceneEnv.FirstHealthBox.healthboxTexture = Engine.Content.Load<Texture2D>("Content/Models/HealthBox/healthtexture1");

            #endregion
            #region lift

     
            SceneEnv.ZoomTex1 = Engine.Content.Load<Texture2D>("Content/TexturesNew/zoom_out_tex");
            SceneEnv.ZoomTex2 = Engine.Content.Load<Texture2D>("Content/TexturesNew/zoom_in_tex");

            #endregion

            #region controls, tab, city map textures

            SceneEnv.ControlsTex1 = Engine.Content.Load<Texture2D>("Content/Textures/RT_both");
            SceneEnv.ControlsTex2 = Engine.Content.Load<Texture2D>("Content/Textures/RT_side");           
            SceneEnv.TasksTex = Engine.Content.Load<Texture2D>("Content/TexturesNew/task_list");
            SceneEnv.cityMapTex = Engine.Content.Load<Texture2D>("Content/TexturesNew/map_150");

            #endregion

            SceneEnv.healthBorderTex = Engine.Content.Load<Texture2D>("Content/TexturesNew/healthtex_border");
            SceneEnv.LiftTexture = Engine.Content.Load<Texture2D>("Content/TexturesNew/LTS_1");
            SceneEnv.bloodBallTexture = Engine.Content.Load<Texture2D>("Content/TexturesNew/blood_splater");

            SceneEnv.breakingNewsTexture = Engine.Content.Load<Texture2D>("Content/TexturesNew/breaking_news");
            SceneEnv.cityMapScreen = Engine.Content.Load<Texture2D>("Content/TexturesNew/city_layout");
            SceneEnv.cityMapScreen2 = Engine.Content.Load<Texture2D>("Content/TexturesNew/city_layout2");

            Levelendscreen = Engine.Content.Load<Texture2D>("Content/MenuScreens/zc_bg_menu");
            introScreenTex = Engine.Content.Load<Texture2D>("Content/MenuScreens/zc_bg_menu");
            buttonTexture_X = Engine.Content.Load<Texture2D>("Content/Buttons/X");

            // Each bar is a pair of single-colour textures from DrawRectangle: a green one and a
            // white one, with two rects set alongside.
            SceneEnv.healthTex = YEngine.Util.DrawRectangle(Color.Green);
            SceneEnv.healthBak = YEngine.Util.DrawRectangle(Color.White);
            // Chained assignment of a Rectangle, which is a struct: both fields get their own copy
            // of (1030, 90, 20, 80), so shrinking healthRect later leaves healthBakRect at full
            // size.
            SceneEnv.healthRect = SceneEnv.healthBakRect = new Rectangle(1030, 90, 20, 80);

            SceneEnv.houseTex = Engine.Content.Load<Texture2D>("Content/TexturesNew/house_100");
            SceneEnv.houseAttackTex = Engine.Content.Load<Texture2D>("Content/TexturesNew/house_attacked100");
            // The house icon and bar repeat the health layout 100 pixels lower: icon at (980,
            // 190), bar at (1030, 190), again touching edge to edge.
            SceneEnv.houseRect = new Rectangle(980, 190, 50, 80);
            SceneEnv.houseHealthTex = YEngine.Util.DrawRectangle(Color.Green);
            SceneEnv.houseHealthBak = YEngine.Util.DrawRectangle(Color.White);
            SceneEnv.houseHealthRect = SceneEnv.houseHealthBakRect = new Rectangle(1030, 190, 20, 80);

            SceneEnv.torchHealthTex = YEngine.Util.DrawRectangle(Color.Green);
            SceneEnv.torchHealthBak = YEngine.Util.DrawRectangle(Color.White);
            // The torch bar starts at X 200 while its icon spans X 140 to 190, leaving a 10-pixel
            // gap, unlike the touching health and house pairs.
            SceneEnv.torchHealthRect = SceneEnv.torchHealthBakRect = new Rectangle(200, 190, 20, 80);
            SceneEnv.torchTex = Engine.Content.Load<Texture2D>("Content/TexturesNew/torch_100");
            SceneEnv.torchAttackTex = Engine.Content.Load<Texture2D>("Content/TexturesNew/battery_low");
            SceneEnv.torchRect = new Rectangle(140, 190, 50, 80);


            // Arrow positioning and script messages come last, after every list above is filled.
            PositionArrows();
            LoadScriptSceneMessages();
            // avatarProp is taken from player.pistol after the shop section has changed its
            // fields, and the Visibility write goes to the pistol's sceneObject set up in the
            // weapon section.
            SceneEnv.avatarProp = player.pistol;
            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.CameraAndLightingAndShadow;
        }

        #endregion
    }
}
