/*
 * Runs the player each frame: it reads gamepad and keyboard input, moves and turns the carried
 * gun, fires pooled bullets and grenades, moves them forward, and places the camera and the health
 * bar. UpDate is the entry point. It calls HandleInput only once the level script scene is done,
 * then places the avatar model at Position and rebuilds the health rectangles from the static
 * Health. HandleInput does most of the work. It changes rotation and the current gun's body
 * position, switches weapons, then calls ThrowGrenade, Fire, MoveBullet and FireONLaserBullets in
 * that order, and finally copies the gun body position into Position. The current gun's body is
 * the player's real location: collision tests, the camera methods, bullet spawn points and the
 * avatar all read from it. Health, money, the grenade and weapon lists and the selected weapon
 * index are static, and most world objects are read and written directly on SceneEnv's static
 * members.
 */
using DPSF;
using DPSF.ParticleSystems;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Shadows;
using System;
using System.Collections.Generic;
using System.Linq;
using YEngine;

namespace GameTemplateUpdated
{
  /// <summary>
  /// One instance per player. Several of its fields are static, so their values are shared by every
  /// instance and survive when a new Player is created, except Health, which the constructor
  /// resets.
  /// </summary>
  public class Player
  {
    /// <summary>
    /// Only read in this class: Fire aims bullets at its LookAt, and the particle systems take its
    /// Position as their camera position. The camera methods below write to Engine.camera instead.
    /// </summary>
    public Camera camera;
    /// <summary>
    /// Pitch in X and yaw in Y, in radians. HandleInput changes both from input, then wraps them
    /// into the current gun's EulerRotation each frame. Y also turns the avatar model and sets the
    /// grenade throw direction.
    /// </summary>
    public Vector3 rotation = new Vector3(0.0f, 1.2f, 0.0f);
    public List<BulletModel> lstbulletmodel = new List<BulletModel>();
    public LaserBulletmodel lasermodel = new LaserBulletmodel();
    /// <summary>
    /// Reusable grenade pool. An entry with state None is free, Moving means it is in flight, and
    /// IsPlanted means its fuse is counting down.
    /// </summary>
    public static List<Grenade> lstgrenade = new List<Grenade>();
    /// <summary>
    /// Static, so it is shared by every reader of Player.Health. UpdateHealth turns it into a bar
    /// width of Health × 1.3 pixels, so 100 gives 130 px.
    /// </summary>
    public static float Health = 100f;
    public double lastBulletTime = 0.0;
    public static List<Gun> lstMachineItem = new List<Gun>();
    public static List<Gun> lstWeapon = new List<Gun>();
    /// <summary>
    /// The list that selectedWeapon indexes. DPad weapon cycling moves onto an entry only when its
    /// IsBought is set, except when wrapping from the last entry to index 0.
    /// </summary>
    public static List<Gun> lstAvailableWeapons = new List<Gun>();
    public CheckTime ChktimeforMachineGun = new CheckTime();
    public CheckTime Chkbulletmoving = new CheckTime();
    public CheckTime Chkreload = new CheckTime();
    public CheckTime ChkreloadforUGI = new CheckTime();
    public CheckTime ChkbulletmovingforUGI = new CheckTime();
    public CheckTime ChkForLaserBulletLife = new CheckTime();
    /// <summary>
    /// ChkForGrenadeLaunch and ChkForGrenadeTimeReset take turns in five-second windows that raise
    /// and lower IsItOKtoGrenade. See the check near the end of HandleInput.
    /// </summary>
    public CheckTime ChkForGrenadeLaunch = new CheckTime();
    public CheckTime ChkForGrenadeTimeReset = new CheckTime();
    public bool IsItOKtoGrenade = false;
    /// <summary>
    /// MoveBullet moves the bullets of these five named guns whether or not they are being carried.
    /// currentGun refers to whichever gun the player holds, and its body is the player's position.
    /// </summary>
    public Gun pistol;
    public Gun UGI;
    public Gun machineGun;
    public Gun currentGun;
    public Gun missileLauncher;
    public Gun laserGun;
    /// <summary>
    /// Follows the current gun's position and rotation. UpDate hides it again on every call.
    /// </summary>
    public SunburnObject missleLancherAim;
    public SunburnObject gunsAim;
    /// <summary>
    /// Zero offset subtracted from the gun's Euler rotation before UpDateCamera builds its rotation
    /// matrix. bulletrotOffset does the same for bullet and laser orientation.
    /// </summary>
    private Vector3 rotOffset = new Vector3(0.0f, 0.0f, 0.0f);
    public Vector3 bulletrotOffset = new Vector3(0.0f, 0.0f, 0.0f);
    /// <summary>
    /// Screen anchor for the health bar. With the (0, 30, 150) arguments from UpDate, the bar lands
    /// at x 150, y 630.
    /// </summary>
    public Vector2 HealthPosition = new Vector2(150f, 600f);
    internal Vector3 Position;
    private float rotationSpeed;
    public Texture2D healthTex;
    public Texture2D healthBak;
    public Rectangle healthRect;
    public Rectangle healthBakRect;
    /// <summary>
    /// selectedWeapon is an index into lstAvailableWeapons. MoneyLeft grows by 50 for each alien
    /// killed by a grenade.
    /// </summary>
    public static int selectedGunItem;
    public static int MoneyLeft;
    public static int selectedWeapon;
    public SceneEnv scvenv;
    /// <summary>
    /// Set by a grenade press when grenades remain. The next ThrowGrenade call reads it and clears
    /// it.
    /// </summary>
    private bool isGranadeFired;
    private int grenadeCount;
    public Vector3 eulerRot;
    public Matrix bulletRot;
    public GameTime gametime;
    private Vector3 tempVecForPosition;
    /// <summary>
    /// True while a grenade is in flight. Grenade fuses are only checked while it is true.
    /// </summary>
    public bool IsBombPlanted;
    private BoundingBox objBB;
    private int checkCounter;
    public int counterForUFOs;
    public int howManyUFOsCreated;
    private Vector3 currentPos;
    private float dist;
    public BulletModelState bulletstate;
    private Matrix LaserRot;
    private Vector3 tempVec3Pos;
    public static float distance;
    public bool killAliens;
    /// <summary>
    /// Zero allows ThrowGrenade to launch. Launching sets it to 1, so one press launches at most
    /// one grenade even when several pool entries are free.
    /// </summary>
    public int grenadeCounter;
    /// <summary>
    /// deltaD, heighD and heightReached describe a single arc shared by all grenades. Each new
    /// launch resets them.
    /// </summary>
    public float deltaD;
    public float heighD;
    public bool heightReached;
    private Vector3 TempPos;
    private bool IsBlast;
    public Vector3 nonAdjustCameraLookAt;
    public Matrix nonAdjectRotation;
    public bool adjustmentHappened;
    private Vector3 camRot;
    private Vector3 tempCameraRot;
    private Matrix Rotation;
    private Vector3 translation;
    private Vector3 cameraPos;
    /// <summary>
    /// Camera position before the floor clamp in UpDateCamera. Fire aims bullets from this point.
    /// </summary>
    private Vector3 adjustedCameraPos;
    public List<string> lstAnimation;
    private int index;
    public bool isMoving;
    public bool isMovingFast;
    private Vector3 missilerotOffset;
    private Vector3 originalRotationVec;
    /// <summary>
    /// Both start as zero. The Y button sets them to the first-person values (0,1,1.5)/(0,0,-30) or
    /// the third-person values (0,15,35)/(0,5,0).
    /// </summary>
    public Vector3 camLookOffset;
    public Vector3 camOffset;
    private Vector3 heading;
    public Gun gun;
    public Gun gun1;
    /// <summary>
    /// Movement step per frame at full stick. HandleInput sets it to 0.6.
    /// </summary>
    private float delta;
    private float revDelta;
    private float tempX;
    private float tempZ;
    private float incrX;
    private float incrZ;
    private float prevTempX;
    private float prevTempZ;
    public bool fpsCamOn;
    private Vector3 tempPosition;
    private Vector3 calcTempPosition;
    /// <summary>
    /// Unit vectors forward and back along five segments, each built by the constructor from a
    /// SceneEnv start and end point.
    /// </summary>
    private Vector3 firstForCCVec;
    private Vector3 firstBakCCVec;
    private Vector3 secondForCCVec;
    private Vector3 secondBakCCVec;
    private Vector3 thirdForCCVec;
    private Vector3 thirdBakCCVec;
    private Vector3 fourthForCCVec;
    private Vector3 fourthBakCCVec;
    private Vector3 fifthForCCVec;
    private Vector3 fifthBakCCVec;

