/*
 * Defines game entities that each tie a GameObject body to a Sunburn SceneObject, so the body's
 * position, Euler rotation and scale can become the renderer's world matrix.
 * SunburnObject.UpdateWorld is the only behaviour here: each call rebuilds sceneObject.World from
 * the body's current values, so the model only follows the body when it is called again. The
 * subclasses add public data fields such as ammunition counts, timers, health and positions, with
 * no logic of their own. TwoBuilding4Win and BloodPatch do not derive from SunburnObject and carry
 * no world matrix.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;

using YEngine;
using YuksekEngine.Terrain;

using SynapseGaming.LightingSystem.Effects;
using SynapseGaming.LightingSystem.Editor;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Physics;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Characters;
using SynapseGaming.LightingSystem.Particle_System;
using SynapseGaming.LightingSystem.PostProcessing;
using SynapseGaming.LightingSystem.DebugVisual;

using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;

using Vector3 = Microsoft.Xna.Framework.Vector3;
using Matrix = Microsoft.Xna.Framework.Matrix;

namespace GameTemplateUpdated
{
    /// <summary>
    /// Both body and sceneObject must be assigned before UpdateWorld is called, or it throws a
    /// NullReferenceException.
    /// </summary>
    public class SunburnObject
    {
        public GameObject body;
        public SceneObject sceneObject;
        /// <summary>
        /// UpdateWorld does not write this field; it sets sceneObject.World instead.
        /// </summary>
        public Matrix World;

        /// <summary>
        /// Chooses the rotation order used by UpdateWorld: true applies Z, then X, then Y; false
        /// applies Y, then X, then Z.
        /// </summary>
        public bool inverseWorld;

        /// <summary>
        /// XNA multiplies row vectors left to right, so each product rotates first, then scales,
        /// then translates. A non-uniform Scale therefore stretches along world axes after
        /// rotation. For example, with zero rotation, Scale 2 and Position (0,0,5), the point
        /// (1,0,0) ends at (2,0,5).
        /// </summary>
        public virtual void UpdateWorld()
        {
            // Rotations do not commute, so the two branches give different orientations whenever
            // more than one Euler angle is non-zero.
            if (inverseWorld)
            {
                sceneObject.World =
                    Matrix.CreateRotationZ(body.EulerRotation.Z) *
                    Matrix.CreateRotationX(body.EulerRotation.X) *
                    Matrix.CreateRotationY(body.EulerRotation.Y) *
                    Matrix.CreateScale(body.Scale) *
                    Matrix.CreateTranslation(body.Position);
            }
            else
            {
                sceneObject.World =
                    Matrix.CreateRotationY(body.EulerRotation.Y) *
                    Matrix.CreateRotationX(body.EulerRotation.X) *
                    Matrix.CreateRotationZ(body.EulerRotation.Z) *
                    Matrix.CreateScale(body.Scale) *
                    Matrix.CreateTranslation(body.Position);
            }
        }
    }

    public class Arrow : SunburnObject
    {
    }

    public class Base : SunburnObject
    {
    }

    /// <summary>
    /// This is Special Sunburn Class used for UFOBullets
    /// </summary>
    public class UFOBulletModel : SunburnObject
    {
        public Vector3 target;
        public Vector3 InitialPos;
    }

    public class Missile : SunburnObject
    {
        public MissileState missilestate;
    }

    public class Gun : SunburnObject
    {
        public int amunoWithPlayer;
        public Texture2D texture;
        public Texture2D armTexture;
        public Texture2D tabTexture;
        public Texture2D armtab;
        public Texture2D currentGunTex;
        
        public Texture2D ammunoTex;
       
        public bool isSelected;
        public bool IsBought;
        public string WeaponName;
        public string Info;
        public string soundName;
        public int AmmunoPrice;
        public int GunPrice;

        /// <summary>
        /// Each Gun gets its own bullet list and timer, because both are created when the instance
        /// is created. This includes every UFO.
        /// </summary>
        public List<Bullet> lstbullet = new List<Bullet>();
        public CheckTime timer = new CheckTime();
        public int totalbullets;
        public Vector2 pos;

        public Vector3 oldPos;
        public Vector3 oldRot;
        public bool isAutomatic;
        public bool isfired;
        public float fireInterVal;
        public float bulletSpeed;
        public string Name;

        public int GunIndex;
        /// <summary>
        /// These are starting values: 5 rounds left in the current box, 25 rounds per box and 25
        /// boxes. Nothing in this class changes them.
        /// </summary>
        public int noOfBulletsLeftInBox = 5;
        public int noOfRoundsPerBox = 25;
        public int noOfAmmunoBox = 25;
    }

    /// <summary>
    /// UFO inherits every Gun field, including the bullet list, timer and ammunition counts, along
    /// with body and sceneObject from SunburnObject.
    /// </summary>
    public class UFO : Gun
    {
        public bool Activated;
        public bool IsAttack;
        public bool IsBorn;
        public bool CanDoStealth;
        public bool IsInStealth;
        public bool Oscon;
        public int Health;
        /// <summary>
        /// Ypos starts at 2. The other UFO fields start at their type defaults: false, 0 or the
        /// zero vector.
        /// </summary>
        public float Ypos = 2;
        public bool IsUFOBurned;
        public Vector3 originalPosition;
        public bool IsDead;
        public bool IsCounted;

        public bool isVisible;
        public float upperHeightLimit;
        public float lowerHeightLimit;
    }
    
    public class Snowball1 : SunburnObject
    {
        
    }
    public class Snowball2 : SunburnObject
    {
        
    }

    public class Building4Win : SunburnObject
    {
        public float Health;
        public int zombiesHidingNo;
    }

    /// <summary>
    /// Pairs two Building4Win instances without being a SunburnObject itself, so each building's
    /// UpdateWorld must be called separately.
    /// </summary>
    public class TwoBuilding4Win 
    {
        public Building4Win damagedBuilding;
        public Building4Win goodBuildling;
        
    }

    /// <summary>
    /// For all cable cars and all lifts and all other similar objects
    /// </summary>
    public class CableCarLiftObject : SunburnObject
    {
        public Vector3 basePosition;
        public Vector3 topPosition;
        public bool isPositionUp;
        public bool canMove;
    }

    /// <summary>
    /// for bloodPlane used in building 3
    /// </summary>
    public class BloodPlane : SunburnObject
    {
        public CheckTime bpTC = new CheckTime();
        public bool isVisible;
    }

    /// <summary>
    /// used in respwanPosition Type Screens
    /// </summary>
    public class BloodPatch
    {
        /// <summary>
        /// Holds a Rectangle and a texture instead of a body and scene object, so no world matrix
        /// applies to it.
        /// </summary>
        public Rectangle bloodPatchRectangle;
        public Texture2D bloodPatchTex;
        public bool isBloodPatchOn;
    }


    public class SnowManSample : SunburnObject
    {
        public CheckTime snowManCT = new CheckTime();
        public int snowBlastModelNumber;
        /// <summary>
        /// The counter value starts at 10, while snowManCT is a fresh CheckTime for each instance.
        /// </summary>
        public float timeForCounter = 10;

    }

    public class ZombieHeap : SunburnObject
    {
        public CheckTime genrateSZCT = new CheckTime();
        public bool CanBurnZombieHeap;
        public bool IsZombieHeapBurnt;
        public bool ZombieHeapBurningDone;
        public bool GenerateSecurityZombies;
        /// <summary>
        /// fireCircle has its own body and scene object. Updating the heap's world does not move
        /// it, so its own UpdateWorld must be called.
        /// </summary>
        public SunburnObject fireCircle;

    }

    public class SnowBlastModel : SunburnObject
    {
        public CheckTime snowBlastCT = new CheckTime();

        public bool IsAlive;
    }

    public class LampPost : SunburnObject
    {
    }

    /// <summary>
    /// Chimney class for chimney falling dust device
    /// </summary>
    public class Chimney : SunburnObject
    {
        /// <summary>
        /// Chimney only stores these vectors and the distance, and relies on the inherited
        /// UpdateWorld for its model.
        /// </summary>
        public Vector3 zombieBasePosition;
        public float activateDistance;

        public Vector3 jumpDirectionVector;
        public Vector3 jumpDownDirectionVector;

        public Vector3 zombieRotation;
    }

}
