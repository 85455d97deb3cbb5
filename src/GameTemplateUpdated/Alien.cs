/*
 * Runs one enemy through a per-frame state machine: it spawns on open ground, in a house, in a
 * snowman or in a chimney, then walks toward the player's gun or a civilian, attacks on contact,
 * jumps out of a chimney, dies when hit by a bullet or the laser, and finally goes invisible until
 * it is regenerated. Update is the per-frame entry point and calls MoveAliens and then
 * FreeUpTheAlien. ReGenerateThisAlien resets the flags, picks a start spot by theme and level,
 * picks a target and scales speed and fire-ball range by level. Scores, money, health, blood
 * decals, per-house patch counts and spawn counters are shared through the static SceneEnv and
 * Player. GenerateFireBalls launches a projectile that MoveFireBalls then advances on each call.
 */
using System;
using System.Linq;
using YEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SynapseGaming.LightingSystem.Core;

namespace GameTemplateUpdated
{
    /// <summary>
    /// States that MoveAliens switches on. Walk and Hide are set at regeneration, Attack and Dead
    /// come from distance and hit checks, Jump comes from Hide, and None leaves the body invisible
    /// so Update skips it.
    /// </summary>
    public enum AlienState
    {
        Walk,
        Attack,
        Hide,
        Jump,
        Dead,
        None
    }
    /// <summary>
    /// Each instance keeps its own position, flags and timers, but it reads and writes the shared
    /// scene statics in SceneEnv and Player, so the outcome for one alien depends on what other
    /// aliens have already claimed, such as house slots and blood planes.
    /// </summary>
    public class Alien
    {
        /// <summary>
        /// Static field, so this single reference is shared by every Alien instance.
        /// </summary>
        public static SunburnObject AlienBody;
        public SunburnObject blades;
        public SunburnObject AlienLasergun;
        public SunburnObject FireBall;

        /// <summary>
        /// The start and end points are captured when a ball is launched. The direction is their
        /// raw difference and is normalized again on every move step.
        /// </summary>
        public Vector3 FireBallStartPosition;
        public Vector3 FireBallEndPosition;
        public Vector3 FireBallMoveDirection;
        /// <summary>
        /// While this is true, GenerateFireBalls will not launch another ball. MoveFireBalls clears
        /// it on a hit or once the ball leaves its range.
        /// </summary>
        public bool FireBallOn;
        /// <summary>
        /// Raises the fire ball's launch point and its aim point 4 units above the alien's body and
        /// the target's position.
        /// </summary>
        public Vector3 fireBallOffset=new Vector3(0,4,0);
        /// <summary>
        /// Polled by the Dead state with 0.5; when CheckTimeCounter reports that the time has
        /// elapsed, the alien switches to None and drops a blood decal.
        /// </summary>
        public CheckTime Chktime = new CheckTime();

        public Camera camera;
        public AlienState state;
        public Player player;

        /// <summary>
        /// Animated model. Its position and Rotation are changed directly each frame and pushed
        /// into the scene by UpDateWorld at the end of MoveAliens.
        /// </summary>
        public AnimationGO body;
        /// <summary>
        /// Normal walk step per frame. ReGenerateThisAlien overwrites it with 0.3 + 0.02 × level,
        /// so level 5 gives 0.4.
        /// </summary>
        public float speed=0.4f;

        /// <summary>
        /// Per-frame displacement, found by normalizing the direction to the waypoint and scaling
        /// it by the chosen speed.
        /// </summary>
        public Vector3 walkStep;
        /// <summary>
        /// Position snapshot taken when a target is chosen. It does not follow a moving civilian or
        /// gun until a target is chosen again.
        /// </summary>
        public Vector3 targetPosition;

        /// <summary>
        /// Index into alienDeathSounds, drawn in the Dead state. It is static, so all aliens
        /// overwrite the same value.
        /// </summary>
        public static int randAlienSound;
        public static string[] alienDeathSounds={"zombie_cry_1","alien_sound_2","alien_sound_3"};

        /// <summary>
        /// Stops the Dead state from picking and playing a death sound more than once; it is
        /// cleared on regeneration.
        /// </summary>
        public bool deathSoundDone=false;
        /// <summary>
        /// Firing range. Regeneration sets it to 40 + 2 × level, so level 5 gives 50, and a ball is
        /// dropped once it has travelled the range plus 10.
        /// </summary>
        public float fireBallDistance=40f;

        /// <summary>
        /// Hiding flags set by the spawn-position methods. While an alien hides in a house or
        /// snowman, IsFreedUp is false and it idles until the gun comes within 40 units.
        /// </summary>
        public bool IsHidingInsideTheHouse = false;
        public bool IsHidingInsideSnowMan = false;
        public bool IsHidingInChimeny = false;
        public bool IsTargettingTheCivilian = false;
        /// <summary>
        /// HousePositionNumber indexes SceneEnv.bloodPatchesCount, lstBuildingHealths,
        /// lstBuildingBasePositions and, in most snowman spawns, lstSnowMans. The slot therefore
        /// has to exist in all of the lists that the chosen path touches.
        /// </summary>
        public int ChimneyPositionNumber = 0;
        public int HousePositionNumber = 0;
        public int SnowManPositionNumber = 0;

        /// <summary>
        /// Copied from the chosen chimney. DoJumpFromUp moves along the first vector until the
        /// alien is 10 units up, then along the second.
        /// </summary>
        public Vector3 jumpVectorForChimney;
        public Vector3 jumpDownVectorForChimeny;

        /// <summary>
        /// IsFreedUp lets the Walk state move the alien. IsStuckUp marks an alien held by a Wipeout
        /// blood circle, so that only those aliens are released when they leave the circle.
        /// </summary>
        public bool IsFreedUp = false;
        public bool IsStuckUp = false;
        /// <summary>
        /// Makes the jump animation and sound start only on the first Jump frame; it is cleared on
        /// landing and on reset.
        /// </summary>
        public bool isJumpHappenedOnce = false;

        private int randEnemyStartPosition = 0;
        private int randomSnowHouseSelect = 0;
        private int randScriptBasePoint = 0;
        private int randomManWomanTargetPos = 0;
        private int randomTargetPos = 0;
        private int bloodPlaneNumber = 0;

        public float deltaX=0.6f;
        public float deltaY=1.1f;

        /// <summary>
        /// One-frame hand-off flags for the chimney jump. Hide sets moveUpEnemy, MoveAliens turns
        /// it into jumpIsOn, DoJumpFromUp turns that into jumpStartNow, and landing sets jumpDone,
        /// which MoveAliens consumes to return to Walk.
        /// </summary>
        public bool moveUpEnemy = false;
        public bool jumpDone = false;
        public bool jumpIsOn = false;
        public bool jumpStartNow = false;
        public Vector3 jumpDirection;
        public Vector3 jumpStartPosition;

        public CheckTime ChkTimeForJump = new CheckTime();
        /// <summary>
        /// How long a chimney alien waits in Hide, set at regeneration to 4 + an integer draw from
        /// GetRandomInt(6, 8) times a random float. For example, 6 × 0.5 gives 7.
        /// </summary>
        public float randomJumpTimeFactor = 0;
        /// <summary>
        /// In the non-Wipeout walk, a waypoint draw is repeated while the waypoint counts as
        /// contained in this box, so only points judged outside it are kept.
        /// </summary>
        public BoundingBox bb = new BoundingBox(new Vector3(-300, 0, 300), new Vector3(300, 100, -300));
        /// <summary>
        /// When true, the walk step uses the faster 0.5 + 0.01 × level instead of speed. For
        /// example, level 10 gives 0.6 units per frame.
        /// </summary>
        public bool specialSpeedDecision = false;
        public bool IsCloseToHero = false;
        /// <summary>
        /// Refreshed by Update on every visible frame, before the alien moves. The Wipeout walk
        /// compares it with 20 to choose between circling and charging.
        /// </summary>
        public float distanceBetweenHero=0;
        /// <summary>
        /// While true, the current waypoint is kept. It is cleared when the waypoint is reached, on
        /// death and at the end of the Dead timer, which forces a fresh draw.
        /// </summary>
        public bool hasWaypoint=false;

        private Vector3 curPos;
        private Vector3 waypoint;
        private int randomInt;
        private float distance=0;

        /// <summary>
        /// Set once the climb reaches 10 units, so the switch to the downward vector happens only
        /// once per jump.
        /// </summary>
        public bool jumpTowardsGnd=false;

        /// <summary>
        /// Random snowman index used by the level 3 and level 16 placements, instead of the house
        /// index.
        /// </summary>
        private int snowManPosition = 0;

       
        /// <summary>
        /// Per-frame entry. A body with visibility None is skipped entirely, so an alien in state
        /// None stays hidden and frozen until ReGenerateThisAlien makes it visible again.
        /// </summary>
        public void Update()
        {
            if (body.AnimationSceneObject.Visibility != ObjectVisibility.None)
            {
                // Measured to the gun's position before MoveAliens runs, so the Wipeout walk's
                // 20-unit test uses the alien's position from the previous frame.
                distanceBetweenHero = Vector3.Distance(body.position, player.currentGun.body.Position);

                // In the Wipeout theme an alien is held in place while it stands within 10 units
                // of a visible blood circle inside a hidden blood box, and is released as soon as
                // it leaves. Only an alien the circle held is released here, so one hiding in a
                // snowman or a house stays hidden.
                if (SceneEnv.gameTheme == GameTheme.Wipeout)
                {
                    if (CheckCollisionWithBloodCircles(this) == true)
                    {
                        IsFreedUp = false;
                        IsStuckUp = true;

                    }
                    else if (IsStuckUp)
                    {
                        IsFreedUp = true;
                        IsStuckUp = false;
                    }
                }


                // MoveAliens runs before FreeUpTheAlien, so a release made this frame only lets
                // the alien walk on the next frame.
                MoveAliens();
                FreeUpTheAlien();

             
                
                
            }
            else
            {
            
            }       
           
        }