    /// <summary>
    /// Creates the health textures and resets the static Health to 100, which restores full health
    /// for every reader. It also fills the animation name list and precomputes the segment
    /// direction vectors. SceneEnv's start and end vectors must be set before construction; a
    /// segment whose start equals its end normalizes a zero vector and gives NaN components.
    /// </summary>
    public Player(GameScreen screen)
    {
      this.healthRect.Height = 20;
      this.healthBakRect.Height = 30;
      this.healthBakRect.Width = 100;
      this.healthTex = Util.DrawRectangle(Color.LightGreen);
      this.healthBak = Util.DrawRectangle(Color.White);
      // Gives both rectangles the same bounds (500,125,150,20), replacing the sizes set above.
      // UpdateHealth moves and resizes them every frame.
      this.healthRect = this.healthBakRect = new Rectangle(500, 125, 150, 20);
      Player.Health = 100f;
      this.camRot = Vector3.Zero;
      this.tempCameraRot = Vector3.Zero;
      // Animation names. index starts at 0, which is "Idle".
      this.lstAnimation = new List<string>()
      {
        "Idle",
        "Skining",
        "Die",
        "Run",
        "Shoot",
        "Defeat",
        "Hopping"
      };
      this.index = 0;
      this.missilerotOffset = new Vector3(-0.5f, 0.0f, 0.0f);
      // For each segment, For is the direction from start to end and Bak is the opposite
      // direction.
      this.firstForCCVec = Vector3.Normalize(SceneEnv.firstEndVec - SceneEnv.firstStartVec);
      this.firstBakCCVec = Vector3.Normalize(SceneEnv.firstStartVec - SceneEnv.firstEndVec);
      this.secondForCCVec = Vector3.Normalize(SceneEnv.secondEndVec - SceneEnv.secondStartVec);
      this.secondBakCCVec = Vector3.Normalize(SceneEnv.secondStartVec - SceneEnv.secondEndVec);
      this.thirdForCCVec = Vector3.Normalize(SceneEnv.thirdEndVec - SceneEnv.thirdStartVec);
      this.thirdBakCCVec = Vector3.Normalize(SceneEnv.thirdStartVec - SceneEnv.thirdEndVec);
      this.fourthForCCVec = Vector3.Normalize(SceneEnv.fourthEndVec - SceneEnv.fourthStartVec);
      this.fourthBakCCVec = Vector3.Normalize(SceneEnv.fourthStartVec - SceneEnv.fourthEndVec);
      this.fifthForCCVec = Vector3.Normalize(SceneEnv.fifthEndVec - SceneEnv.fifthStartVec);
      this.fifthBakCCVec = Vector3.Normalize(SceneEnv.fifthStartVec - SceneEnv.fifthEndVec);
    }

    /// <summary>
    /// Input runs only once the level script scene is done; the rest runs every frame. The avatar
    /// world is updated after HandleInput so that it uses the Position that HandleInput just copied
    /// from the gun.
    /// </summary>
    public void UpDate()
    {
      if (SceneEnv.LevelScriptSceneDone)
        this.HandleInput();
      this.CheckCollisionObjectives();
      // Both particle systems advance by the real elapsed seconds of the frame, while bullets and
      // grenades move by fixed steps per call.
      SceneEnv.FlashParticleSystem.Update((float) Engine.GameTime.ElapsedGameTime.TotalSeconds);
      SceneEnv.DebrisParticleSystem.Update((float) Engine.GameTime.ElapsedGameTime.TotalSeconds);
      // The missile launcher aim is hidden on every update, whatever HandleInput set.
      this.missleLancherAim.sceneObject.Visibility = ObjectVisibility.None;
      this.UpdatePlayerAvatarWorld();
      this.UpdateHealth(0, 30, 150);
    }

    private void CheckCollisionObjectives()
    {
      switch (SceneEnv.currentLevel)
      {
        case 1:
          break;
        case 2:
          break;
        case 3:
          break;
        case 4:
          break;
        case 5:
          break;
        case 6:
          break;
        case 7:
          break;
        case 8:
          break;
        case 9:
          break;
        case 10:
          break;
        case 11:
          break;
        case 12:
          break;
      }
    }

    /// <summary>
    /// Updates the current gun's world matrix first, even when there is no avatar. The avatar is
    /// rotated by yaw, scaled by 4 and then moved to Position. The X and Z rotations are zero, so
    /// they change nothing.
    /// </summary>
    internal void UpdatePlayerAvatarWorld()
    {
      if (this.currentGun != null)
        this.currentGun.UpdateWorld();
      if (SceneEnv.avatarObject == null)
        return;
      SceneEnv.avatarObject.World = Matrix.CreateRotationY(this.rotation.Y) * Matrix.CreateRotationX(0.0f) * Matrix.CreateRotationZ(0.0f) * Matrix.CreateScale(4f) * Matrix.CreateTranslation(this.Position);
    }

    /// <summary>
    /// Bar width is Health × 1.3, cut to an integer: 100 gives 130 px and 50 gives 65 px. Health
    /// below zero gives a negative width. The back rectangle shares the bar's Y, sits widthOffset
    /// to the left and is thickness wide.
    /// </summary>
    public void UpdateHealth(int widthOffset, int heightOffset, int thickness)
    {
      this.healthRect.Width = (int) (Player.Health * 1.3f);
      this.healthRect.X = (int) this.HealthPosition.X;
      this.healthBakRect.X = (int) this.HealthPosition.X - widthOffset;
      this.healthRect.Y = (int) this.HealthPosition.Y + heightOffset;
      this.healthBakRect.Y = (int) this.HealthPosition.Y + heightOffset;
      this.healthBakRect.Width = thickness;
    }

    /// <summary>
    /// Uses Engine.SpriteBatch, so it must be called between that batch's Begin and End. The border
    /// texture is drawn 50 px left of and 8 px above the back rectangle, gray, at 0.3 scale and
    /// layer depth 1.
    /// </summary>
    public void DrawHealth()
    {
      Engine.SpriteBatch.Draw(this.healthTex, this.healthRect, Color.White);
      Engine.SpriteBatch.Draw(SceneEnv.healthBorderTex, new Vector2(this.healthBakRect.X - 50, this.healthBakRect.Y - 8), null, Color.Gray, 0.0f, Vector2.Zero, 0.3f, SpriteEffects.None, 1f);
    }

    /// <summary>
    /// Launches at most one bullet per call. The gun must be flagged as fired and its timer must
    /// report that fireInterVal has passed. The first inactive bullet in the gun's pool is used; if
    /// every bullet is active, nothing is fired this call. Semi-automatic guns lose the fired flag
    /// at the end, so each press gives one shot; automatic guns keep it until HandleInput clears it
    /// on release.
    /// </summary>
    private void Fire()
    {
      // Because of the && short-circuit, the gun timer is only checked while isfired is true.
      if (this.currentGun.isfired && this.currentGun.timer.CheckTimeCounter(this.currentGun.fireInterVal))
      {
        for (int index = 0; index < this.currentGun.lstbullet.Count; ++index)
        {
          // With an empty magazine the beep plays once and the loop ends.
          if (this.currentGun.totalbullets > 0)
          {
            if (!this.currentGun.lstbullet[index].isActive)
            {
              SceneEnv.LeftVibration = 0.0f;
              SceneEnv.RightVibration = 0.0f;
              this.currentGun.lstbullet[index].sceneObject.Visibility = ObjectVisibility.Rendered;
              this.currentPos = this.currentGun.body.Position;
              // bulletRot is the gun's orientation turned 90° about Y, minus bulletrotOffset. Its
              // local +X axis is the muzzle direction used for the spawn and flash offsets below.
              this.eulerRot = this.currentGun.body.EulerRotation + new Vector3(0.0f, MathHelper.ToRadians(90f), 0.0f);
              this.bulletRot = MathUtil.Vector3ToMatrix(this.eulerRot - this.bulletrotOffset);
              this.eulerRot = -new Vector3(Util.WrapAngle(this.eulerRot.X), Util.WrapAngle(this.eulerRot.Y), Util.WrapAngle(this.eulerRot.Z));
              this.currentGun.lstbullet[index].body.EulerRotation = this.eulerRot;
              this.heading = Vector3.Transform(new Vector3(1f, 0.0f, 0.0f), this.bulletRot);
              this.currentGun.lstbullet[index].body.Position = this.currentPos;
              this.currentGun.lstbullet[index].body.EulerRotation = this.currentGun.body.EulerRotation;
              // Bullets fly along the camera's line of sight, not along the barrel: from the
              // pre-clamp camera position toward LookAt raised by 5. For example, camera (0,10,0)
              // and LookAt (0,5,-30) give the direction (0,0,-1).
              this.currentGun.lstbullet[index].bulletRay.Direction = Vector3.Normalize(this.camera.LookAt + new Vector3(0.0f, 5f, 0.0f) - this.adjustedCameraPos);
              // The ray and the body both start 4 units above the gun body and 1 unit out along
              // the muzzle axis.
              this.currentGun.lstbullet[index].bulletRay.Position = this.currentGun.body.Position + new Vector3(0.0f, 4f, 0.0f) + Vector3.Transform(new Vector3(1f, 0.0f, 0.0f), this.bulletRot) * 1f;
              this.currentGun.lstbullet[index].body.Position = this.currentGun.body.Position + new Vector3(0.0f, 4f, 0.0f) + Vector3.Transform(new Vector3(1f, 0.0f, 0.0f), this.bulletRot) * 1f;
              this.currentGun.lstbullet[index].isActive = true;
              // The muzzle flash and the firing sound play for every round, the last one too.
              if (this.currentGun.totalbullets > 0)
              {
                // Ammo is only decremented here, once per bullet launched.
                --this.currentGun.totalbullets;
                Engine.GameSound.SoundName = this.currentGun.soundName;
                Engine.GameSound.PlaySound();
                SceneEnv.FlashParticleSystem.CameraPosition = this.camera.Position;
                SceneEnv.FlashParticleSystem.Emitter.BurstParticles = 1;
                // The flash is placed 5 units along the muzzle axis, beyond the bullet spawn
                // point.
                SceneEnv.FlashParticleSystem.Emitter.PositionData.Position = this.currentGun.body.Position + new Vector3(0.0f, 4f, 0.0f) + Vector3.Transform(new Vector3(1f, 0.0f, 0.0f), this.bulletRot) * 5f;
                break;
              }
              break;
            }
          }
          else
          {
            Engine.GameSound.SoundName = "beep_sound_1";
            Engine.GameSound.PlaySound();
            break;
          }
        }
      }
      // Automatic guns keep isfired set between frames; HandleInput clears it when the trigger is
      // released.
      if (this.currentGun.isAutomatic)
        return;
      this.currentGun.isfired = false;
    }

    /// <summary>
    /// Advances each active bullet of all five guns by direction × bulletSpeed per call, a fixed
    /// step not scaled by frame time. A bullet is retired once it is farther from its gun's current
    /// position than the range: 140 for pistol and UGI, 200 for the machine gun, 220 for the laser
    /// and 300 for missiles. With a speed of 4 and a still gun, a pistol bullet lasts 35 frames.
    /// Inactive bullets are hidden and kept at their gun's body.
    /// </summary>
    private void MoveBullet()
    {
      for (int index = 0; index < this.pistol.lstbullet.Count; ++index)
      {
        if (this.pistol.lstbullet[index].isActive)
        {
          // Range is measured from the gun's current position, so a moving player changes how far
          // a bullet can travel.
          this.pistol.lstbullet[index].body.Position += this.pistol.lstbullet[index].bulletRay.Direction * this.pistol.bulletSpeed;
          this.dist = Vector3.Distance(this.pistol.body.Position, this.pistol.lstbullet[index].body.Position);
          // Every active bullet moves the single shared smoke emitter, so the smoke ends up at the
          // last active bullet processed in the frame.
          SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = true;
          SceneEnv.SmokeParticleSystem.Emitter.PositionData.Position = this.pistol.lstbullet[index].body.Position;
          SceneEnv.SmokeParticleSystem.CameraPosition = this.camera.Position;
          if (this.dist >= 140.0)
          {
            this.pistol.lstbullet[index].isActive = false;
            this.pistol.lstbullet[index].sceneObject.Visibility = ObjectVisibility.None;
            this.pistol.lstbullet[index].body.Position = this.pistol.body.Position;
          }
          this.pistol.lstbullet[index].UpdateWorld();
          // Only pistol and machine-gun bullets are tested against the barrel boxes. This still
          // runs on the frame a bullet is retired.
          this.CheckCollisionWithBarrelBox(this.pistol.lstbullet[index].body.BoundingBox);
        }
        else
        {
          this.pistol.lstbullet[index].sceneObject.Visibility = ObjectVisibility.None;
          this.pistol.lstbullet[index].body.Position = this.pistol.body.Position;
        }
      }
      for (int index = 0; index < this.UGI.lstbullet.Count; ++index)
      {
        if (this.UGI.lstbullet[index].isActive)
        {
          this.UGI.lstbullet[index].body.Position += this.UGI.lstbullet[index].bulletRay.Direction * this.UGI.bulletSpeed;
          this.dist = Vector3.Distance(this.UGI.body.Position, this.UGI.lstbullet[index].body.Position);
          SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = true;
          SceneEnv.SmokeParticleSystem.Emitter.PositionData.Position = this.UGI.lstbullet[index].body.Position;
          SceneEnv.SmokeParticleSystem.CameraPosition = this.camera.Position;
          if (this.dist >= 140.0)
          {
            this.UGI.lstbullet[index].isActive = false;
            this.UGI.lstbullet[index].sceneObject.Visibility = ObjectVisibility.None;
            this.UGI.lstbullet[index].body.Position = this.UGI.body.Position;
          }
          this.UGI.lstbullet[index].UpdateWorld();
        }
        else
        {
          this.UGI.lstbullet[index].sceneObject.Visibility = ObjectVisibility.None;
          this.UGI.lstbullet[index].body.Position = this.UGI.body.Position;
        }
      }
      for (int index = 0; index < this.machineGun.lstbullet.Count; ++index)
      {
        if (this.machineGun.lstbullet[index].isActive)
        {
          this.machineGun.lstbullet[index].body.Position += this.machineGun.lstbullet[index].bulletRay.Direction * this.machineGun.bulletSpeed;
          this.dist = Vector3.Distance(this.machineGun.body.Position, this.machineGun.lstbullet[index].body.Position);
          SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = true;
          SceneEnv.SmokeParticleSystem.Emitter.PositionData.Position = this.machineGun.lstbullet[index].body.Position;
          SceneEnv.SmokeParticleSystem.CameraPosition = this.camera.Position;
          if (this.dist >= 200.0)
          {
            this.machineGun.lstbullet[index].isActive = false;
            this.machineGun.lstbullet[index].sceneObject.Visibility = ObjectVisibility.None;
            this.machineGun.lstbullet[index].body.Position = this.machineGun.body.Position;
          }
          this.machineGun.lstbullet[index].UpdateWorld();
          this.CheckCollisionWithBarrelBox(this.machineGun.lstbullet[index].body.BoundingBox);
        }
        else
        {
          this.machineGun.lstbullet[index].sceneObject.Visibility = ObjectVisibility.None;
          this.machineGun.lstbullet[index].body.Position = this.machineGun.body.Position;
        }
      }
      for (int index = 0; index < this.laserGun.lstbullet.Count; ++index)
      {
        if (this.laserGun.lstbullet[index].isActive)
        {
          this.laserGun.lstbullet[index].body.Position += this.laserGun.lstbullet[index].bulletRay.Direction * this.laserGun.bulletSpeed;
          this.dist = Vector3.Distance(this.laserGun.body.Position, this.laserGun.lstbullet[index].body.Position);
          SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = true;
          SceneEnv.SmokeParticleSystem.Emitter.PositionData.Position = this.laserGun.lstbullet[index].body.Position;
          SceneEnv.SmokeParticleSystem.CameraPosition = this.camera.Position;
          if (this.dist >= 220.0)
          {
            this.laserGun.lstbullet[index].isActive = false;
            this.laserGun.lstbullet[index].sceneObject.Visibility = ObjectVisibility.None;
            this.laserGun.lstbullet[index].body.Position = this.laserGun.body.Position;
          }
          this.laserGun.lstbullet[index].UpdateWorld();
        }
        else
        {
          this.laserGun.lstbullet[index].sceneObject.Visibility = ObjectVisibility.None;
          this.laserGun.lstbullet[index].body.Position = this.laserGun.body.Position;
        }
      }
      for (int index = 0; index < this.missileLauncher.lstbullet.Count; ++index)
      {
        if (this.missileLauncher.lstbullet[index].isActive)
        {
          this.missileLauncher.lstbullet[index].body.Position += this.missileLauncher.lstbullet[index].bulletRay.Direction * this.missileLauncher.bulletSpeed;
          this.dist = Vector3.Distance(this.missileLauncher.body.Position, this.missileLauncher.lstbullet[index].body.Position);
          SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = true;
          // Missile flight also sets a burst of 50 smoke particles; the other bullets do not.
          SceneEnv.SmokeParticleSystem.Emitter.BurstParticles = 50;
          SceneEnv.SmokeParticleSystem.Emitter.PositionData.Position = this.missileLauncher.lstbullet[index].body.Position;
          SceneEnv.SmokeParticleSystem.CameraPosition = this.camera.Position;
          if (this.dist >= 300.0)
          {
            this.missileLauncher.lstbullet[index].isActive = false;
            this.missileLauncher.lstbullet[index].sceneObject.Visibility = ObjectVisibility.None;
            this.missileLauncher.lstbullet[index].body.Position = this.missileLauncher.body.Position;
          }
          this.missileLauncher.lstbullet[index].UpdateWorld();
        }
        else
        {
          this.missileLauncher.lstbullet[index].sceneObject.Visibility = ObjectVisibility.None;
          this.missileLauncher.lstbullet[index].body.Position = this.machineGun.body.Position;
        }
      }
    }