        /// <summary>
        /// Releases aliens hidden in a house or snowman once the gun is within 40 units. It lowers
        /// that slot's blood patch count, which frees room because spawns into a house are refused
        /// at a count of 3, and then picks a fresh target. Outside the level script scene, aliens
        /// stay hidden until this distance test passes.
        /// </summary>
        public void FreeUpTheAlien()
        {

            if (IsHidingInsideTheHouse)
            {

                if (Vector3.Distance(body.position, player.currentGun.body.Position) <= 40)
                {
                    IsFreedUp = true;
                    IsStuckUp = false;
                    IsHidingInsideTheHouse = false;
                    // Guarded so that the count never goes below zero. Some spawn paths put an
                    // alien in hiding without incrementing this count.
                    if (SceneEnv.bloodPatchesCount[HousePositionNumber] > 0)
                    {
                        SceneEnv.bloodPatchesCount[HousePositionNumber] -= 1;
                    }

                    ChooseRightTargetPositions();
                }

                // Runs every frame while the alien stays hidden in the house, so the building
                // loses 0.01 per frame; 100 frames cost 1.0. The list is indexed by
                // HousePositionNumber, but only when it has entries.
                if (SceneEnv.lstBuildingHealths.Count > 0)
                {
                    SceneEnv.lstBuildingHealths[HousePositionNumber] -= 0.01f;
                }

            }

            if (IsHidingInsideSnowMan)
            {

                // Same 40-unit release as for houses. It decrements the patch count at
                // HousePositionNumber, the index that most snowman spawn paths incremented.
                if (Vector3.Distance(body.position, player.currentGun.body.Position) <= 40)
                {
                    IsFreedUp = true;
                    IsHidingInsideSnowMan = false;
                    if (SceneEnv.bloodPatchesCount[HousePositionNumber] > 0)
                    {
                        SceneEnv.bloodPatchesCount[HousePositionNumber] -= 1;
                    }

                    ChooseRightTargetPositions();
                }
            }

            // While the level script scene is still running, every alien is forced free on every
            // frame, so no hiding state can hold it.
            if (SceneEnv.LevelScriptSceneDone == false)
            {
                IsFreedUp = true;
            }

          



        }

        /// <summary>
        /// Used only for script-scene spawns; it replaces the gun or civilian choice with a fixed
        /// level point.
        /// </summary>
        public void ChooseRightTargetPoistionsForScriptScene()
        {
            targetPosition = LevelBasedScriptScenePoints();
            
        }

        /// <summary>
        /// A fresh draw is made on every call. On level 1, a draw of 0 picks the first fixed point
        /// and any other value picks the second; level 2 has a single point, and any other level
        /// returns the origin.
        /// </summary>
        public Vector3 LevelBasedScriptScenePoints()
        {
            randScriptBasePoint=RandomVarClass.GetRandomInt(0, 2);
           switch(SceneEnv.currentLevel)
           {
               case 1:
                   if (randScriptBasePoint == 0)
                   {
                       return new Vector3(-360, 0, -420);
                   }
                   else
                   {
                       return new Vector3(-280, 0, -250);
                   }
               case 2:
                    return new Vector3(-120, 0, -420);
               default:
                    return Vector3.Zero;
           }
        
        }

        /// <summary>
        /// Only a draw of 0 aims at a civilian: the man if he is present this level, otherwise the
        /// woman, and otherwise the gun. Every other draw aims at the gun. IsTargettingTheCivilian
        /// tells the Attack state whose distance to measure and whose health to drain.
        /// </summary>
        public void ChooseRightTargetPositions()
        {
          
            
            randomTargetPos = RandomVarClass.GetRandomInt(0,4);

            if (randomTargetPos == 0)//civilian
            {


                if (SceneEnv.IsManPresentPerLevel)
                {
                    targetPosition = SceneEnv.Man1.body.Position;
                    IsTargettingTheCivilian = true;
                }
                else if (SceneEnv.IsWomanPresentPerLevel)
                {
                    targetPosition = SceneEnv.Woman1.body.Position;
                    IsTargettingTheCivilian = true;
                }
                else
                {
                    targetPosition = player.currentGun.body.Position;
                    IsTargettingTheCivilian = false;
                }
            }
            else
            {
                targetPosition = player.currentGun.body.Position;
                IsTargettingTheCivilian = false;
            }
        }