    /// <summary>
    /// True when the current gun's bounding box touches bb.
    /// </summary>
    public bool ChkcollwidObjects(BoundingBox bb)
    {
      if (this.currentGun.body.BoundingBox.Intersects(bb))
        return true;
      return false;
    }

    /// <summary>
    /// While isActiveforLaser is set, the laser model is shown and lined up with the gun. Its ray
    /// direction is the gun's +X axis, after subtracting bulletrotOffset, turned 90° about world Y.
    /// The ray starts 2 units along that direction and the body is placed 4 units higher. Otherwise
    /// the model is hidden at the gun. HandleInput clears the flag when an automatic gun's trigger
    /// is released, which hides the beam on the next call.
    /// </summary>
    private void FireONLaserBullets()
    {
      if (this.lasermodel.isActiveforLaser)
      {
        this.lasermodel.sceneObject.Visibility = ObjectVisibility.Rendered;
        this.lasermodel.body.EulerRotation = new Vector3(this.currentGun.body.EulerRotation.X, this.currentGun.body.EulerRotation.Y + MathHelper.ToRadians(90f), this.currentGun.body.EulerRotation.Z);
        this.LaserRot = MathUtil.Vector3ToMatrix(this.currentGun.body.EulerRotation - this.bulletrotOffset) * Matrix.CreateRotationY(MathHelper.ToRadians(90f));
        this.lasermodel.laserRay.Direction = Vector3.Transform(new Vector3(1f, 0.0f, 0.0f), this.LaserRot);
        this.lasermodel.laserRay.Position = this.currentGun.body.Position + this.lasermodel.laserRay.Direction * 2f;
        this.lasermodel.body.Position = this.currentGun.body.Position + new Vector3(0.0f, 4f, 0.0f) + this.lasermodel.laserRay.Direction * 2f;
      }
      else
      {
        this.lasermodel.sceneObject.Visibility = ObjectVisibility.None;
        this.lasermodel.body.Position = this.currentGun.body.Position;
      }
      this.lasermodel.UpdateWorld();
    }

    /// <summary>
    /// Runs in three phases every frame. First it launches a grenade for a pending press. Then it
    /// moves the first grenade in flight along its arc. Then, while one is in flight, it detonates
    /// each planted grenade whose one-second fuse check passes. Only the first Moving grenade in
    /// list order advances per call.
    /// </summary>
    private void ThrowGrenade()
    {
      if (this.isGranadeFired)
      {
        this.isGranadeFired = false;
        for (int index = 0; index < Player.lstgrenade.Count; ++index)
        {
          // Takes the first free grenade. After it, grenadeCounter is 1, so the later free entries
          // are skipped.
          if (Player.lstgrenade[index].state == BulletModelState.None && this.grenadeCounter == 0)
          {
            Player.lstgrenade[index].state = BulletModelState.Moving;
            // Starts 5 units above the gun and flies horizontally along the gun's +X axis turned
            // by yaw + 1.57 rad, about 90°.
            Player.lstgrenade[index].body.Position = SceneEnv.player.currentGun.body.Position + new Vector3(0.0f, 5f, 0.0f);
            Player.lstgrenade[index].sceneObject.Visibility = ObjectVisibility.Rendered;
            Player.lstgrenade[index].IsPlanted = true;
            Player.lstgrenade[index].directionToMove = Vector3.Transform(new Vector3(1f, 0.0f, 0.0f), Matrix.CreateRotationY(MathHelper.WrapAngle(this.rotation.Y + 1.57f)));
            Player.lstgrenade[index].UpdateWorld();
            this.deltaD = 1f;
            this.heighD = 0.03f;
            this.heightReached = false;
            ++this.grenadeCounter;
          }
        }
      }
      for (int index = 0; index < Player.lstgrenade.Count; ++index)
      {
        if (Player.lstgrenade[index].state == BulletModelState.Moving)
        {
          this.IsBombPlanted = true;
          // Arc example with the gun at y 0: the grenade starts at y 5 and rises 0.03 per frame,
          // so it passes 6.5 after about 50 frames. deltaD has then reached its cap of 10, so it
          // falls 1.0 per frame and reaches the ground within about 7 frames, while moving 0.7
          // horizontally every frame.
          Player.lstgrenade[index].body.Position += 0.7f * Player.lstgrenade[index].directionToMove;
          if (!this.heightReached)
          {
            Player.lstgrenade[index].body.Position += new Vector3(0.0f, this.heighD, 0.0f);
            if (Player.lstgrenade[index].body.Position.Y > 6.5)
              this.heightReached = true;
          }
          // The fall stops once Y is not above zero, but the last step can take it below zero by
          // up to 0.1 × deltaD.
          if (Player.lstgrenade[index].body.Position.Y > 0.0 && this.heightReached)
            Player.lstgrenade[index].body.Position += new Vector3(0.0f, -0.1f * this.deltaD, 0.0f);
          this.deltaD += 0.5f;
          if (this.deltaD > 10.0)
            this.deltaD = 10f;
          Player.lstgrenade[index].UpdateWorld();
          break;
        }
        // Cleared for each grenade not in flight before the first Moving one. With an empty pool
        // it keeps its previous value.
        this.IsBombPlanted = false;
      }
      if (!this.IsBombPlanted)
        return;
      for (int index = 0; index < Player.lstgrenade.Count; ++index)
      {
        // Each planted grenade whose ChkGrenadeTimeUp reports one second explodes. Setting its
        // state to None returns it to the pool and stops the flight loop from moving it.
        if (Player.lstgrenade[index].IsPlanted && Player.lstgrenade[index].ChkGrenadeTimeUp.CheckTimeCounter(1f))
        {
          Player.lstgrenade[index].state = BulletModelState.None;
          Player.lstgrenade[index].body.Position += new Vector3(0.0f, 0.0f, 0.0f);
          Player.lstgrenade[index].sceneObject.Visibility = ObjectVisibility.None;
          Player.lstgrenade[index].IsPlanted = false;
          Player.lstgrenade[index].grenadeBlastModelNumber = SceneEnv.GiveAFreeGrenadeBlastModel();
          Player.lstgrenade[index].UpdateWorld();
          Engine.GameSound.SoundName = "explosion_sound_2";
          Engine.GameSound.PlaySound();
          // A 600-particle debris burst with 0.5 s life and a downward force, placed 1 unit above
          // the blast point.
          SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 600;
          SceneEnv.DebrisParticleSystem.LifeTimeOfParticles = 0.5f;
          SceneEnv.DebrisParticleSystem.ForceToApply = new Vector3(0.0f, -5f, 0.0f);
          SceneEnv.DebrisParticleSystem.SetTexture("TexturesNew/reddish_yellow_chunk");
          SceneEnv.DebrisParticleSystem.EndColorOfUser = Color.OrangeRed;
          SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = Player.lstgrenade[index].body.Position + new Vector3(0.0f, 1f, 0.0f);
          SceneEnv.DebrisParticleSystem.CameraPosition = Engine.camera.Position;
          // In the Adventure theme, aliens must also be IsFreedUp to be hit; other themes skip
          // that check.
          if (SceneEnv.gameTheme == GameTheme.Adventure)
            this.BlastEnemyIndsWithGrenade(Player.lstgrenade[index].body.Position);
          else
            this.BlastEnemyIndsWithGrenadeWO(Player.lstgrenade[index].body.Position);
          this.BlastZombieBodiesHeapWithGrenade(Player.lstgrenade[index].body.Position);
          this.BlastManWomanWithGrenade(Player.lstgrenade[index].body.Position);
        }
      }
    }

    /// <summary>
    /// Kills Man1 or Woman1 when that character is present in the level, still alive and within 10
    /// units of the blast; exactly 10 counts.
    /// </summary>
    private void BlastManWomanWithGrenade(Vector3 position)
    {
      if (SceneEnv.IsManPresentPerLevel && SceneEnv.Man1.Health > 0.0 && Vector3.Distance(position, SceneEnv.Man1.body.Position) <= 10.0)
        SceneEnv.Man1.Health = 0.0f;
      if (!SceneEnv.IsWomanPresentPerLevel || SceneEnv.Woman1.Health <= 0.0 || Vector3.Distance(position, SceneEnv.Woman1.body.Position) > 10.0)
        return;
      SceneEnv.Woman1.Health = 0.0f;
    }

    /// <summary>
    /// Marks every zombie body heap within 10 units as burnable. Heaps already marked stay marked.
    /// </summary>
    private void BlastZombieBodiesHeapWithGrenade(Vector3 position)
    {
      for (int index = 0; index < SceneEnv.lstZombieBodies.Count; ++index)
      {
        if (Vector3.Distance(position, SceneEnv.lstZombieBodies[index].body.Position) <= 10.0)
          SceneEnv.lstZombieBodies[index].CanBurnZombieHeap = true;
      }
    }

    /// <summary>
    /// Kills aliens in Walk or Attack state within 20 units, which also keeps dead aliens from
    /// being counted twice. Each kill adds 1 to the shot count, 50 to the score and 50 to the
    /// money, so three aliens in range add 150 to both.
    /// </summary>
    private void BlastEnemyIndsWithGrenade(Vector3 position)
    {
      for (int index = 0; index < SceneEnv.lstAliens.Count; ++index)
      {
        if ((SceneEnv.lstAliens[index].state == AlienState.Walk || SceneEnv.lstAliens[index].state == AlienState.Attack) && SceneEnv.lstAliens[index].IsFreedUp && Vector3.Distance(SceneEnv.lstAliens[index].body.position, position) <= 20.0)
        {
          ++SceneEnv.NoofAliensShot;
          SceneEnv.Score += 50;
          Player.MoneyLeft += 50;
          SceneEnv.scoreString = "50";
          SceneEnv.showScore = true;
          SceneEnv.lstAliens[index].state = AlienState.Dead;
        }
      }
    }

    /// <summary>
    /// Same as BlastEnemyIndsWithGrenade, but without the IsFreedUp requirement.
    /// </summary>
    private void BlastEnemyIndsWithGrenadeWO(Vector3 position)
    {
      for (int index = 0; index < SceneEnv.lstAliens.Count; ++index)
      {
        if ((SceneEnv.lstAliens[index].state == AlienState.Walk || SceneEnv.lstAliens[index].state == AlienState.Attack) && Vector3.Distance(SceneEnv.lstAliens[index].body.position, position) <= 20.0)
        {
          ++SceneEnv.NoofAliensShot;
          SceneEnv.Score += 50;
          Player.MoneyLeft += 50;
          SceneEnv.scoreString = "50";
          SceneEnv.showScore = true;
          SceneEnv.lstAliens[index].state = AlienState.Dead;
        }
      }
    }

    /// <summary>
    /// Breaks every visible barrel box the bullet's box touches: the box is hidden and an 18 × 1 ×
    /// 18 blood circle is shown 0.5 units above it with its timer flag cleared. The bullet stays
    /// active and can break more boxes further on.
    /// </summary>
    private void CheckCollisionWithBarrelBox(BoundingBox bulletBox)
    {
      for (int index = 0; index < SceneEnv.lstBloodBoxes.Count; ++index)
      {
        if (SceneEnv.lstBloodBoxes[index].sceneObject.Visibility != ObjectVisibility.None && bulletBox.Intersects(SceneEnv.lstBloodBoxes[index].body.BoundingBox))
        {
          // The break sound is skipped while SoundName is still "barrel_break_1", so repeated hits
          // don't restart it until another sound has been played in between.
          if (Engine.GameSound.SoundName != "barrel_break_1")
          {
            Engine.GameSound.SoundName = "barrel_break_1";
            Engine.GameSound.PlaySound();
          }
          SceneEnv.lstBloodBoxes[index].sceneObject.Visibility = ObjectVisibility.None;
          SceneEnv.lstBloodBoxes[index].bloodCircle.body.Position = SceneEnv.lstBloodBoxes[index].body.Position + new Vector3(0.0f, 0.5f, 0.0f);
          SceneEnv.lstBloodBoxes[index].bloodCircle.body.Scale = new Vector3(18f, 1f, 18f);
          SceneEnv.lstBloodBoxes[index].bloodCircleCT.timeFlagStart = false;
          SceneEnv.lstBloodBoxes[index].bloodCircle.sceneObject.Visibility = ObjectVisibility.Rendered;
          SceneEnv.lstBloodBoxes[index].bloodCircle.UpdateWorld();
          SceneEnv.lstBloodBoxes[index].UpdateWorld();
        }
      }
    }