        /// <summary>
        /// Like ChooseRightTargetPositions, but it first checks whether any civilian exists. A draw
        /// of 0 then picks a civilian, and when both civilians are present a second draw picks
        /// between the man and the woman.
        /// </summary>
        public void ChooseRightTargetPositionsBackup()
        {
            if (SceneEnv.IsManPresentPerLevel == true || SceneEnv.IsWomanPresentPerLevel == true)
            {
                randomTargetPos = RandomVarClass.GetRandomInt(0, 2);

                if (randomTargetPos == 0)//civilian
                {

                    if (SceneEnv.IsManPresentPerLevel == true && SceneEnv.IsWomanPresentPerLevel == true)
                    {
                        randomManWomanTargetPos = RandomVarClass.GetRandomInt(0, 2);
                        if (randomManWomanTargetPos == 0)
                        {
                            targetPosition = SceneEnv.Man1.body.Position;
                            IsTargettingTheCivilian = true;
                        }
                        else
                        {
                            targetPosition = SceneEnv.Woman1.body.Position;
                            IsTargettingTheCivilian = true;
                        }
                    }
                    else if(SceneEnv.IsManPresentPerLevel == true)
                    {
                        targetPosition = SceneEnv.Man1.body.Position;
                        IsTargettingTheCivilian = true;
                    }
                    else if (SceneEnv.IsWomanPresentPerLevel == true)
                    {
                        targetPosition = SceneEnv.Woman1.body.Position;
                        IsTargettingTheCivilian = true;
                    }

                }
                else
                {
                    targetPosition = player.currentGun.body.Position;
                    IsTargettingTheCivilian = false;
                }
            }
            else
            {
                targetPosition = player.currentGun.body.Position;
                IsTargettingTheCivilian = false;
            }
 
        }
        public void ParticleSystemDraw()
        {
           
        }

       
        /// <summary>
        /// Scans every blood box and returns on the first match. A box counts only while the box
        /// itself is hidden and its circle is visible, and only when the alien's body is within 10
        /// units of the circle's position.
        /// </summary>
        private bool CheckCollisionWithBloodCircles(Alien alien)
        {
            for (int i = 0; i < SceneEnv.lstBloodBoxes.Count; i++)
            {
                if (SceneEnv.lstBloodBoxes[i].sceneObject.Visibility == ObjectVisibility.None)//bloodbox 
                {
                    if (SceneEnv.lstBloodBoxes[i].bloodCircle.sceneObject.Visibility != ObjectVisibility.None)//bloodcircle within it
                    {
                       

                        if (Vector3.Distance(body.position, SceneEnv.lstBloodBoxes[i].bloodCircle.body.Position) <= 10)//alien hits bloodbox within distance
                        {
                            return true;                           
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns on the first active bullet whose bounding box overlaps the alien's box. That
        /// bullet is hidden, moved back to the gun and deactivated, so one bullet cannot kill two
        /// aliens.
        /// </summary>
        private bool CheckCollwidBullets(Alien alien)
        {

            for (int i = 0; i < player.currentGun.lstbullet.Count; i++)
            {
                if (player.currentGun.lstbullet[i].isActive == true && player.currentGun.lstbullet[i].body.BoundingBox.Intersects(alien.body.BoundingBox))
                {
                    player.currentGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.None;
                    player.currentGun.lstbullet[i].body.Position = player.currentGun.body.Position;
                    player.currentGun.lstbullet[i].isActive = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Performs one state-machine step, then handles a finished chimney jump and rebuilds the
        /// world matrix. The order matters: the lift requested by Hide is applied before the switch
        /// so that the Jump case sees jumpIsOn, and jumpDone is handled after the switch so that
        /// the landing frame ends in Walk.
        /// </summary>
        public void MoveAliens()
        {
            if (moveUpEnemy)
            {
                // Applied once. It raises the alien by the scene's jump offset before the jump
                // starts, so DoJumpFromUp records its start position from this raised point.
                body.position += SceneEnv.jumpUpOffset;
                moveUpEnemy = false;
                jumpIsOn = true;
            }


            switch (state)
            {
                case AlienState.Walk://moving towards the catman
                    // Only a visible alien walks. An alien that is not freed plays Idle in the
                    // else branch below but can still be shot.
                    if (body.AnimationSceneObject.Visibility != ObjectVisibility.None)
                    {
                        if (IsFreedUp == true)
                        {
                            if (SceneEnv.gameTheme == GameTheme.Wipeout)
                            {
                                // Wipeout aims at the gun's live position rather than at
                                // targetPosition, and switches to Attack when the alien is within
                                // 3 units of it.
                                if (Vector3.Distance(body.position, player.currentGun.body.Position) < 3)//Alien Attack State
                                {
                                    state = AlienState.Attack;
                                }
                                else//play walk animation in walk state
                                {
                                    if (body.animationController.AnimationClip.Name != "Walk")
                                        body.PlayAnimation("Walk", new TimeSpan(0));

                                    curPos = body.position;
                                    // From 20 units or more, the alien walks to a random point on
                                    // a ring 10 to 40 units around the gun and keeps that point
                                    // until it gets there. Closer in, it heads straight at the gun
                                    // at the faster speed.
                                    if (distanceBetweenHero >= 20)
                                    {
                                        specialSpeedDecision = false;
                                        if (hasWaypoint == false)
                                        {
                                            // Uses SceneEnv.GetPosInACircle, not this class's
                                            // method of the same name, with a whole-degree angle
                                            // between 0 and 359 converted to radians.
                                            waypoint = SceneEnv.GetPosInACircle(player.currentGun.body.Position, 10, 40, MathHelper.ToRadians(RandomVarClass.GetRandomInt(0, 359)));
                                            hasWaypoint = true;
                                        }
                                        
                                    }
                                    else
                                    {
                                        waypoint = player.currentGun.body.Position;
                                        specialSpeedDecision = true;
                                    }
                                    // Once the alien is within 1 unit of the waypoint, it stops
                                    // for this frame and the next frame draws a new point.
                                    if (Vector3.Distance(waypoint, body.position) <= 1)
                                    {
                                        hasWaypoint = false;
                                    }
                                    else
                                    {
                                        if (specialSpeedDecision == true)
                                        {
                                           
                                            // Faster step that grows with the level, for example
                                            // 0.5 + 3 × 0.01 = 0.53 units per frame on level 3.
                                            walkStep = Vector3.Normalize(waypoint - curPos) * (0.5f + (SceneEnv.currentLevel * 0.01f));
                                        }
                                        else
                                        {
                                            walkStep = Vector3.Normalize(waypoint - curPos) * speed;
                                        }

                                        body.position += walkStep;
                                        // Only the yaw from Util.AngleTo is used, measured between
                                        // the waypoint and the position before this step, so the
                                        // alien stays upright.
                                        body.Rotation = new Vector3(0, Util.AngleTo(waypoint, curPos).Y, 0);
                                    }
                                }

                                //check collisionwith bullets
                                if ((CheckCollwidBullets(this) == true) || ChkCollwidLaserbullet(this))
                                {
                                    // A bullet or laser hit awards 100 points and 100 money,
                                    // counts the kill and switches to Dead. The || means the laser
                                    // is tested only when no bullet was consumed.
                                    SceneEnv.showScore = true;
                                    SceneEnv.scoreString = "100";
                                    SceneEnv.NoofAliensShot++;
                                    SceneEnv.Score += 100;
                                    Player.MoneyLeft += 100;

                                    state = AlienState.Dead;


                                    // Configures the shared debris system for a short red blood
                                    // burst. Because the system is shared, the most recent kill on
                                    // a frame decides its settings.
                                    SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 10;
                                    SceneEnv.DebrisParticleSystem.LifeTimeOfParticles = 0.5f;
                                    SceneEnv.DebrisParticleSystem.ForceToApply = new Vector3(0, -20, 0);
                                    SceneEnv.DebrisParticleSystem.SetTexture("TexturesNew/blood_2");
                                    SceneEnv.DebrisParticleSystem.EndColorOfUser = Color.Red;
                                    // The burst starts 4 units above the body's position, and the
                                    // camera position is copied in for the particle system.
                                    SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = body.position + new Vector3(0, 4, 0);
                                    SceneEnv.DebrisParticleSystem.CameraPosition = Engine.camera.Position;


                                }


                            }
                            else
                            {
                                // Outside Wipeout, the alien switches to Attack within 3 units of
                                // the targetPosition snapshot, not the live position of the gun or
                                // civilian.
                                if (Vector3.Distance(body.position, targetPosition) < 3)//Alien Attack State
                                {
                                    state = AlienState.Attack;
                                }
                                else//play walk animation in walk state
                                {

                                    if (body.animationController.AnimationClip.Name != "Walk")
                                        body.PlayAnimation("Walk", new TimeSpan(0));
                                    //check if not colliding clear the create random point dirvec3 - setup exit condition
                                    if (hasWaypoint == false)
                                    {
                                        // Picks a waypoint when none is held. Within 100 units of
                                        // the target, a GetRandomInt(-5, 5) draw above 0 heads
                                        // straight for the target at the faster speed; otherwise
                                        // the waypoint is a ring point 10 to 25 units out at
                                        // normal speed. Beyond 100 units, the ring is 10 to 50
                                        // units out at the faster speed. The draw repeats while
                                        // the point counts as contained in bb.
                                        do
                                        {
                                            curPos = body.position;
                                            if (Vector3.Distance(targetPosition, curPos) <= 100)
                                           {
                                                if (RandomVarClass.GetRandomInt(-5, 5) > 0)
                                                {
                                                    waypoint = targetPosition;
                                                    specialSpeedDecision = true;
                                                }
                                                else
                                                {
                                                    waypoint = GetPosInACircle(targetPosition, 10, 25, MathHelper.ToRadians(RandomVarClass.GetRandomInt(0, 359)));
                                                    specialSpeedDecision = false;
                                                }

                                            }
                                            else
                                            {
                                                waypoint = GetPosInACircle(targetPosition, 10, 50, MathHelper.ToRadians(RandomVarClass.GetRandomInt(0, 359)));
                                                specialSpeedDecision = true;
                                            }
                                        }
                                        while (bb.Contains(waypoint) == ContainmentType.Contains);


                                        // This class's GetPosInACircle puts Y one unit above the
                                        // centre, so the waypoint is flattened back onto the
                                        // ground plane.
                                        waypoint.Y = 0;
                                        hasWaypoint = true;
                                    }

                                    // Stored in a field; the test on the next line computes the
                                    // distance again.
                                    distance = Vector3.Distance(waypoint, body.position);
                                    if (Vector3.Distance(waypoint, body.position) <= 1)
                                    {
                                        hasWaypoint = false;
                                    }
                                    else
                                    {
                                        //always point to hero only

                                        curPos = body.position;
                                        // Movement always heads for targetPosition, not the
                                        // waypoint. Because the waypoint is overwritten here, the reach
                                        // test on the next frame measures to the target, and the
                                        // waypoint only decides the speed choice.
                                        waypoint = targetPosition;
                                        if (specialSpeedDecision == true)
                                        {
                                            walkStep = Vector3.Normalize(waypoint - curPos) * (0.5f + (SceneEnv.currentLevel * 0.01f));
                                        }
                                        else
                                        {
                                            walkStep = Vector3.Normalize(waypoint - curPos) * speed;
                                        }

                                        body.position += walkStep;
                                        body.Rotation = new Vector3(0, Util.AngleTo(waypoint, curPos).Y, 0);

                                    }


                                }



                                //check collisionwith bullets
                                if ((CheckCollwidBullets(this) == true) || ChkCollwidLaserbullet(this))
                                {
                                    // This is the hit handling for the non-Wipeout walk, with the
                                    // same reward and blood burst as in Wipeout, so a change to
                                    // scoring has to be made in each state's copy.
                                    SceneEnv.showScore = true;
                                    SceneEnv.scoreString = "100";
                                    SceneEnv.NoofAliensShot++;
                                    SceneEnv.Score += 100;
                                    Player.MoneyLeft += 100;

                                    state = AlienState.Dead;


                                    SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 10;
                                    SceneEnv.DebrisParticleSystem.LifeTimeOfParticles = 0.5f;
                                    SceneEnv.DebrisParticleSystem.ForceToApply = new Vector3(0, -20, 0);
                                    SceneEnv.DebrisParticleSystem.SetTexture("TexturesNew/blood_2");
                                    SceneEnv.DebrisParticleSystem.EndColorOfUser = Color.Red;
                                    SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = body.position + new Vector3(0, 4, 0);
                                    SceneEnv.DebrisParticleSystem.CameraPosition = Engine.camera.Position;


                                }

                            }
                        }
                        else
                        {
                            // A held alien, one hiding or caught in a blood circle, shows Idle in
                            // place but can still be shot and scored.
                            if (body.animationController.AnimationClip.Name != "Idle")
                                body.PlayAnimation("Idle", new TimeSpan(0));

                            if ((CheckCollwidBullets(this) == true) || ChkCollwidLaserbullet(this))
                            {
                                SceneEnv.showScore = true;
                                SceneEnv.scoreString = "100";
                                SceneEnv.NoofAliensShot++;
                                SceneEnv.Score += 100;
                                Player.MoneyLeft += 100;

                                state = AlienState.Dead;


                                SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 10;
                                SceneEnv.DebrisParticleSystem.LifeTimeOfParticles = 0.5f;
                                SceneEnv.DebrisParticleSystem.ForceToApply = new Vector3(0, -20, 0);
                                SceneEnv.DebrisParticleSystem.SetTexture("TexturesNew/blood_2");
                                SceneEnv.DebrisParticleSystem.EndColorOfUser = Color.Red;
                                SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = body.position + new Vector3(0, 4, 0);
                                SceneEnv.DebrisParticleSystem.CameraPosition = Engine.camera.Position;


                            }
                        }

                    }
                    break;

                case AlienState.Attack:// attacking the catman  

                    // For a civilian target the man is checked first, matching
                    // ChooseRightTargetPositions, which also prefers him when he is present.
                    if (IsTargettingTheCivilian == true)
                    {
                        if (SceneEnv.IsManPresentPerLevel == true)
                        {
                            // If the man has moved more than 3 units away, the alien goes back to
                            // Walk with a newly chosen target, which may now be the gun.
                            if (Vector3.Distance(body.position, SceneEnv.Man1.body.Position) > 3)//when far stop attacking go walk state
                            {
                                state = AlienState.Walk;
                                ChooseRightTargetPositions();
                            }
                            else//play attack ani in attack state
                            {
                                if (body.animationController.AnimationClip.Name != "Attack")
                                    body.PlayAnimation("Attack", new TimeSpan(0));

                                // Drains 0.05 per frame only while the man's health is above 1, so
                                // contact alone cannot bring it far below 1.
                                if (SceneEnv.Man1.Health > 1)
                                {
                                    if (SceneEnv.currentLevel < 6)
                                    {
                                        SceneEnv.Man1.Health -= 0.05f;
                                    }
                                    else
                                    {
                                        SceneEnv.Man1.Health -= 0.05f;
                                    }
                                    SceneEnv.IsManGettingAttacked = true;

                                    // The help sound plays once and then stays suppressed while
                                    // manSoundCanDo remains true.
                                    if (SceneEnv.manSoundCanDo == false)
                                    {
                                        Engine.GameSound.SoundName = "help";
                                        Engine.GameSound.PlaySound();

                                        SceneEnv.manSoundCanDo = true;
                                    }

                                }
                                // Both rumble motors are set to zero during a civilian attack, so
                                // only attacks on the player make the gamepad vibrate.
                                Engine.GamePadDevice.leftMotor = 0.0f;
                                Engine.GamePadDevice.rightMotor = 0.0f;
                            }
                        }
                        else if (SceneEnv.IsWomanPresentPerLevel == true)
                        {
                            // This case runs only when no man is present. It measures the distance
                            // to the woman and drains her health in the same way.
                            if (Vector3.Distance(body.position, SceneEnv.Woman1.body.Position) > 3)//when far stop attacking go walk state
                            {
                                state = AlienState.Walk;
                                ChooseRightTargetPositions();
                            }
                            else//play attack ani in attack state
                            {
                                if (body.animationController.AnimationClip.Name != "Attack")
                                    body.PlayAnimation("Attack", new TimeSpan(0));

                                if (SceneEnv.Woman1.Health > 1)
                                {
                                    if (SceneEnv.currentLevel < 6)
                                    {
                                        SceneEnv.Woman1.Health -= 0.05f;
                                    }
                                    else
                                    {
                                        SceneEnv.Woman1.Health -= 0.05f;
                                    }
                                    // This flag is set here too, so any code that reads it sees
                                    // both civilians as "the man".
                                    SceneEnv.IsManGettingAttacked = true;

                                    // The woman's help sound is guarded by its own flag and plays
                                    // once while that flag stays true.
                                    if (SceneEnv.womanSoundCanDo == false)
                                    {
                                        Engine.GameSound.SoundName = "help";
                                        Engine.GameSound.PlaySound();

                                        SceneEnv.womanSoundCanDo = true;
                                    }

                                }

                                Engine.GamePadDevice.leftMotor = 0.0f;
                                Engine.GamePadDevice.rightMotor = 0.0f;



                            }
                        }

                    }
                    else
                    {


                        //when far stop attacking go walk state
                        if (Vector3.Distance(body.position, player.currentGun.body.Position) >= 3)
                        {
                            // At 3 or more units from the gun, the alien returns to Walk with a
                            // new target. Note the >= here against the strict > used for
                            // civilians.
                            state = AlienState.Walk;
                            ChooseRightTargetPositions();
                        }
                        else//play attack ani in attack state
                        {

                            //decrease player health                        
                            if (Player.Health > 1)
                            {
                                // Costs 0.5 per frame while health is above 1; from 100, it takes
                                // 198 frames to bring health down to 1.
                                Player.Health -= 0.5f;
                            }
                          


                            // Light rumble while the player is being hit. The zombie sound plays
                            // once and then stays suppressed while zombieSoundCanDo is true.
                            Engine.GamePadDevice.leftMotor = 0.2f;
                            Engine.GamePadDevice.rightMotor = 0.2f;
                            if (SceneEnv.zombieSoundCanDo == false)
                            {
                                Engine.GameSound.SoundName = "zombie_sound_1";
                                Engine.GameSound.PlaySound();

                                SceneEnv.zombieSoundCanDo = true;
                            }

                            if (body.animationController.AnimationClip.Name != "Attack")
                                body.PlayAnimation("Attack", new TimeSpan(0));
                        }


                    }


                    //check collisionwith bullets
                    if ((CheckCollwidBullets(this) == true) || ChkCollwidLaserbullet(this))
                    {
                        // Hits are checked on every Attack frame, including the frame that just
                        // switched back to Walk.
                        SceneEnv.showScore = true;
                        SceneEnv.scoreString = "100";
                        SceneEnv.NoofAliensShot++;
                        SceneEnv.Score += 100;
                        Player.MoneyLeft += 100;

                        state = AlienState.Dead;


                        SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 10;
                        SceneEnv.DebrisParticleSystem.LifeTimeOfParticles = 0.5f;
                        SceneEnv.DebrisParticleSystem.ForceToApply = new Vector3(0, -20, 0);
                        SceneEnv.DebrisParticleSystem.SetTexture("TexturesNew/blood_2");
                        SceneEnv.DebrisParticleSystem.EndColorOfUser = Color.Red;
                        SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = body.position + new Vector3(0, 4, 0);
                        SceneEnv.DebrisParticleSystem.CameraPosition = Engine.camera.Position;


                    }
                    break;
                case AlienState.Hide:
                    // The alien idles inside the chimney until the jump timer passes
                    // randomJumpTimeFactor. It then requests the lift for the next frame and
                    // enters Jump.
                    if (body.animationController.AnimationClip.Name != "Idle")
                        body.PlayAnimation("Idle", new TimeSpan(0));

                    if (ChkTimeForJump.CheckTimeCounter(randomJumpTimeFactor ))
                    {
                        moveUpEnemy = true;
                        state = AlienState.Jump;
                        IsHidingInChimeny = false;
                    }
                    

                    break;
                case AlienState.Jump:// jump out of chimney

                    // The animation and the whoosh start only on the first Jump frame. The sound
                    // is skipped if the shared sound player already holds that name.
                    if (isJumpHappenedOnce == false)
                    {
                        if(body.animationController.AnimationClip.Name != "Jump")
                            body.PlayAnimation("Jump", new TimeSpan(0));
                        isJumpHappenedOnce = true;

                        if(Engine.GameSound.SoundName!= "swosh1")
                        {
                            Engine.GameSound.SoundName = "swosh1";
                            Engine.GameSound.PlaySound();
                        }
                    }
                    // Moves the alien on every Jump frame. Landing sets jumpDone, which is handled
                    // after the switch.
                    DoJumpFromUp();

                    //check collisionwith bullets
                    if ((CheckCollwidBullets(this) == true) || ChkCollwidLaserbullet(this))
                    {
                        // An alien shot in mid-air dies where it is, and the Dead state does not
                        // move it back to the ground.
                        SceneEnv.showScore = true;
                        SceneEnv.scoreString = "100";
                        SceneEnv.NoofAliensShot++;
                        SceneEnv.Score += 100;

                        Player.MoneyLeft += 100;
                        state = AlienState.Dead;


                        SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 10;
                        SceneEnv.DebrisParticleSystem.LifeTimeOfParticles = 0.5f;
                        SceneEnv.DebrisParticleSystem.ForceToApply = new Vector3(0, -20, 0);
                        SceneEnv.DebrisParticleSystem.SetTexture("TexturesNew/blood_2");
                        SceneEnv.DebrisParticleSystem.EndColorOfUser = Color.Red;
                        SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = body.position + new Vector3(0, 4, 0);
                        SceneEnv.DebrisParticleSystem.CameraPosition = Engine.camera.Position;


                    }
                    break;
                case AlienState.Dead:// is dead update animation play death ad disappear
                    // The death sound is picked at random once per death. It is skipped when the
                    // shared sound player currently holds the first sound name, so that sound is
                    // not cut off.
                    if (body.animationController.AnimationClip.Name != "Die Down")
                        body.PlayAnimation("Die Down", new TimeSpan(0));

                    if (deathSoundDone == false)
                    {

                        randAlienSound = RandomVarClass.GetRandomInt(0, alienDeathSounds.Length);

                        if (Engine.GameSound.SoundName != "zombie_cry_1")
                        {
                            Engine.GameSound.SoundName = Alien.alienDeathSounds[randAlienSound];
                            Engine.GameSound.PlaySound();
                        }
                        deathSoundDone = true;
                    }

                    // After the timer elapses, the alien goes to None and drops a blood decal. A
                    // negative slot from GiveABloodPlaneNumber means no decal is placed.
                    if (Chktime.CheckTimeCounter(0.5f))
                    {
                        state = AlienState.None;
                        hasWaypoint = false;
                        bloodPlaneNumber = SceneEnv.GiveABloodPlaneNumber();

                        if (bloodPlaneNumber >= 0)
                        {
                            SceneEnv.bloodPlanes[bloodPlaneNumber].body.Position = body.position + SceneEnv.bloodPlaneOffset1;
                            // The decal gets a random width between 4 and 8 on both ground axes
                            // and a random yaw taken from GetRandomFloat, and its world matrix is
                            // rebuilt so the new transform shows.
                            int iScale = RandomVarClass.GetRandomInt(4, 8);
                            SceneEnv.bloodPlanes[bloodPlaneNumber].body.Scale = new Vector3(iScale, 1, iScale);
                            SceneEnv.bloodPlanes[bloodPlaneNumber].body.EulerRotation = new Vector3(0, RandomVarClass.GetRandomFloat(), 0);
                            SceneEnv.bloodPlanes[bloodPlaneNumber].sceneObject.Visibility = ObjectVisibility.RenderedOnly;
                            SceneEnv.bloodPlanes[bloodPlaneNumber].isVisible = true;
                            SceneEnv.bloodPlanes[bloodPlaneNumber].UpdateWorld();

                        }

                        hasWaypoint = false;
                    }

                    break;
                case AlienState.None:// invisible

                    if (body.animationController.AnimationClip.Name != "Idle")
                        body.PlayAnimation("Idle", new TimeSpan(0));

                    // Hiding the body makes Update skip this alien until ReGenerateThisAlien shows
                    // it again.
                    body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                    break;
            }

            // Handled after the switch: once DoJumpFromUp has landed the alien, it becomes free,
            // returns to Walk with a new target, and clears its jump flags for the next chimney
            // spawn.
            if (jumpDone == true)
            {
                isJumpHappenedOnce = false;
                IsFreedUp = true;
                state = AlienState.Walk;
                ChooseRightTargetPositions();
                jumpDone = false;
                jumpTowardsGnd = false;
            }
            // Runs on every processed frame, so a change to body.position or body.Rotation shows
            // in the scene only after this call.
            UpDateWorld();

        }

        /// <summary>
        /// Respawns the alien. Once the script scene is done, it spawns only while the generated
        /// count is below the level quota and otherwise stays hidden. During the script scene the
        /// cap is 20, and the alien is placed near a fixed point aiming at script points. In script
        /// mode, speed and fire-ball range are not rescaled.
        /// </summary>
        public void ReGenerateThisAlien()
        {
            if (SceneEnv.LevelScriptSceneDone == true)
            {
                if (SceneEnv.totalAliensGenerated < SceneEnv.totalAlientobeShot)
                {
                    SceneEnv.totalAliensGenerated++;
                    // Flags are reset before a position is chosen, because the position methods
                    // set the hiding flags that decide between Hide and Walk below.
                    ResetAllAlienParameters();

                    if (SceneEnv.IsZBDisturbed == true)
                    {
                        // When the flag is set, the alien spawns at SceneEnv.ZBPosition and a
                        // counter is incremented. That placement applies only to the Adventure
                        // theme, so otherwise the position is left where it was.
                        SceneEnv.HowManyZombiesFromZB++;
                        SelectRandomZBForZBEnemies();
                    }
                    else
                    {
                        ChooseZombiePositionsPerLevel();
                    }


                    // The target is chosen after the position, so civilian targeting and the walk
                    // distance both start from the new spot.
                    ChooseRightTargetPositions();

                    speed = 0.3f + (0.02f * SceneEnv.currentLevel);
                    fireBallDistance = 40 + (2 * SceneEnv.currentLevel);

                    deathSoundDone = false;
                    body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastsShadows;

                    if (IsHidingInChimeny == true)
                    {
                        // A chimney alien waits before jumping. With a draw of 7 and a float of
                        // 0.25, the wait is 4 + 1.75 = 5.75.
                        randomJumpTimeFactor = 4 + (RandomVarClass.GetRandomInt(6, 8) * RandomVarClass.GetRandomFloat());
                        state = AlienState.Hide;
                    }
                    else
                    {
                        state = AlienState.Walk;
                    }
                }
                else
                {
                    body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                }
            }
            else
            {
                if (SceneEnv.totalAliensGenerated < 20)
                {

                    state = AlienState.Walk;
                    SceneEnv.totalAliensGenerated++;
                    ResetAllAlienParameters();

                    // Spawns on a ring 10 to 100 units around (-300, 0, -300). The angle is the
                    // random float scaled by 3.14.
                    body.position = SceneEnv.GetPosInACircle(new Vector3(-300,0,-300), 10, 100 , RandomVarClass.GetRandomFloat()*3.14f);


                    ChooseRightTargetPoistionsForScriptScene();
                    body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastsShadows;

                    
                }
            }
        }

        /// <summary>
        /// Applies the same per-call damage as the Attack state, to the man first, then the woman,
        /// then the player, but without the distance checks, animation, sound or rumble.
        /// </summary>
        public void CheckHealthOfVariousCivilians()
        {
            if (IsTargettingTheCivilian == true)
            {
                if (SceneEnv.IsManPresentPerLevel == true)
                {
                    if (SceneEnv.Man1.Health > 1)
                    {
                        if (SceneEnv.currentLevel < 6)
                        {
                            SceneEnv.Man1.Health -= 0.05f;
                        }
                        else
                        {
                            SceneEnv.Man1.Health -= 0.05f;
                        }
                        SceneEnv.IsManGettingAttacked = true;
                    }
                }
                else if (SceneEnv.IsWomanPresentPerLevel == true)
                {
                    if (SceneEnv.Woman1.Health > 1)
                    {
                        if (SceneEnv.currentLevel < 6)
                        {
                            SceneEnv.Woman1.Health -= 0.05f;
                        }
                        else
                        {
                            SceneEnv.Woman1.Health -= 0.05f;
                        }
                        SceneEnv.IsManGettingAttacked = true;
                    }
                }
            }
            else
            {
                if (Player.Health > 1)
                {
                    Player.Health -= 0.5f;
                }
            }
        }

        /// <summary>
        /// Clears the hiding and jump flags and frees the alien. State, position, IsStuckUp and
        /// hasWaypoint are not touched here, so callers set those themselves.
        /// </summary>
        public void ResetAllAlienParameters()
        {
            IsFreedUp = true;
            IsHidingInsideTheHouse = false;
            IsHidingInsideSnowMan = false;
            IsHidingInChimeny = false;
            isJumpHappenedOnce = false;

            jumpIsOn = false;
            jumpDone = false;
            jumpStartNow = false;
            jumpTowardsGnd = false;
        }

        /// <summary>
        /// Called on every Jump frame. The first call captures the start position and heads along
        /// the chimney's jump vector, because adding the vector to the position and subtracting the
        /// same position leaves just the vector. Once the alien is 10 units higher, it turns to the
        /// downward vector. It moves 0.35 units per frame and lands when Y reaches 0 or below.
        /// </summary>
        public void DoJumpFromUp()
        {

            if (jumpIsOn)
            {

                jumpStartNow = true;
                jumpIsOn = false;
                jumpStartPosition = body.position;
                jumpDirection = Vector3.Normalize((body.position+jumpVectorForChimney)-jumpStartPosition) ;
            }


            // On the first call the start position has just been set to the current position, so
            // the climb test cannot pass until the alien has actually risen.
            if (!jumpTowardsGnd)
            {
                // With a straight-up jump vector, rising 10 units at 0.35 per frame takes 29
                // frames.
                if (body.position.Y >= jumpStartPosition.Y + 10)
                {

                    jumpDirection = Vector3.Normalize((body.position + jumpDownVectorForChimeny) - body.position);
                    jumpTowardsGnd = true;
                }
            }
                
            if(jumpStartNow)
            {
                body.position += jumpDirection * 0.35f;

                if (body.position.Y <= 0)
                {
                    jumpStartNow = false;
                    jumpDone = true;
                    // Snaps the alien onto the ground at Y = 0 so that it does not stay slightly
                    // below ground after the last step.
                    body.position = new Vector3(body.position.X, 0, body.position.Z);
                }
            }
        }
        
        /// <summary>
        /// Chooses a placement method by theme and level. Adventure uses its own method for levels
        /// 1, 2, 3 and 16 and ChooseZombiePositions1 for every other level. Wipeout uses the
        /// Wipeout method for levels 1 to 25 and ChooseZombiePositions1 beyond that. Any other
        /// theme leaves the position unchanged.
        /// </summary>
        public void ChooseZombiePositionsPerLevel()
        {
            if (SceneEnv.gameTheme == GameTheme.Adventure)
            {
                switch (SceneEnv.currentLevel)
                {
                    case 1:
                        ChooseZombiePositionsFirst();

                        break;
                    case 2:
                        ChooseZombiePositionsSecond();
                        break;
                    case 3:
                        ChooseZombiePositions3();
                        break;
                    case 4:
                        ChooseZombiePositions1();
                        break;
                    case 5:
                        ChooseZombiePositions1();
                        break;
                    case 6:
                        ChooseZombiePositions1();
                        break;
                    case 7:
                        ChooseZombiePositions1();
                        break;
                    case 8:
                        ChooseZombiePositions1();
                        break;
                    case 9:
                        ChooseZombiePositions1();
                        break;
                    case 10:
                        ChooseZombiePositions1();
                        break;
                    case 11:
                        ChooseZombiePositions1();
                        break;
                    case 12:
                        ChooseZombiePositions1();
                        break;
                    case 13:
                        ChooseZombiePositions1();
                        break;
                    case 14:
                        ChooseZombiePositions1();
                        break;
                    case 15:
                        ChooseZombiePositions1();
                        break;
                    case 16:
                        ChooseZombiePositions16();
                        break;
                    case 17:
                        ChooseZombiePositions1();
                        break;
                    case 18:
                        ChooseZombiePositions1();
                        break;
                    case 19:
                        ChooseZombiePositions1();
                        break;
                    case 20:
                        ChooseZombiePositions1();
                        break;
                    case 21:
                        ChooseZombiePositions1();
                        break;
                    case 22:
                        ChooseZombiePositions1();
                        break;
                    case 23:
                        ChooseZombiePositions1();
                        break;
                    case 24:
                        ChooseZombiePositions1();
                        break;
                    case 25:
                        ChooseZombiePositions1();
                        break;

                    default:
                        ChooseZombiePositions1();
                        break;
                }
            }
            else if (SceneEnv.gameTheme == GameTheme.Wipeout)
            {
                switch (SceneEnv.currentLevel)
                {
                    case 1:
                        ChooseZombiePositions1ForWipeOut();

                        break;
                    case 2:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 3:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 4:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 5:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 6:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 7:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 8:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 9:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 10:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 11:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 12:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 13:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 14:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 15:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 16:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 17:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 18:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 19:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 20:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 21:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 22:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 23:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 24:
                        ChooseZombiePositions1ForWipeOut();
                        break;
                    case 25:
                        ChooseZombiePositions1ForWipeOut();
                        break;

                    default:
                        ChooseZombiePositions1();
                        break;
                }
 

            }
            
        }

        /// <summary>
        /// Level 1 placement. Until LevelStartZombiesPositionsTaken latches, a draw of 0 puts the
        /// alien on open ground and any other draw puts it in a chimney. After that, every spawn
        /// goes to open ground.
        /// </summary>
        public void ChooseZombiePositionsFirst()
        {
            if (SceneEnv.LevelStartZombiesPositionsTaken == false)
            {


                randEnemyStartPosition = RandomVarClass.GetRandomInt(0, 2);

                if (randEnemyStartPosition == 0)//open base
                {
                    SelectRandomBaseForEnemies();

                    IsFreedUp = true;
                    IsStuckUp = false;
                }
                else//chimney
                {
                    // Takes a chimney slot from the scene and copies its base position, facing and
                    // both jump vectors. IsHidingInChimeny then makes ReGenerateThisAlien start
                    // the alien in Hide.
                    ChimneyPositionNumber = SceneEnv.GiveAChimenyPositionPerLevel();
                    body.position = SceneEnv.lstChimneys[ChimneyPositionNumber].zombieBasePosition;
                    body.Rotation = SceneEnv.lstChimneys[ChimneyPositionNumber].zombieRotation;
                    jumpVectorForChimney = SceneEnv.lstChimneys[ChimneyPositionNumber].jumpDirectionVector;
                    jumpDownVectorForChimeny = SceneEnv.lstChimneys[ChimneyPositionNumber].jumpDownDirectionVector;
                    IsHidingInChimeny = true;
                    IsFreedUp = false;
                    IsStuckUp = false;
                }


                // totalAliensGenerated is incremented before this method runs, so the twentieth
                // spawn is the last one placed with the opening mix.
                if (SceneEnv.totalAliensGenerated >= 20)
                {
                    SceneEnv.LevelStartZombiesPositionsTaken = true;
                }
            }
            else
            {
                SelectRandomBaseForEnemies();

                IsFreedUp = true;
                IsStuckUp = false;
            }
        }

        /// <summary>
        /// Level 2 placement. Draws 0, 1 or another value for open ground, the building branch or a
        /// chimney. The building branch uses the snowman at the house index when snowmen exist and
        /// that one is visible; otherwise it falls back to open ground.
        /// </summary>
        public void ChooseZombiePositionsSecond()
        {


            if (SceneEnv.LevelStartZombiesPositionsTaken == false)
            {


                randEnemyStartPosition = RandomVarClass.GetRandomInt(0, 3);

                if (randEnemyStartPosition == 0)//open base
                {
                    SelectRandomBaseForEnemies();

                    IsFreedUp = true;
                    IsStuckUp = false;
                }
                else if (randEnemyStartPosition == 1)//building
                {
                    HousePositionNumber = SceneEnv.GiveAHousePositionPerLevel();
                    if (SceneEnv.IfSnowMansPresentThisLevel)
                    {
                        if (SceneEnv.lstSnowMans[HousePositionNumber].sceneObject.Visibility != ObjectVisibility.None)
                        {
                            randomSnowHouseSelect = 1;
                        }
                        else
                        {
                            randomSnowHouseSelect = 0;
                        }
                    }
                    else
                    {
                        randomSnowHouseSelect = 0;
                    }

                    if (randomSnowHouseSelect == 0)
                    {
                        SelectRandomBaseForEnemies();

                        IsFreedUp = true;
                        IsStuckUp = false;

                    }
                    else
                    {
                        // The snowman spawn counts against the house slot's patch count, the same
                        // count FreeUpTheAlien lowers on release.
                        body.position = SceneEnv.lstSnowMans[HousePositionNumber].body.Position;
                        SceneEnv.bloodPatchesCount[HousePositionNumber]++;
                        IsHidingInsideSnowMan = true;
                        IsFreedUp = false;
                    }

                }
                else//chimney
                {
                    ChimneyPositionNumber = SceneEnv.GiveAChimenyPositionPerLevel();
                    body.position = SceneEnv.lstChimneys[ChimneyPositionNumber].zombieBasePosition;
                    body.Rotation = SceneEnv.lstChimneys[ChimneyPositionNumber].zombieRotation;
                    jumpVectorForChimney = SceneEnv.lstChimneys[ChimneyPositionNumber].jumpDirectionVector;
                    jumpDownVectorForChimeny = SceneEnv.lstChimneys[ChimneyPositionNumber].jumpDownDirectionVector;
                    IsHidingInChimeny = true;
                    IsFreedUp = false;
                    IsStuckUp = false;
                }


                if (SceneEnv.totalAliensGenerated >= 20)
                {
                    SceneEnv.LevelStartZombiesPositionsTaken = true;
                }
            }
            else
            {
                SelectRandomBaseForEnemies();

                IsFreedUp = true;
                IsStuckUp = false;
            }
        }

        /// <summary>
        /// Default placement. In the opening phase it chooses between open ground, a house or
        /// snowman at a house slot holding fewer than 3 aliens, and a chimney. Afterwards it
        /// chooses between open ground and a house with the same cap of 3. A full slot falls back
        /// to open ground.
        /// </summary>
        public void ChooseZombiePositions1()
        {


            if (SceneEnv.LevelStartZombiesPositionsTaken == false)
            {


                randEnemyStartPosition = RandomVarClass.GetRandomInt(0, 3);

                if (randEnemyStartPosition == 0)//open base
                {
                    SelectRandomBaseForEnemies();
                    
                    IsFreedUp = true;
                    IsStuckUp = false;
                }
                else if (randEnemyStartPosition == 1)//building
                {
                    HousePositionNumber = SceneEnv.GiveAHousePositionPerLevel();
                    if (SceneEnv.bloodPatchesCount[HousePositionNumber] < 3)
                    {
                        if (SceneEnv.IfSnowMansPresentThisLevel)
                        {
                            if (SceneEnv.lstSnowMans[HousePositionNumber].sceneObject.Visibility != ObjectVisibility.None)
                            {
                                // When the snowman at this slot is visible, a further draw of 0
                                // still picks the house and any other value picks the snowman.
                                randomSnowHouseSelect = RandomVarClass.GetRandomInt(0, 2);
                            }
                            else
                            {
                                randomSnowHouseSelect = 0;
                            }
                        }
                        else
                        {
                            randomSnowHouseSelect = 0;
                        }
                            
                        if (randomSnowHouseSelect == 0)
                        {
                            // The alien starts at the building's base position, hidden and held
                            // until the gun comes within 40 units.
                            body.position = SceneEnv.lstBuildingBasePositions[HousePositionNumber];
                            SceneEnv.bloodPatchesCount[HousePositionNumber] += 1;
                            IsHidingInsideTheHouse = true;

                            IsFreedUp = false;
                            IsStuckUp = false;
                        }
                        else
                        {
                            body.position = SceneEnv.lstSnowMans[HousePositionNumber].body.Position;
                            SceneEnv.bloodPatchesCount[HousePositionNumber]++;
                            IsHidingInsideSnowMan = true;
                            IsFreedUp = false;
                            IsStuckUp = false;

                        }

                    }
                    else
                    {
                        SelectRandomBaseForEnemies();
                        IsFreedUp = true;
                        IsStuckUp = false;
                    }
                }
                else//chimeny
                {
                    ChimneyPositionNumber = SceneEnv.GiveAChimenyPositionPerLevel();
                    body.position = SceneEnv.lstChimneys[ChimneyPositionNumber].zombieBasePosition;
                    body.Rotation = SceneEnv.lstChimneys[ChimneyPositionNumber].zombieRotation;
                    jumpVectorForChimney = SceneEnv.lstChimneys[ChimneyPositionNumber].jumpDirectionVector;
                    jumpDownVectorForChimeny = SceneEnv.lstChimneys[ChimneyPositionNumber].jumpDownDirectionVector;
                    IsHidingInChimeny = true;
                    IsFreedUp = false;
                    IsStuckUp = false;
                }

                if (SceneEnv.totalAliensGenerated >= 20)
                {
                    SceneEnv.LevelStartZombiesPositionsTaken = true;
                }
            }
            else
            {
                randEnemyStartPosition = RandomVarClass.GetRandomInt(0, 2);
                if (randEnemyStartPosition == 0)//open base
                {
                    SelectRandomBaseForEnemies();

                    IsFreedUp = true;
                    IsStuckUp = false;
                }
                else//building
                {
                    HousePositionNumber = SceneEnv.GiveAHousePositionPerLevel();
                    if (SceneEnv.bloodPatchesCount[HousePositionNumber] < 3)
                    {
                        body.position = SceneEnv.lstBuildingBasePositions[HousePositionNumber];
                        SceneEnv.bloodPatchesCount[HousePositionNumber] += 1;
                        IsHidingInsideTheHouse = true;

                        IsFreedUp = false;
                        IsStuckUp = false;
                    }
                    else
                    {
                        SelectRandomBaseForEnemies();

                        IsFreedUp = true;
                        IsStuckUp = false;
                    }
                }

            }

        }

        /// <summary>
        /// Level 3 placement, with the same three-way layout. The snowman branch draws its own
        /// snowman index instead of using the house slot. If that snowman is hidden, the alien
        /// stands at its spot already free, and no patch count is added on this path.
        /// </summary>
        public void ChooseZombiePositions3()
        {


            if (SceneEnv.LevelStartZombiesPositionsTaken == false)
            {


                randEnemyStartPosition = RandomVarClass.GetRandomInt(0, 3);
                randEnemyStartPosition = 1;
                if (randEnemyStartPosition == 0)//open base
                {
                    SelectRandomBaseForEnemies();

                    IsFreedUp = true;
                    IsStuckUp = false;
                }
                else if (randEnemyStartPosition == 1)//building
                {
                    HousePositionNumber = SceneEnv.GiveAHousePositionPerLevel();
                    if (SceneEnv.IfSnowMansPresentThisLevel)
                    {
                        randomSnowHouseSelect = RandomVarClass.GetRandomInt(0, 2);
                    }
                    else
                    {
                        randomSnowHouseSelect = 0;
                    }
                    randomSnowHouseSelect = 1;
                    if (randomSnowHouseSelect == 0)
                    {
                        body.position = SceneEnv.lstBuildingBasePositions[HousePositionNumber];
                        SceneEnv.bloodPatchesCount[HousePositionNumber]++;
                        IsHidingInsideTheHouse = true;

                        IsFreedUp = false;
                        IsStuckUp = false;

                    }
                    else
                    {
                        // The snowman index is drawn from GetRandomInt(0, 12), so lstSnowMans
                        // needs a slot for any index that draw can return.
                        snowManPosition = RandomVarClass.GetRandomInt(0, 12);
                        body.position = SceneEnv.lstSnowMans[snowManPosition].body.Position;
                        if (SceneEnv.lstSnowMans[snowManPosition].sceneObject.Visibility != ObjectVisibility.None)
                        {
                            IsHidingInsideSnowMan = true;
                            IsFreedUp = false;
                            IsStuckUp = false;
                        }
                        else
                        {
                            IsHidingInsideSnowMan = false;
                            IsFreedUp = true;
                            IsStuckUp = false;
                        }

                    }

                }
                else//chimeny
                {
                    ChimneyPositionNumber = SceneEnv.GiveAChimenyPositionPerLevel();
                    body.position = SceneEnv.lstChimneys[ChimneyPositionNumber].zombieBasePosition;
                    jumpVectorForChimney = SceneEnv.lstChimneys[ChimneyPositionNumber].jumpDirectionVector;
                    jumpDownVectorForChimeny = SceneEnv.lstChimneys[ChimneyPositionNumber].jumpDownDirectionVector;
                    IsHidingInChimeny = true;
                    IsFreedUp = false;
                    IsStuckUp = false;
                }

                if (SceneEnv.totalAliensGenerated >= 20)
                {
                    SceneEnv.LevelStartZombiesPositionsTaken = true;
                }
            }
            else
            {
                // In the later phase, the house branch here sets no patch count and does not check
                // the cap of 3.
                randEnemyStartPosition = RandomVarClass.GetRandomInt(0, 2);
                randEnemyStartPosition = 0;
                if (randEnemyStartPosition == 0)//open base
                {
                    SelectRandomBaseForEnemies();

                    IsFreedUp = true;
                    IsStuckUp = false;
                }
                else//building
                {
                    HousePositionNumber = SceneEnv.GiveAHousePositionPerLevel();
                    body.position = SceneEnv.lstBuildingBasePositions[HousePositionNumber];
                    IsHidingInsideTheHouse = true;

                    IsFreedUp = false;
                    IsStuckUp = false;
                }

            }

        }

        /// <summary>
        /// Level 16 placement. It is level 3's layout with a wider snowman index draw, and the
        /// snowman spawn adds to the patch count at the house slot even though the snowman comes
        /// from its own index.
        /// </summary>
        public void ChooseZombiePositions16()
        {


            if (SceneEnv.LevelStartZombiesPositionsTaken == false)
            {


                randEnemyStartPosition = RandomVarClass.GetRandomInt(0, 3);
                randEnemyStartPosition = 1;
                if (randEnemyStartPosition == 0)//open base
                {
                    SelectRandomBaseForEnemies();

                    IsFreedUp = true;
                    IsStuckUp = false;
                }
                else if (randEnemyStartPosition == 1)//building
                {
                    HousePositionNumber = SceneEnv.GiveAHousePositionPerLevel();
                    if (SceneEnv.IfSnowMansPresentThisLevel)
                    {
                        randomSnowHouseSelect = RandomVarClass.GetRandomInt(0, 2);
                    }
                    else
                    {
                        randomSnowHouseSelect = 0;
                    }
                    randomSnowHouseSelect = 1;
                    if (randomSnowHouseSelect == 0)
                    {
                        body.position = SceneEnv.lstBuildingBasePositions[HousePositionNumber];
                        SceneEnv.bloodPatchesCount[HousePositionNumber] += 1;
                        IsHidingInsideTheHouse = true;

                        IsFreedUp = false;
                        IsStuckUp = false;

                    }
                    else
                    {
                        // The draw runs up to 24, so level 16 needs a correspondingly larger
                        // snowman list than level 3.
                        snowManPosition = RandomVarClass.GetRandomInt(0, 24);
                        body.position = SceneEnv.lstSnowMans[snowManPosition].body.Position;
                        SceneEnv.bloodPatchesCount[HousePositionNumber]++;
                        if (SceneEnv.lstSnowMans[snowManPosition].sceneObject.Visibility != ObjectVisibility.None)
                        {
                            IsHidingInsideSnowMan = true;
                            IsFreedUp = false;
                            IsStuckUp = false;
                        }
                        else
                        {
                            IsHidingInsideSnowMan = false;
                            IsFreedUp = true;
                            IsStuckUp = false;
                        }

                    }

                }
                else//chimeny
                {
                    ChimneyPositionNumber = SceneEnv.GiveAChimenyPositionPerLevel();
                    body.position = SceneEnv.lstChimneys[ChimneyPositionNumber].zombieBasePosition;
                    jumpVectorForChimney = SceneEnv.lstChimneys[ChimneyPositionNumber].jumpDirectionVector;
                    jumpDownVectorForChimeny = SceneEnv.lstChimneys[ChimneyPositionNumber].jumpDownDirectionVector;
                    IsHidingInChimeny = true;
                    IsFreedUp = false;
                    IsStuckUp = false;
                }

                if (SceneEnv.totalAliensGenerated >= 20)
                {
                    SceneEnv.LevelStartZombiesPositionsTaken = true;
                }
            }
            else
            {
                randEnemyStartPosition = RandomVarClass.GetRandomInt(0, 2);
                randEnemyStartPosition = 0;
                if (randEnemyStartPosition == 0)//open base
                {
                    SelectRandomBaseForEnemies();

                    IsFreedUp = true;
                    IsStuckUp = false;
                }
                else//building
                {
                    HousePositionNumber = SceneEnv.GiveAHousePositionPerLevel();
                    body.position = SceneEnv.lstBuildingBasePositions[HousePositionNumber];
                    SceneEnv.bloodPatchesCount[HousePositionNumber] += 1;
                    IsHidingInsideTheHouse = true;

                    IsFreedUp = false;
                    IsStuckUp = false;
                }

            }

        }

        /// <summary>
        /// Wipeout placement. Houses are never used: the middle branch uses only the snowman at the
        /// house slot, and only when the slot holds fewer than 3 aliens, snowmen exist and that
        /// snowman is visible; any failed condition means open ground. Chimney spawns here copy no
        /// facing. After the opening phase the choice is between open ground and that same snowman
        /// test.
        /// </summary>
        public void ChooseZombiePositions1ForWipeOut()
        {


            if (SceneEnv.LevelStartZombiesPositionsTaken == false)
            {


                randEnemyStartPosition = RandomVarClass.GetRandomInt(0, 3);

                if (randEnemyStartPosition == 0)//open base
                {
                    SelectRandomBaseForEnemies();

                    IsFreedUp = true;
                    IsStuckUp = false;
                }
                else if (randEnemyStartPosition == 1)//snow mans
                {
                    HousePositionNumber = SceneEnv.GiveAHousePositionPerLevel();
                    if (SceneEnv.bloodPatchesCount[HousePositionNumber] < 3)
                    {
                        if (SceneEnv.IfSnowMansPresentThisLevel)
                        {
                            if (SceneEnv.lstSnowMans[HousePositionNumber].sceneObject.Visibility != ObjectVisibility.None)
                            {
                                body.position = SceneEnv.lstSnowMans[HousePositionNumber].body.Position;
                                SceneEnv.bloodPatchesCount[HousePositionNumber] += 1;
                                IsHidingInsideSnowMan = true;
                                IsFreedUp = false;
                                IsStuckUp = false;

                            }
                            else
                            {
                                SelectRandomBaseForEnemies();

                                IsFreedUp = true;
                                IsStuckUp = false;
                            }
                        }
                        else
                        {
                            SelectRandomBaseForEnemies();

                            IsFreedUp = true;
                            IsStuckUp = false;
                        }
                    }
                    else
                    {
                        SelectRandomBaseForEnemies();

                        IsFreedUp = true;
                        IsStuckUp = false;
                    }
                }
                else
                {
                    // Unlike the Adventure placements, no rotation is copied from the chimney, so
                    // the alien keeps its previous facing.
                    ChimneyPositionNumber = SceneEnv.GiveAChimenyPositionPerLevel();
                    body.position = SceneEnv.lstChimneys[ChimneyPositionNumber].zombieBasePosition;
                    jumpVectorForChimney = SceneEnv.lstChimneys[ChimneyPositionNumber].jumpDirectionVector;
                    jumpDownVectorForChimeny = SceneEnv.lstChimneys[ChimneyPositionNumber].jumpDownDirectionVector;
                    IsHidingInChimeny = true;
                    IsFreedUp = false;
                    IsStuckUp = false;
                }

                if (SceneEnv.totalAliensGenerated >= 20)
                {
                    SceneEnv.LevelStartZombiesPositionsTaken = true;
                }
            }
            else
            {
                randEnemyStartPosition = RandomVarClass.GetRandomInt(0, 2);
                if (randEnemyStartPosition == 0)//open base
                {
                    SelectRandomBaseForEnemies();

                    IsFreedUp = true;
                    IsStuckUp = false;
                }
                else//building
                {
                    HousePositionNumber = SceneEnv.GiveAHousePositionPerLevel();
                    if (SceneEnv.bloodPatchesCount[HousePositionNumber] < 3)
                    {
                        if (SceneEnv.IfSnowMansPresentThisLevel)
                        {
                            if (SceneEnv.lstSnowMans[HousePositionNumber].sceneObject.Visibility != ObjectVisibility.None)
                            {
                                body.position = SceneEnv.lstSnowMans[HousePositionNumber].body.Position;
                                SceneEnv.bloodPatchesCount[HousePositionNumber] += 1;
                                IsHidingInsideSnowMan = true;
                                IsFreedUp = false;
                                IsStuckUp = false;

                            }
                            else
                            {
                                SelectRandomBaseForEnemies();

                                IsFreedUp = true;
                                IsStuckUp = false;
                            }
                        }
                        else
                        {
                            SelectRandomBaseForEnemies();

                            IsFreedUp = true;
                            IsStuckUp = false;
                        }
                    }
                    else
                    {
                        SelectRandomBaseForEnemies();

                        IsFreedUp = true;
                        IsStuckUp = false;
                    }
                }
            }
        }

        /// <summary>
        /// Places the alien on a ring 50 to 200 units around a civilian, or around the gun when no
        /// civilian is present. When both civilians are present, the woman's assignment runs second
        /// and wins. In Wipeout the ring is always around the gun, and any other theme leaves the
        /// position unchanged.
        /// </summary>
        public void SelectRandomBaseForEnemies()
        {
            if (SceneEnv.gameTheme == GameTheme.Adventure)
            {
                if (SceneEnv.IsManPresentPerLevel == true || SceneEnv.IsWomanPresentPerLevel == true)
                {

                    if (SceneEnv.IsManPresentPerLevel == true)
                    {

                        body.position = SceneEnv.GetPosInACircle(SceneEnv.Man1.body.Position, 50, 200, RandomVarClass.GetRandomFloat() * 3.14f);
                    }
                    if (SceneEnv.IsWomanPresentPerLevel == true)
                    {
                        body.position = SceneEnv.GetPosInACircle(SceneEnv.Woman1.body.Position, 50, 200, RandomVarClass.GetRandomFloat() * 3.14f);
                    }

                }
                else
                {

                    body.position = SceneEnv.GetPosInACircle(player.currentGun.body.Position, 50, 200, RandomVarClass.GetRandomFloat() * 3.14f);
                }
            }
            else if(SceneEnv.gameTheme == GameTheme.Wipeout)
            {
                body.position = SceneEnv.GetPosInACircle(player.currentGun.body.Position, 50, 200, RandomVarClass.GetRandomFloat() * 3.14f);
            }

        }

        /// <summary>
        /// Moves the alien to the shared ZB position, only for the Adventure theme; in other themes
        /// the earlier position stays.
        /// </summary>
        public void SelectRandomZBForZBEnemies()
        {
            if (SceneEnv.gameTheme == GameTheme.Adventure)
            {
                body.position = SceneEnv.ZBPosition;
            }
        }

        /// <summary>
        /// Launches a ball only when the target snapshot is within fireBallDistance and no ball is
        /// in flight. It flies from 4 units above the body toward 4 units above the target and is
        /// rotated to match the alien's rotation.
        /// </summary>
        public void GenerateFireBalls()
        {
            if (Vector3.Distance(body.position, targetPosition) <= fireBallDistance)
                if (FireBallOn == false)
                {
                    FireBall.body.Position = body.position + fireBallOffset;
                    FireBallStartPosition = body.position + fireBallOffset;
                    FireBallEndPosition = targetPosition + fireBallOffset; ;
                    // The direction is stored unnormalized; MoveFireBalls normalizes it on every
                    // step, so the ball's speed does not depend on the distance.
                    FireBallMoveDirection = FireBallEndPosition - FireBallStartPosition;
                    FireBall.sceneObject.Visibility = ObjectVisibility.RenderedOnly;
                    FireBall.body.EulerRotation = this.body.Rotation;
                    FireBallOn = true;
                    FireBall.UpdateWorld();
                }
        }
        /// <summary>
        /// Advances the ball 0.9 units per call. A ball that gets within 1 unit of the current
        /// target point takes one point from Player.Health, whoever the target is, and sets a light
        /// rumble. A ball that has travelled the range plus 10, for example 60 at a range of 50, is
        /// dropped.
        /// </summary>
        public void MoveFireBalls()
        {
            if (FireBallOn == true)
            {
                FireBall.body.Position += Vector3.Normalize(FireBallMoveDirection) * 0.9f;

                // Measured against the current targetPosition, which may have changed since
                // launch, so a retargeted ball may never meet this test and instead expire by
                // distance.
                if (Vector3.Distance(targetPosition + fireBallOffset, FireBall.body.Position) <= 1)
                {
                    Player.Health--;
                    FireBall.sceneObject.Visibility = ObjectVisibility.None;
                    FireBallOn = false;

                    SceneEnv.LeftVibration = 0.1f;
                    SceneEnv.RightVibration = 0.1f;
                }

                // Still checked after a hit on the same call; on that path it only hides the
                // already finished ball again.
                if (Vector3.Distance(FireBallStartPosition, FireBall.body.Position) >= (fireBallDistance + 10))
                {
                    FireBall.sceneObject.Visibility = ObjectVisibility.None;
                    FireBallOn = false;
                }

                // Called on every moving frame so that the new position is applied to the ball's
                // world transform.
                FireBall.UpdateWorld();
            }

        }
        /// <summary>
        /// Counts a hit only while the laser is active and its ray meets the alien's bounding box
        /// less than 70 units along the ray. A miss returns null, so the first check keeps .Value
        /// from being read on a miss.
        /// </summary>
        public bool ChkCollwidLaserbullet(Alien alien)
        {
            if (player.lasermodel.isActiveforLaser == true && player.lasermodel.laserRay.Intersects(alien.body.BoundingBox) != null)
            {
                if (player.lasermodel.laserRay.Intersects(alien.body.BoundingBox).Value < 70)// laser hits the alien
                {
                    return true;

                }


            }
            return false;

        }
        /// <summary>
        /// Returns a point around the centre at the given angle in radians. The X and Z radii are
        /// drawn separately, so the point lies in a band around the centre rather than on one
        /// circle, and Y is 1 above the centre. At angle 0 the point is (r, 1, 0) from the centre.
        /// </summary>
        public Vector3 GetPosInACircle(Vector3 center, int minRadius, int maxRadius, float angle)
        {
            return center + new Vector3((float)(RandomVarClass.GetRandomInt(minRadius, maxRadius) * Math.Cos(angle)), 1, (float)(RandomVarClass.GetRandomInt(minRadius, maxRadius) * Math.Sin(angle)));
        }


        /// <summary>
        /// Builds the world matrix from the body's fields. XNA multiplies row vectors left to
        /// right, so the model is turned about Y, then X, then Z, then scaled, then moved to the
        /// position.
        /// </summary>
        public void UpDateWorld()
        {
            body.AnimationSceneObject.World = Matrix.CreateRotationY(body.Rotation.Y) *
                                            Matrix.CreateRotationX(body.Rotation.X) * Matrix.CreateRotationZ(body.Rotation.Z) * Matrix.CreateScale(body.scale)
                                            * Matrix.CreateTranslation(body.position);
        }
    }
}