    /// <summary>
    /// After the box has been on for 20 s, as reported by ChkGBtimeIsUp, it hides the first grenade
    /// box, marks it dead, turns the flag off and starts the box's show timer.
    /// </summary>
    private void RemoveGrenadeBox()
    {
      if (!SceneEnv.GrenadeOffOn || !SceneEnv.FirstGrenadeBox.ChkGBtimeIsUp.CheckTimeCounter(20f))
        return;
      SceneEnv.FirstGrenadeBox.sceneObject.Visibility = ObjectVisibility.None;
      SceneEnv.FirstGrenadeBox.IsAlive = false;
      SceneEnv.GrenadeOffOn = false;
      SceneEnv.FirstGrenadeBox.ChkGrenadeBoxShowTime.timeFlagStart = true;
      SceneEnv.FirstGrenadeBox.UpdateWorld();
    }

    private void Reset()
    {
    }

    /// <summary>
    /// Builds a rotation from the gun's Euler angles and looks at the gun, shifted by the rotated
    /// camLookOffset once the level script scene is done. The camera sits at the gun, raised 5 in
    /// first-person mode, plus the rotated camOffset. Fire reads adjustedCameraPos from here, so
    /// this must run before Fire for bullets to follow the current view.
    /// </summary>
    public void UpDateCamera()
    {
      this.Rotation = MathUtil.Vector3ToMatrix(this.currentGun.body.EulerRotation - this.rotOffset);
      Engine.camera.LookAt = this.currentGun.body.Position;
      if (SceneEnv.LevelScriptSceneDone)
      {
        this.translation = Vector3.Transform(this.camLookOffset, this.Rotation);
        Engine.camera.LookAt += this.translation;
      }
      this.cameraPos = !this.fpsCamOn ? this.currentGun.body.Position : this.currentGun.body.Position + new Vector3(0.0f, 5f, 0.0f);
      this.translation = Vector3.Transform(this.camOffset, this.Rotation);
      this.cameraPos += this.translation;
      // Floor clamp: a computed position of (3, 0.2, -4) puts the camera at (3, 0.75, -4), but
      // adjustedCameraPos keeps (3, 0.2, -4), so aiming uses the unclamped point.
      if (this.cameraPos.Y >= 0.75)
      {
        Engine.camera.Position = this.cameraPos;
        this.adjustedCameraPos = Engine.camera.Position;
      }
      else
      {
        Engine.camera.Position = new Vector3(this.cameraPos.X, 0.75f, this.cameraPos.Z);
        this.adjustedCameraPos = this.cameraPos;
      }
      // translation is scratch space shared by both camera methods and is cleared after each use.
      this.translation = Vector3.Zero;
    }

    /// <summary>
    /// Like UpDateCamera, but with no first-person lift, no floor clamp and no level-script gate,
    /// and with the 0.5 rad pitch offset. It does not update adjustedCameraPos, so Fire keeps the
    /// value from the last UpDateCamera call.
    /// </summary>
    public void UpDateCameraformissileLauncher()
    {
      this.Rotation = MathUtil.Vector3ToMatrix(this.currentGun.body.EulerRotation - this.missilerotOffset);
      Engine.camera.LookAt = this.currentGun.body.Position;
      this.translation = Vector3.Transform(this.camLookOffset, this.Rotation);
      Engine.camera.LookAt += this.translation;
      this.cameraPos = this.currentGun.body.Position;
      this.translation = Vector3.Transform(this.camOffset, this.Rotation);
      this.cameraPos += this.translation;
      Engine.camera.Position = this.cameraPos;
      this.translation = Vector3.Zero;
    }

    /// <summary>
    /// Returns true when Pos is free, meaning it lies inside none of the first five collBBs
    /// entries. collBBs must hold at least five entries.
    /// </summary>
    public bool CheckCollwidHouses(Vector3 Pos)
    {
      for (int index = 0; index < 5; ++index)
      {
        if (SceneEnv.collBBs[index].Contains(Pos) == ContainmentType.Contains)
          return false;
      }
      return true;
    }

    /// <summary>
    /// Returns true when Pos is free of the first nine snowmen; hidden snowmen are ignored.
    /// lstSnowMans must hold at least nine entries.
    /// </summary>
    public bool CheckCollwidPermSnowMans(Vector3 Pos)
    {
      for (int index = 0; index < 9; ++index)
      {
        if (SceneEnv.lstSnowMans[index].sceneObject.Visibility != ObjectVisibility.None && SceneEnv.lstSnowMans[index].body.BoundingBox.Contains(Pos) == ContainmentType.Contains)
          return false;
      }
      return true;
    }

    public bool CheckCollWithWaterTankBS(Vector3 Pos)
    {
      if (SceneEnv.waterTankBS.Contains(Pos) == ContainmentType.Contains)
        return false;
      return true;
    }

    /// <summary>
    /// Opposite sense to the other checks: true means Pos is inside the platform box and the move
    /// is allowed.
    /// </summary>
    public bool CheckCollwidBoundary(Vector3 Pos)
    {
      if (SceneEnv.platform.body.BoundingBox.Contains(Pos) == ContainmentType.Contains)
        return true;
      return false;
    }

    public void HandleInput()
    {
      // Y toggles between first-person mode, which hides the avatar and uses a close offset, and
      // third-person mode, which shows the avatar and uses a far offset.
      if (Engine.GamePadDevice.WasButtonPressed(Buttons.Y))
      {
        if (!this.fpsCamOn)
        {
          this.fpsCamOn = true;
          this.camOffset = new Vector3(0.0f, 1f, 1.5f);
          this.camLookOffset = new Vector3(0.0f, 0.0f, -30f);
          this.missleLancherAim.body.Position = this.currentGun.body.Position;
          SceneEnv.avatarObject.Visibility = ObjectVisibility.None;
          SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.All;
        }
        else
        {
          this.fpsCamOn = false;
          this.camOffset = new Vector3(0.0f, 15f, 35f);
          this.camLookOffset = new Vector3(0.0f, 5f, 0.0f);
          // In third-person mode the aim drops 5 units unless the gun is already below y 5.
          this.missleLancherAim.body.Position = this.currentGun.body.Position.Y < 5.0 ? this.currentGun.body.Position : this.currentGun.body.Position - new Vector3(0.0f, 5f, 0.0f);
          this.missleLancherAim.sceneObject.Visibility = ObjectVisibility.None;
          SceneEnv.avatarObject.Visibility = ObjectVisibility.All;
          SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.All;
        }
      }
      // DPadRight wraps from the last entry to index 0 without checking IsBought. Otherwise it
      // moves one step only if that weapon is bought, and beeps if not. With 3 weapons, index 2
      // goes to 0.
      if (Engine.GamePadDevice.WasButtonPressed(Buttons.DPadRight))
      {
        if (Player.selectedWeapon == Player.lstAvailableWeapons.Count - 1)
          Player.selectedWeapon = 0;
        else if (Player.selectedWeapon < Player.lstAvailableWeapons.Count - 1)
        {
          if (Player.lstAvailableWeapons[Player.selectedWeapon + 1].IsBought)
          {
            ++Player.selectedWeapon;
          }
          else
          {
            Engine.GameSound.SoundName = "beep_sound_1";
            Engine.GameSound.PlaySound();
          }
        }
        // The chosen gun takes over the old gun's position and rotation and becomes both
        // currentGun and avatarProp. If the selection didn't change, the same gun is simply
        // reassigned to itself.
        this.gun = Player.lstAvailableWeapons[Player.selectedWeapon];
        if (this.gun != null)
        {
          this.gun.body.Position = this.currentGun.body.Position;
          this.gun.body.EulerRotation = this.currentGun.body.EulerRotation;
          this.gun.UpdateWorld();
          this.currentGun = this.gun;
          this.missleLancherAim.body.Position = this.currentGun.body.Position.Y < 5.0 ? this.currentGun.body.Position : this.currentGun.body.Position - new Vector3(0.0f, 5f, 0.0f);
          SceneEnv.avatarProp = this.currentGun;
          SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.None;
        }
        if (this.fpsCamOn)
        {
          this.rotation.X = MathHelper.Clamp(this.rotation.X, 0.07f, 0.5f);
          SceneEnv.avatarObject.Visibility = ObjectVisibility.None;
          SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.All;
        }
        else
        {
          this.missleLancherAim.sceneObject.Visibility = ObjectVisibility.None;
          SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.All;
        }
        // Both branches end with pitch in 0.07..0.5 after a DPadRight press.
        this.rotation.X = MathHelper.Clamp(this.rotation.X, 0.07f, 0.5f);
        SceneEnv.currentType = BrineLin.AnimationType.Walk;
      }
      // DPadLeft wraps from index 0 to the last entry only if that entry is bought. Otherwise it
      // steps down one only onto a bought weapon, and beeps if it can't move.
      if (Engine.GamePadDevice.WasButtonPressed(Buttons.DPadLeft))
      {
        if (Player.selectedWeapon == 0)
        {
          if (Player.lstAvailableWeapons[Player.lstAvailableWeapons.Count - 1].IsBought)
            Player.selectedWeapon = Player.lstAvailableWeapons.Count - 1;
          else
          {
            Engine.GameSound.SoundName = "beep_sound_1";
            Engine.GameSound.PlaySound();
          }
        }
        else if (Player.selectedWeapon > 0)
        {
          if (Player.lstAvailableWeapons[Player.selectedWeapon - 1].IsBought)
          {
            --Player.selectedWeapon;
          }
          else
          {
            Engine.GameSound.SoundName = "beep_sound_1";
            Engine.GameSound.PlaySound();
          }
        }
        this.gun = Player.lstAvailableWeapons[Player.selectedWeapon];
        if (this.gun != null)
        {
          this.gun.body.Position = this.currentGun.body.Position;
          this.gun.body.EulerRotation = this.currentGun.body.EulerRotation;
          this.gun.UpdateWorld();
          this.currentGun = this.gun;
          this.missleLancherAim.body.Position = this.currentGun.body.Position.Y < 5.0 ? this.currentGun.body.Position : this.currentGun.body.Position - new Vector3(0.0f, 5f, 0.0f);
          SceneEnv.avatarProp = this.currentGun;
          SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.None;
        }
        if (this.fpsCamOn)
        {
          this.rotation.X = MathHelper.Clamp(this.rotation.X, 0.07f, 1.57f);
          SceneEnv.avatarObject.Visibility = ObjectVisibility.None;
        }
        else
          this.missleLancherAim.sceneObject.Visibility = ObjectVisibility.None;
        // This clamp runs after the first-person clamp, so pitch always ends in 0.07..0.3 after a
        // DPadLeft press.
        this.rotation.X = MathHelper.Clamp(this.rotation.X, 0.07f, 0.3f);
        SceneEnv.currentType = BrineLin.AnimationType.Walk;
        SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.All;
      }
      // Cleared on every call, so the branch below runs on every frame the stick is moved, and
      // delta is 0.6 whenever the player moves.
      this.isMoving = false;

	  if (Engine.GamePadDevice.LeftStickPosition.X != 0.0 || Engine.GamePadDevice.LeftStickPosition.Y != 0.0)
	  {
		if (!this.isMoving)
		{
		  this.isMoving = true;
		  this.delta = 0.6f;
		}
		// Stick up is forward along -Z before the yaw rotation: stick (0,1) at yaw 0 gives a step
		// of (0,0,-0.6).
		this.tempX = Engine.GamePadDevice.LeftStickPosition.X * this.delta;
		this.tempZ = Engine.GamePadDevice.LeftStickPosition.Y * this.delta;
		this.tempPosition = new Vector3(this.tempX, 0.0f, -this.tempZ);
		this.tempPosition = Vector3.Transform(this.tempPosition, Matrix.CreateRotationY(this.rotation.Y));
		// The step is taken only if the target point is inside the platform and outside the
		// houses, visible snowmen and the water tank; otherwise it is dropped whole, with no
		// sliding. Only the current gun moves; other guns get its position when selected.
		if (this.CheckCollwidBoundary(this.currentGun.body.Position + this.tempPosition) && this.CheckCollwidHouses(this.currentGun.body.Position + this.tempPosition) && (this.CheckCollwidPermSnowMans(this.currentGun.body.Position + this.tempPosition) && this.CheckCollWithWaterTankBS(this.currentGun.body.Position + this.tempPosition)))
		{
		  this.calcTempPosition = this.currentGun.body.Position;
		  this.currentGun.body.Position += this.tempPosition;
		  this.missleLancherAim.body.Position = this.currentGun.body.Position;
		}
	  }

      // Turn rate is |x| × TurnSpeed per frame, multiplied by 1.25 when 0.2 < |x| < 0.6 and by 2
      // when |x| > 0.6. At |x| exactly 0.6, or at 0.2 and below, there is no turn. For example,
      // TurnSpeed 0.05 and |x| 0.8 give 0.08 rad per frame.
      if (Engine.GamePadDevice.IsButtonDown(Buttons.RightThumbstickRight))
      {
        rotationSpeed = Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) *
                        Engine.TurnSpeed;

        if ((Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X)) > 0.2f &&
            (Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X)) < 0.6f)

        {
          rotation.Y += rotationSpeed * 1.25f;
        }
        else if ((Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X)) > 0.6f)
        {
          rotation.Y += rotationSpeed * 2f;
        }
      }

      if (Engine.GamePadDevice.IsButtonDown(Buttons.RightThumbstickLeft))
      {
        rotationSpeed = Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X) *
                        Engine.TurnSpeed;

        if ((Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X)) > 0.2f &&
            (Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X)) < 0.6f)

        {
          rotation.Y -= rotationSpeed * 1.25f;
        }
        else if ((Math.Abs(Engine.GamePadDevice.State.ThumbSticks.Right.X)) > 0.6f)
        {
          rotation.Y -= rotationSpeed * 2f;
        }
      }

      // Pitch changes by 0.01 rad per frame, with InvertY flipping the sign, and is clamped to
      // -1..0.8 in both camera modes.
      if (Engine.KeyBoardDevice.IsKeyDown(Keys.Up) || Engine.GamePadDevice.IsButtonDown(Buttons.RightThumbstickUp))
      {
        if (!Engine.InvertY)
        {
          if (this.fpsCamOn)
          {
            rotation.X += 0.01f;
            rotation.X = MathHelper.Clamp(this.rotation.X, -1f, 0.8f);
          }
          else
          {
            rotation.X += 0.01f;
            rotation.X = MathHelper.Clamp(this.rotation.X, -1f, 0.8f);
          }
        }
        else
        {
          if (this.fpsCamOn)
          {
            rotation.X -= 0.01f;
            rotation.X = MathHelper.Clamp(this.rotation.X, -1f, 0.8f);
          }
          else
          {
            rotation.X -= 0.01f;
            rotation.X = MathHelper.Clamp(this.rotation.X, -1f, 0.8f);
          }
        }
      }
      if (Engine.KeyBoardDevice.IsKeyDown(Keys.Down) || Engine.GamePadDevice.IsButtonDown(Buttons.RightThumbstickDown))
      {
        if (!Engine.InvertY)
        {
          if (this.fpsCamOn)
          {
            rotation.X -= 0.01f;
            rotation.X = MathHelper.Clamp(this.rotation.X, -1f, 0.8f);
          }
          else
          {
            rotation.X -= 0.01f;
            rotation.X = MathHelper.Clamp(this.rotation.X, -1f, 0.8f);
          }
        }
        else
        {
          if (this.fpsCamOn)
          {
            rotation.X += 0.01f;
            rotation.X = MathHelper.Clamp(this.rotation.X, -1f, 0.8f);
          }
          else
          {
            rotation.X += 0.01f;
            rotation.X = MathHelper.Clamp(this.rotation.X, -1f, 0.8f);
          }
        }
      }

      // The wrapped pitch and yaw go to the gun and the aim; roll is always zero.
      this.currentGun.body.EulerRotation = new Vector3(Util.WrapAngle(this.rotation.X), Util.WrapAngle(this.rotation.Y), 0.0f);
      this.missleLancherAim.body.EulerRotation = new Vector3(Util.WrapAngle(this.rotation.X), Util.WrapAngle(this.rotation.Y), 0.0f);

      // Releasing B from level 2 onward spends one spare battery, but only when battery health is
      // 50 or lower. It restores the hero spotlight to 1.2 and battery health to 100 and shows a
      // message.
      if (Engine.GamePadDevice.WasButtonReleased(Buttons.B) && SceneEnv.currentLevel > 1)
      {
        if (SceneEnv.NoOfBatteriesPresent > 0 && SceneEnv.BatteryHealth <= 50.0)
        {
          --SceneEnv.NoOfBatteriesPresent;
          SceneEnv.spotLightOfHero.Intensity = 1.2f;
          SceneEnv.BatteryHealth = 100f;
          SceneEnv.showMessageNow = true;
          SceneEnv.messageString = "Battery Replaced";
          SceneEnv.messageStringVector = new Vector2(500f, 560f);
          if (Engine.GameSound.SoundName != "sound_16")
          {
            Engine.GameSound.SoundName = "sound_16";
            Engine.GameSound.PlaySound();
          }
        }
      }

      // Weapon props are drawn at scale 1 in first-person mode and at scale 2 otherwise.
      if (this.fpsCamOn)
      {
        SceneEnv.propPistol.body.Scale = new Vector3(1f);
        SceneEnv.propUGI.body.Scale = new Vector3(1f);
        SceneEnv.propMachineGun.body.Scale = new Vector3(1f);
        SceneEnv.propLaserGun.body.Scale = new Vector3(1f);
        SceneEnv.propMissileLancher.body.Scale = new Vector3(1f);
      }
      else
      {
        SceneEnv.propPistol.body.Scale = new Vector3(2f);
        SceneEnv.propUGI.body.Scale = new Vector3(2f);
        SceneEnv.propMachineGun.body.Scale = new Vector3(2f);
        SceneEnv.propLaserGun.body.Scale = new Vector3(2f);
        SceneEnv.propMissileLancher.body.Scale = new Vector3(2f);
      }
      // Shows only the prop that matches the current gun, 5 units above it and with its rotation.
      // If the current gun is none of the five named guns, the props are left as they were.
      if (this.currentGun == this.pistol)
      {
        SceneEnv.propPistol.body.Position = this.currentGun.body.Position + new Vector3(0.0f, 5f, 0.0f);
        SceneEnv.propPistol.body.EulerRotation = this.currentGun.body.EulerRotation;
        SceneEnv.propPistol.UpdateWorld();
        SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.All;
        SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.None;
        SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.None;
        SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.None;
        SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.None;
      }
      else if (this.currentGun == this.UGI)
      {
        SceneEnv.propUGI.body.Position = this.currentGun.body.Position + new Vector3(0.0f, 5f, 0.0f);
        SceneEnv.propUGI.body.EulerRotation = this.currentGun.body.EulerRotation;
        SceneEnv.propUGI.UpdateWorld();
        SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.None;
        SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.All;
        SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.None;
        SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.None;
        SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.None;
      }
      else if (this.currentGun == this.machineGun)
      {
        SceneEnv.propMachineGun.body.Position = this.currentGun.body.Position + new Vector3(0.0f, 5f, 0.0f);
        SceneEnv.propMachineGun.body.EulerRotation = this.currentGun.body.EulerRotation;
        SceneEnv.propMachineGun.UpdateWorld();
        SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.None;
        SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.None;
        SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.All;
        SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.None;
        SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.None;
      }
      else if (this.currentGun == this.laserGun)
      {
        SceneEnv.propLaserGun.body.Position = this.currentGun.body.Position + new Vector3(0.0f, 5f, 0.0f);
        SceneEnv.propLaserGun.body.EulerRotation = this.currentGun.body.EulerRotation;
        SceneEnv.propLaserGun.UpdateWorld();
        SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.None;
        SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.None;
        SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.None;
        SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.All;
        SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.None;
      }
      else if (this.currentGun == this.missileLauncher)
      {
        SceneEnv.propMissileLancher.body.Position = this.currentGun.body.Position + new Vector3(0.0f, 5f, 0.0f);
        SceneEnv.propMissileLancher.body.EulerRotation = this.currentGun.body.EulerRotation;
        SceneEnv.propMissileLancher.UpdateWorld();
        SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.None;
        SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.None;
        SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.None;
        SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.None;
        SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.All;
      }
      // The U key and the trigger each spend one grenade per press. Each press starts a fresh
      // launch by resetting grenadeCounter.
      if (Engine.KeyBoardDevice.WasKeyPressed(Keys.U) || Engine.GamePadDevice.WasButtonPressed(Buttons.LeftTrigger))
      {
        if (SceneEnv.NoGrenadesLeft > 0)
        {
          this.isGranadeFired = true;
          this.killAliens = false;
          this.grenadeCounter = 0;
          --SceneEnv.NoGrenadesLeft;
        }
      }
      // When the launch timer reports 5 s, grenades are allowed and the reset timer's start flag
      // is cleared. When the reset timer then reports 5 s, grenades are disallowed again and the
      // launch timer's flag is cleared, so the two keep alternating.
      if (this.ChkForGrenadeLaunch.CheckTimeCounter(5f))
      {
        this.IsItOKtoGrenade = true;
        this.ChkForGrenadeTimeReset.timeFlagStart = false;
      }
      if (this.IsItOKtoGrenade && this.ChkForGrenadeTimeReset.CheckTimeCounter(5f))
      {
        this.IsItOKtoGrenade = false;
        this.ChkForGrenadeLaunch.timeFlagStart = false;
      }
      // Called every frame, even with no press, so grenades in flight keep moving and fuses keep
      // being checked.
      this.ThrowGrenade();
      // A semi-automatic gun arms one shot per press of Space or the right trigger. An automatic
      // gun fires while either is held and stops, laser included, when both are up. With no ammo,
      // a semi-automatic gun beeps once per press and an automatic one beeps every frame the
      // trigger is held.
      if (!this.currentGun.isAutomatic)
      {
        if (Engine.KeyBoardDevice.WasKeyPressed(Keys.Space) || Engine.GamePadDevice.WasButtonPressed(Buttons.RightTrigger))
        {
          if (this.currentGun.totalbullets > 0)
          {
            this.currentGun.isfired = true;
          }
          else
          {
            Engine.GameSound.SoundName = "beep_sound_1";
            Engine.GameSound.PlaySound();
          }
        }
      }
      else if (!Engine.KeyBoardDevice.IsKeyDown(Keys.Space) && !Engine.GamePadDevice.IsButtonDown(Buttons.RightTrigger))
      {
        this.currentGun.isfired = false;
        this.lasermodel.isActiveforLaser = false;
      }
      else if (this.currentGun.totalbullets > 0)
      {
        this.currentGun.isfired = true;
      }
      else
      {
        Engine.GameSound.SoundName = "beep_sound_1";
        Engine.GameSound.PlaySound();
      }
      // Fire uses the gun rotation just set above. MoveBullet then moves a bullet fired this frame
      // straight away, before it is drawn.
      this.Fire();
      this.MoveBullet();
      this.FireONLaserBullets();
      // The gun's final position becomes Position, which UpdatePlayerAvatarWorld uses to place the
      // avatar.
      this.Position = this.currentGun.body.Position;
    }
  }
}
