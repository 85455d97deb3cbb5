/*
 * Loads a small set of building meshes and builds twenty-four paired slots in SceneEnv, numbered
 * 1–8, 11–18 and 21–28. Each slot is a TwoBuilding4Win holding a good and a damaged Building4Win,
 * and each of those wraps its own GameObject over one of the loaded meshes. Every half goes
 * through the same fixed sequence: build the body, set boundary points from the shared minPos and
 * maxPos fields, set unit scale, optionally set a yaw, compose the World matrix from the body's
 * current state, call LoadEffect to fill its sceneObject, then set that scene object's visibility
 * to None. World is computed once from the body at that moment, so these steps must stay in that
 * order. All forty-eight scene objects are hidden when the method returns.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using YEngine;
#endregion

namespace BrineLin
{
    public partial class TemplateGame : Game
    {
        /// <summary>
        /// Reads minPos and maxPos for every body and Engine.Content for every mesh, so both must
        /// be ready before the call. The method keeps no local state between slots apart from the
        /// model locals, so each slot block can be moved or removed on its own. One exception is
        /// mod_candyShop_wrong, which is declared in slot 4 and must stay above slot 14. If a Load
        /// or constructor throws partway through, the slots already assigned keep their new objects
        /// and the later slots keep whatever they held before. Calling the method again replaces
        /// every slot with new objects.
        /// </summary>
        public void Load4WindowBuildings()
        {
            // mod_2_firstFloor is the good-half mesh for slots 1, 15 and 24. Only these eight
            // locals are loaded up front. The candy shop and gift shop meshes are loaded later,
            // just before their own slots. Each slot picks its meshes from these locals, so
            // changing one asset path here changes every slot that uses that local.
            Model mod_2_firstFloor = Engine.Content.Load<Model>("Content/Models/Buildings/Second/2nd_building_v001");
            // mod_2_wrong loads the Third/3rd_building asset. It is the good-half mesh for slots
            // 2, 7, 12, 16, 22, 27 and 28, making it the most widely used good mesh in the method.
            Model mod_2_wrong = Engine.Content.Load<Model>("Content/Models/Buildings/Third/3rd_building");
            Model mod_2_second = Engine.Content.Load<Model>("Content/Models/Buildings/Third/4th_building");         
            // mod_3_firstFloor loads from the First folder. It is the good-half mesh for slots 5,
            // 6, 8, 17, 18 and 26.
            Model mod_3_firstFloor = Engine.Content.Load<Model>("Content/Models/Buildings/First/2D_building1_v002");
            // mod_3_wrong is the damaged-half mesh for slots 1, 11, 15, 21 and 25. Its path is the
            // same 4th_building asset as mod_2_second, mod_3_second, mod_4_wrong and mod_4_second.
            Model mod_3_wrong = Engine.Content.Load<Model>("Content/Models/Buildings/Third/4th_building");
            // mod_3_second is the damaged-half mesh for slots 5, 6, 8 and 12.
            Model mod_3_second = Engine.Content.Load<Model>("Content/Models/Buildings/Third/4th_building");
            // mod_4_wrong is the damaged-half mesh for slots 2, 7, 16, 17, 18, 22, 26, 27 and 28.
            // That is nine of the twenty-four damaged halves, more than any other local.
            Model mod_4_wrong = Engine.Content.Load<Model>("Content/Models/Buildings/Third/4th_building");
            Model mod_4_second = Engine.Content.Load<Model>("Content/Models/Buildings/Third/4th_building");



            // Slot 1 creates the pair holder first, because the next two lines write into its
            // fields. Both halves must exist before their body fields are assigned below, or those
            // assignments throw NullReferenceException. Assigning a new TwoBuilding4Win replaces
            // whatever object this slot referenced before.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding1 = new GameTemplateUpdated.TwoBuilding4Win(); 
            // Both halves are allocated before either is configured. The damaged half is allocated
            // first but configured second, and nothing in this method depends on that allocation
            // order.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding1.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding1.goodBuildling = new GameTemplateUpdated.Building4Win();
            // The body wraps mod_2_firstFloor with a Mesh bounding-box type. The Vector3(1, 4, 1)
            // argument is passed unchanged to all forty-eight bodies. The model local goes by ref,
            // so the constructor can write back into it, and any later slot reusing that local
            // would then receive whatever was left there.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding1.goodBuildling.body = new GameObject( ref mod_2_firstFloor, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            // Every body in the method gets the same minPos and maxPos pair, read from the class
            // fields at this moment. Those fields need their intended values before the method
            // starts; this method never changes them.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding1.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            // Unit scale is set before World is composed, because World reads body.Scale once and
            // does not follow later changes to it.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding1.goodBuildling.body.Scale = new Vector3( 1.0f );
            // World is composed in XNA's row-vector order. A vertex is rotated about X, then Y,
            // then Z, then scaled, then moved by body.Position. Because scale follows the
            // rotations, a non-uniform Scale would stretch along world axes rather than the
            // model's own axes; with Scale at (1, 1, 1) the scale term is the identity. Position
            // is not assigned anywhere in this method, so the translation is whatever the body
            // already holds. Slot 1 sets no EulerRotation, so the rotation also comes from the
            // constructor's state.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding1.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding1.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding1.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding1.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding1.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding1.goodBuildling.body.Position );
            // World and sceneObject are passed by ref, which C# allows only for variables such as
            // fields, not properties. LoadEffect can therefore assign sceneObject, and the next
            // line dereferences it, so it must be non-null once the call returns. World must be
            // composed before this call because LoadEffect receives it.
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding1.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding1.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding1.goodBuildling.sceneObject );
            // With ObjectVisibility.None the lighting system neither renders this object nor uses
            // it to cast shadows. Slot 1's good half therefore starts out invisible and stays that
            // way until other code changes its Visibility.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding1.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            // The damaged half repeats the same sequence on a separate GameObject built from
            // mod_3_wrong, the 4th_building asset. Apart from the model, its inputs match the good
            // half exactly. Because the two halves keep separate bodies and World matrices, any
            // later difference in placement has to be set on each one separately.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding1.damagedBuilding.body = new GameObject( ref mod_3_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding1.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding1.damagedBuilding.body.Scale = new Vector3( 1.0f );
            // This World is built only from the damaged half's own body. Changing the good half's
            // Position, Scale or rotation later has no effect on this matrix, and the reverse also
            // holds.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding1.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding1.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding1.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding1.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding1.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding1.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding1.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding1.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding1.damagedBuilding.sceneObject );
            // With both halves hidden, neither version of slot 1 appears until other code raises
            // the Visibility of one of them.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding1.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

            // second 4 window building
            GameTemplateUpdated.SceneEnv.FourWindowBuilding2 = new GameTemplateUpdated.TwoBuilding4Win(); 
            // Slot 2 pairs mod_2_wrong (3rd_building) as the good half with mod_4_wrong
            // (4th_building) as the damaged half, and sets no rotation. Slots 7, 16, 22, 27 and 28
            // use the same two locals and differ from slot 2 only in yaw, or not at all.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding2.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding2.goodBuildling = new GameTemplateUpdated.Building4Win();
            // The mesh differs from slot 1, but the constructor arguments, bounds and scale are
            // identical. Any difference in World between slots 1 and 2 must therefore come from
            // state the GameObject constructor sets.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding2.goodBuildling.body = new GameObject( ref mod_2_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding2.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding2.goodBuildling.body.Scale = new Vector3( 1.0f );
            // The X, Y and Z rotations all come from EulerRotation, which this slot leaves at the
            // constructor's value. If that value is zero, each rotation matrix is the identity and
            // World reduces to a plain translation by body.Position. In this method only slots
            // 6–8, 11–18 and 21–25 assign EulerRotation.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding2.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding2.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding2.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding2.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding2.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding2.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding2.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding2.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding2.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding2.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            // The damaged half of slot 2 uses mod_4_wrong. Like every damaged half in the method,
            // that local resolves to the 4th_building asset.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding2.damagedBuilding.body = new GameObject( ref mod_4_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding2.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding2.damagedBuilding.body.Scale = new Vector3( 1.0f );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding2.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding2.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding2.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding2.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding2.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding2.damagedBuilding.body.Position );
            // As in slot 1, LoadEffect may assign this half's sceneObject through the ref
            // argument, and the following line then dereferences it.
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding2.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding2.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding2.damagedBuilding.sceneObject );
            // Both halves of slot 2 end hidden, matching every other slot.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding2.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

            // third four window building
            GameTemplateUpdated.SceneEnv.FourWindowBuilding3 = new GameTemplateUpdated.TwoBuilding4Win(); 
            // Slot 3 uses mod_2_second and mod_4_second, which name the same 4th_building asset.
            // Its two halves therefore show the same mesh. They differ only in being separate
            // GameObjects with separate World matrices and scene objects. Slots 13 and 23 reuse
            // this pair of locals with different yaws.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding3.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding3.goodBuildling = new GameTemplateUpdated.Building4Win();
            // Reusing mod_2_second here and in slots 11, 13, 21, 23 and 25 gives several bodies
            // the same model local. Because it goes by ref, any write-back by the constructor
            // during one slot is what the next slot receives.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding3.goodBuildling.body = new GameObject( ref mod_2_second, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding3.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding3.goodBuildling.body.Scale = new Vector3( 1.0f );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding3.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding3.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding3.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding3.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding3.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding3.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding3.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding3.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding3.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding3.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            // The damaged half uses mod_4_second. Since that names the same asset as mod_2_second
            // above, swapping which half is shown in slot 3 changes no geometry.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding3.damagedBuilding.body = new GameObject( ref mod_4_second, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding3.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding3.damagedBuilding.body.Scale = new Vector3( 1.0f );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding3.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding3.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding3.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding3.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding3.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding3.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding3.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding3.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding3.damagedBuilding.sceneObject );
            // Slot 3 ends with both scene objects hidden.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding3.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

            //candy shop
            Model mod_candyShop = Engine.Content.Load<Model>("Content/Models/Buildings/CandyShop/candy_shop_v001");
            // mod_candyShop_wrong is loaded under its own name but names the same 4th_building
            // asset as the earlier locals. It serves as the damaged half of slot 4 and again of
            // slot 14, so its declaration must stay above slot 14 for that slot to compile. The
            // candy shop mesh loaded on the line above is used only by slot 4's good half.
            Model mod_candyShop_wrong = Engine.Content.Load<Model>("Content/Models/Buildings/Third/4th_building");
            // Slot 4 follows the same sequence as the earlier slots and sets no rotation. It
            // differs only in using the two candy shop locals loaded just above.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding4 = new GameTemplateUpdated.TwoBuilding4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding4.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding4.goodBuildling = new GameTemplateUpdated.Building4Win();
            // Only this good half is built from the CandyShop asset. The constructor arguments,
            // bounds and unit scale are the same as in every other slot.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding4.goodBuildling.body = new GameObject( ref mod_candyShop, new Vector3( 1, 4, 1 ), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding4.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding4.goodBuildling.body.Scale = new Vector3( 1.0f );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding4.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding4.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding4.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding4.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding4.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding4.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding4.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding4.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding4.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding4.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            // The damaged half of slot 4 comes from mod_candyShop_wrong, so this slot's damaged
            // geometry matches that of slots 1–3.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding4.damagedBuilding.body = new GameObject( ref mod_candyShop_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding4.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding4.damagedBuilding.body.Scale = new Vector3( 1.0f );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding4.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding4.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding4.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding4.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding4.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding4.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding4.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding4.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding4.damagedBuilding.sceneObject );
            // Slot 4 ends hidden like the others. Together with slot 14, it is one of the two
            // slots whose good half comes from a shop asset rather than a numbered building asset.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding4.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

            // 5th building
            GameTemplateUpdated.SceneEnv.FourWindowBuilding5 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 5 pairs mod_3_firstFloor (good) with mod_3_second (damaged) and sets no
            // rotation. Slots 6 and 8 repeat exactly this pairing with a half turn added.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding5.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding5.goodBuildling = new GameTemplateUpdated.Building4Win();
            // mod_3_firstFloor comes from the First folder, so slot 5's good half differs in mesh
            // from slots 1–3 while every other input stays the same.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding5.goodBuildling.body = new GameObject( ref mod_3_firstFloor, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding5.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding5.goodBuildling.body.Scale = new Vector3( 1.0f );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding5.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding5.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding5.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding5.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding5.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding5.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding5.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding5.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding5.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding5.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            // mod_3_second names the 4th_building asset, so this damaged half matches the damaged
            // geometry of the slots before it.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding5.damagedBuilding.body = new GameObject( ref mod_3_second, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding5.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding5.damagedBuilding.body.Scale = new Vector3( 1.0f );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding5.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding5.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding5.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding5.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding5.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding5.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding5.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding5.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding5.damagedBuilding.sceneObject );
            // Slot 5 ends hidden; it is the last of the slots 1–5 that leave EulerRotation at the
            // constructor's value.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding5.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;


            // 6th building

            GameTemplateUpdated.SceneEnv.FourWindowBuilding6 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 6 reuses slot 5's two locals and adds a yaw of -3.14 to both halves. It is the
            // first slot in the method to assign EulerRotation.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding6.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding6.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding6.goodBuildling.body = new GameObject( ref mod_3_firstFloor, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding6.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding6.goodBuildling.body.Scale = new Vector3( 1.0f );
            // EulerRotation is assigned here, after Scale and before World, because World reads it
            // only once. -3.14 rad is about -179.9°, just under a half turn about Y. With XNA's
            // CreateRotationY, cos(-3.14) ≈ -0.999999 and sin(-3.14) ≈ -0.0016. A local point (1,
            // 0, 0) therefore maps to about (-1, 0, 0.0016) before translation.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding6.goodBuildling.body.EulerRotation = new Vector3( 0, -3.14f, 0 );
            // Only the Y component is non-zero, so the X and Z rotation matrices evaluate to the
            // identity here, assuming the new Vector3 fully replaces any earlier rotation. World
            // is effectively RotationY(-3.14) × Scale(1) × Translation(Position).
            GameTemplateUpdated.SceneEnv.FourWindowBuilding6.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding6.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding6.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding6.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding6.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding6.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding6.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding6.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding6.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding6.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            GameTemplateUpdated.SceneEnv.FourWindowBuilding6.damagedBuilding.body = new GameObject( ref mod_3_second, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding6.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding6.damagedBuilding.body.Scale = new Vector3( 1.0f );
            // The damaged half receives the same -3.14 yaw on its own body. The two bodies do not
            // share rotation, so leaving out either assignment would make the halves face
            // different ways.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding6.damagedBuilding.body.EulerRotation = new Vector3( 0, -3.14f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding6.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding6.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding6.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding6.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding6.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding6.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding6.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding6.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding6.damagedBuilding.sceneObject );
            // Slot 6 ends hidden; every later slot also finishes by setting Visibility to None on
            // both halves.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding6.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

            // 7th building

            GameTemplateUpdated.SceneEnv.FourWindowBuilding7 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 7 reuses slot 2's locals, mod_2_wrong and mod_4_wrong, with the same -3.14 yaw
            // as slot 6.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding7.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding7.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding7.goodBuildling.body = new GameObject( ref mod_2_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding7.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding7.goodBuildling.body.Scale = new Vector3( 1.0f );
            // The yaw uses the same constant as slot 6. To change the facing of slots 6–8
            // together, each of their six EulerRotation assignments has to be edited, since
            // nothing here shares the value.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding7.goodBuildling.body.EulerRotation = new Vector3( 0, -3.14f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding7.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding7.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding7.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding7.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding7.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding7.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding7.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding7.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding7.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding7.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            GameTemplateUpdated.SceneEnv.FourWindowBuilding7.damagedBuilding.body = new GameObject( ref mod_4_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding7.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding7.damagedBuilding.body.Scale = new Vector3( 1.0f );
            // The damaged half again gets -3.14. Its World is composed on the next line from this
            // value, not from the good half's.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding7.damagedBuilding.body.EulerRotation = new Vector3( 0, -3.14f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding7.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding7.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding7.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding7.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding7.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding7.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding7.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding7.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding7.damagedBuilding.sceneObject );
            // Slot 7 ends with both scene objects hidden.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding7.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            // 8th building

            GameTemplateUpdated.SceneEnv.FourWindowBuilding8 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 8 is built exactly like slot 6: the same two locals, the same yaw, the same
            // bounds, scale and constructor arguments. Any difference between the World matrices
            // of slots 6 and 8 must therefore come from state the GameObject constructor sets,
            // because every input this method passes is identical.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding8.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding8.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding8.goodBuildling.body = new GameObject( ref mod_3_firstFloor, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding8.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding8.goodBuildling.body.Scale = new Vector3( 1.0f );
            // As in slot 6, the half turn is applied before World is composed. Moving this line
            // below the World line would leave this slot's matrix unrotated.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding8.goodBuildling.body.EulerRotation = new Vector3( 0, -3.14f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding8.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding8.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding8.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding8.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding8.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding8.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding8.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding8.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding8.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding8.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            GameTemplateUpdated.SceneEnv.FourWindowBuilding8.damagedBuilding.body = new GameObject( ref mod_3_second, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding8.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding8.damagedBuilding.body.Scale = new Vector3( 1.0f );
            // The damaged half is given the same -3.14 yaw, keeping both halves of slot 8 facing
            // the same way.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding8.damagedBuilding.body.EulerRotation = new Vector3( 0, -3.14f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding8.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding8.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding8.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding8.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding8.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding8.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding8.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding8.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding8.damagedBuilding.sceneObject );
            // Slot 8 ends hidden, which completes slots 1–8; numbering resumes at 11.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding8.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;




            //left side

            // 11th building

            GameTemplateUpdated.SceneEnv.FourWindowBuilding11 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 11 pairs mod_2_second with mod_3_wrong, both the 4th_building asset, so its two
            // halves share one mesh. Slots 11–15 all use a yaw of -1.57.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding11.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding11.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding11.goodBuildling.body = new GameObject( ref mod_2_second, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding11.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding11.goodBuildling.body.Scale = new Vector3( 1.0f );
            // -1.57 rad is slightly less than a quarter turn (π/2 ≈ 1.5708). With θ = -1.57, cos θ
            // ≈ 0.0008 and sin θ ≈ -1.0, so CreateRotationY sends local (1, 0, 0) to about
            // (0.0008, 0, 1). The model's +X axis ends up pointing along +Z.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding11.goodBuildling.body.EulerRotation = new Vector3( 0, -1.57f, 0 );
            // World equals RotationY(-1.57) × Translation(Position) here, as long as the X and Z
            // rotations are zero, so the quarter turn happens about the model's own origin before
            // the move to Position.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding11.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding11.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding11.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding11.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding11.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding11.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding11.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding11.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding11.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding11.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            GameTemplateUpdated.SceneEnv.FourWindowBuilding11.damagedBuilding.body = new GameObject( ref mod_3_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding11.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding11.damagedBuilding.body.Scale = new Vector3( 1.0f );
            // The damaged half receives the same -1.57 so that both halves of slot 11 face the
            // same direction.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding11.damagedBuilding.body.EulerRotation = new Vector3( 0, -1.57f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding11.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding11.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding11.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding11.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding11.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding11.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding11.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding11.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding11.damagedBuilding.sceneObject );
            // Slot 11 ends hidden.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding11.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

            // 12th building

            GameTemplateUpdated.SceneEnv.FourWindowBuilding12 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 12 pairs mod_2_wrong (3rd_building) with mod_3_second (4th_building). These are
            // the same two assets as slot 2 reached through a different damaged local, so its
            // meshes match slot 2 while its yaw is -1.57.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding12.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding12.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding12.goodBuildling.body = new GameObject( ref mod_2_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding12.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding12.goodBuildling.body.Scale = new Vector3( 1.0f );
            // The same quarter-turn constant is used on both halves; see slot 11 for the worked
            // rotation.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding12.goodBuildling.body.EulerRotation = new Vector3( 0, -1.57f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding12.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding12.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding12.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding12.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding12.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding12.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding12.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding12.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding12.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding12.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            GameTemplateUpdated.SceneEnv.FourWindowBuilding12.damagedBuilding.body = new GameObject( ref mod_3_second, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding12.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding12.damagedBuilding.body.Scale = new Vector3( 1.0f );
            // The damaged half must carry the same yaw, or its World would differ from the good
            // half's by a quarter turn.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding12.damagedBuilding.body.EulerRotation = new Vector3( 0, -1.57f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding12.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding12.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding12.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding12.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding12.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding12.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding12.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding12.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding12.damagedBuilding.sceneObject );
            // Slot 12 ends hidden.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding12.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

            // 13th building

            GameTemplateUpdated.SceneEnv.FourWindowBuilding13 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 13 reuses slot 3's locals, mod_2_second and mod_4_second, which both name
            // 4th_building, and adds the -1.57 yaw.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding13.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding13.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding13.goodBuildling.body = new GameObject( ref mod_2_second, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding13.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding13.goodBuildling.body.Scale = new Vector3( 1.0f );
            // EulerRotation is assigned before World as in every rotated slot; only the Y
            // component is set.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding13.goodBuildling.body.EulerRotation = new Vector3( 0, -1.57f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding13.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding13.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding13.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding13.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding13.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding13.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding13.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding13.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding13.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding13.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            GameTemplateUpdated.SceneEnv.FourWindowBuilding13.damagedBuilding.body = new GameObject( ref mod_4_second, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding13.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding13.damagedBuilding.body.Scale = new Vector3( 1.0f );
            // The damaged half gets the same -1.57 yaw.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding13.damagedBuilding.body.EulerRotation = new Vector3( 0, -1.57f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding13.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding13.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding13.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding13.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding13.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding13.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding13.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding13.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding13.damagedBuilding.sceneObject );
            // Slot 13 ends hidden.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding13.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

            //gift shop
            Model mod_giftShop = Engine.Content.Load<Model>("Content/Models/Buildings/GiftShop/christmas_shop_v001");
            // Slot 14 uses mod_giftShop, loaded on the line above and used only here, for its good
            // half. Its damaged half reuses mod_candyShop_wrong from slot 4, which names
            // 4th_building. It keeps the -1.57 yaw of slots 11–15.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding14 = new GameTemplateUpdated.TwoBuilding4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding14.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding14.goodBuildling = new GameTemplateUpdated.Building4Win();
            // Only this good half is built from the GiftShop asset. Its inputs otherwise match
            // every other body.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding14.goodBuildling.body = new GameObject( ref mod_giftShop, new Vector3( 1, 4, 1 ), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding14.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding14.goodBuildling.body.Scale = new Vector3( 1.0f );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding14.goodBuildling.body.EulerRotation = new Vector3( 0, -1.57f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding14.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding14.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding14.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding14.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding14.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding14.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding14.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding14.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding14.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding14.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            // The damaged half depends on mod_candyShop_wrong being declared in slot 4. Removing
            // slot 4's loads would break this line at compile time.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding14.damagedBuilding.body = new GameObject( ref mod_candyShop_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding14.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding14.damagedBuilding.body.Scale = new Vector3( 1.0f );
            // The damaged half is turned by the same -1.57 as the good half.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding14.damagedBuilding.body.EulerRotation = new Vector3( 0, -1.57f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding14.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding14.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding14.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding14.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding14.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding14.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding14.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding14.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding14.damagedBuilding.sceneObject );
            // Slot 14 ends hidden.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding14.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;


            // 15th building
            GameTemplateUpdated.SceneEnv.FourWindowBuilding15 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 15 reuses slot 1's locals, mod_2_firstFloor and mod_3_wrong. It is the last
            // slot using the -1.57 yaw.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding15.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding15.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding15.goodBuildling.body = new GameObject( ref mod_2_firstFloor, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding15.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding15.goodBuildling.body.Scale = new Vector3( 1.0f );
            // With θ = -1.57 the model's +X maps to about +Z, as worked in slot 11.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding15.goodBuildling.body.EulerRotation = new Vector3( 0, -1.57f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding15.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding15.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding15.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding15.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding15.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding15.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding15.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding15.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding15.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding15.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            GameTemplateUpdated.SceneEnv.FourWindowBuilding15.damagedBuilding.body = new GameObject( ref mod_3_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding15.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding15.damagedBuilding.body.Scale = new Vector3( 1.0f );
            // The damaged half of slot 15 takes the same yaw.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding15.damagedBuilding.body.EulerRotation = new Vector3( 0, -1.57f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding15.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding15.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding15.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding15.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding15.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding15.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding15.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding15.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding15.damagedBuilding.sceneObject );
            // Slot 15 ends hidden.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding15.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;




            // 16th building

            GameTemplateUpdated.SceneEnv.FourWindowBuilding16 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 16 reuses slot 2's locals, mod_2_wrong and mod_4_wrong. Slots 16–18 turn the
            // opposite way from slots 11–15, with a yaw of +1.57.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding16.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding16.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding16.goodBuildling.body = new GameObject( ref mod_2_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding16.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding16.goodBuildling.body.Scale = new Vector3( 1.0f );
            // With θ = +1.57, cos θ ≈ 0.0008 and sin θ ≈ 1.0, so CreateRotationY sends local (1,
            // 0, 0) to about (0.0008, 0, -1). The model's +X axis points along -Z, the reverse of
            // slots 11–15.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding16.goodBuildling.body.EulerRotation = new Vector3( 0, 1.57f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding16.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding16.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding16.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding16.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding16.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding16.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding16.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding16.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding16.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding16.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            GameTemplateUpdated.SceneEnv.FourWindowBuilding16.damagedBuilding.body = new GameObject( ref mod_4_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding16.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding16.damagedBuilding.body.Scale = new Vector3( 1.0f );
            // The damaged half uses the same +1.57.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding16.damagedBuilding.body.EulerRotation = new Vector3( 0, 1.57f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding16.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding16.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding16.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding16.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding16.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding16.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding16.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding16.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding16.damagedBuilding.sceneObject );
            // Slot 16 ends hidden.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding16.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

            // 17th building

            GameTemplateUpdated.SceneEnv.FourWindowBuilding17 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 17 pairs mod_3_firstFloor with mod_4_wrong under the +1.57 yaw. Slot 18 repeats
            // it exactly.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding17.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding17.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding17.goodBuildling.body = new GameObject( ref mod_3_firstFloor, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding17.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding17.goodBuildling.body.Scale = new Vector3( 1.0f );
            // The same +1.57 yaw as slot 16, applied before World is composed.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding17.goodBuildling.body.EulerRotation = new Vector3( 0, 1.57f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding17.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding17.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding17.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding17.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding17.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding17.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding17.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding17.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding17.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding17.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            GameTemplateUpdated.SceneEnv.FourWindowBuilding17.damagedBuilding.body = new GameObject( ref mod_4_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding17.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding17.damagedBuilding.body.Scale = new Vector3( 1.0f );
            // The damaged half takes the same yaw.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding17.damagedBuilding.body.EulerRotation = new Vector3( 0, 1.57f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding17.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding17.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding17.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding17.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding17.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding17.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding17.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding17.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding17.damagedBuilding.sceneObject );
            // Slot 17 ends hidden.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding17.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            // 18th building

            GameTemplateUpdated.SceneEnv.FourWindowBuilding18 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 18 receives exactly the same inputs as slot 17: the same locals, yaw, bounds,
            // scale and constructor arguments. Any difference between their World matrices must
            // come from the GameObject constructor.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding18.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding18.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding18.goodBuildling.body = new GameObject( ref mod_3_firstFloor, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding18.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding18.goodBuildling.body.Scale = new Vector3( 1.0f );
            // The +1.57 yaw here completes the three slots that turn this way.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding18.goodBuildling.body.EulerRotation = new Vector3( 0, 1.57f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding18.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding18.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding18.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding18.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding18.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding18.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding18.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding18.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding18.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding18.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            GameTemplateUpdated.SceneEnv.FourWindowBuilding18.damagedBuilding.body = new GameObject( ref mod_4_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding18.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding18.damagedBuilding.body.Scale = new Vector3( 1.0f );
            // The damaged half gets the same +1.57.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding18.damagedBuilding.body.EulerRotation = new Vector3( 0, 1.57f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding18.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding18.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding18.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding18.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding18.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding18.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding18.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding18.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding18.damagedBuilding.sceneObject );
            // Slot 18 ends hidden; slots 21–28 follow.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding18.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

            // window map 2

            // 21th building

            GameTemplateUpdated.SceneEnv.FourWindowBuilding21 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 21 pairs mod_2_second with mod_3_wrong, both 4th_building, the same locals as
            // slots 11 and 25. Slots 21–25 use the -3.14 half turn from slots 6–8.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding21.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding21.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding21.goodBuildling.body = new GameObject( ref mod_2_second, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding21.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding21.goodBuildling.body.Scale = new Vector3( 1.0f );
            // As worked in slot 6, -3.14 maps local (1, 0, 0) to about (-1, 0, 0.0016), just short
            // of an exact half turn.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding21.goodBuildling.body.EulerRotation = new Vector3( 0, -3.14f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding21.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding21.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding21.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding21.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding21.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding21.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding21.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding21.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding21.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding21.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            GameTemplateUpdated.SceneEnv.FourWindowBuilding21.damagedBuilding.body = new GameObject( ref mod_3_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding21.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding21.damagedBuilding.body.Scale = new Vector3( 1.0f );
            // The damaged half takes the same -3.14.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding21.damagedBuilding.body.EulerRotation = new Vector3( 0, -3.14f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding21.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding21.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding21.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding21.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding21.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding21.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding21.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding21.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding21.damagedBuilding.sceneObject );
            // Slot 21 ends hidden.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding21.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

            // 22th building

            GameTemplateUpdated.SceneEnv.FourWindowBuilding22 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 22 reuses slot 2's locals, mod_2_wrong and mod_4_wrong, with the -3.14 yaw.
            // Apart from any constructor state, it matches slot 7.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding22.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding22.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding22.goodBuildling.body = new GameObject( ref mod_2_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding22.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding22.goodBuildling.body.Scale = new Vector3( 1.0f );
            // Same half-turn constant as slots 6–8 and 21–25, assigned before World.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding22.goodBuildling.body.EulerRotation = new Vector3( 0, -3.14f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding22.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding22.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding22.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding22.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding22.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding22.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding22.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding22.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding22.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding22.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            GameTemplateUpdated.SceneEnv.FourWindowBuilding22.damagedBuilding.body = new GameObject( ref mod_4_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding22.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding22.damagedBuilding.body.Scale = new Vector3( 1.0f );
            // The damaged half is turned the same way.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding22.damagedBuilding.body.EulerRotation = new Vector3( 0, -3.14f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding22.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding22.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding22.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding22.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding22.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding22.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding22.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding22.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding22.damagedBuilding.sceneObject );
            // Slot 22 ends hidden.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding22.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

            // 23th building

            GameTemplateUpdated.SceneEnv.FourWindowBuilding23 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 23 reuses slot 3's locals, mod_2_second and mod_4_second, both 4th_building,
            // with the -3.14 yaw.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding23.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding23.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding23.goodBuildling.body = new GameObject( ref mod_2_second, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding23.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding23.goodBuildling.body.Scale = new Vector3( 1.0f );
            // The yaw is set before World as in every rotated slot.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding23.goodBuildling.body.EulerRotation = new Vector3( 0, -3.14f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding23.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding23.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding23.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding23.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding23.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding23.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding23.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding23.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding23.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding23.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            GameTemplateUpdated.SceneEnv.FourWindowBuilding23.damagedBuilding.body = new GameObject( ref mod_4_second, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding23.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding23.damagedBuilding.body.Scale = new Vector3( 1.0f );
            // The damaged half gets the same -3.14.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding23.damagedBuilding.body.EulerRotation = new Vector3( 0, -3.14f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding23.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding23.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding23.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding23.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding23.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding23.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding23.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding23.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding23.damagedBuilding.sceneObject );
            // Slot 23 ends hidden.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding23.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

            // 24th building

            GameTemplateUpdated.SceneEnv.FourWindowBuilding24 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 24 is the only slot that pairs mod_2_firstFloor with mod_4_second. Its damaged
            // mesh still resolves to 4th_building, like every other damaged half.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding24.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding24.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding24.goodBuildling.body = new GameObject( ref mod_2_firstFloor, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding24.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding24.goodBuildling.body.Scale = new Vector3( 1.0f );
            // The -3.14 yaw applies to this good half before its World is composed.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding24.goodBuildling.body.EulerRotation = new Vector3( 0, -3.14f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding24.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding24.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding24.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding24.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding24.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding24.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding24.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding24.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding24.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding24.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            GameTemplateUpdated.SceneEnv.FourWindowBuilding24.damagedBuilding.body = new GameObject( ref mod_4_second, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding24.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding24.damagedBuilding.body.Scale = new Vector3( 1.0f );
            // The damaged half takes the same yaw.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding24.damagedBuilding.body.EulerRotation = new Vector3( 0, -3.14f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding24.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding24.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding24.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding24.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding24.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding24.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding24.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding24.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding24.damagedBuilding.sceneObject );
            // Slot 24 ends hidden.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding24.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

            // 25th building

            GameTemplateUpdated.SceneEnv.FourWindowBuilding25 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 25 uses the same locals and the same -3.14 yaw as slot 21, so every input this
            // method passes is identical between the two slots.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding25.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding25.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding25.goodBuildling.body = new GameObject( ref mod_2_second, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding25.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding25.goodBuildling.body.Scale = new Vector3( 1.0f );
            // The last use of the half turn in this method.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding25.goodBuildling.body.EulerRotation = new Vector3( 0, -3.14f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding25.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding25.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding25.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding25.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding25.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding25.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding25.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding25.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding25.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding25.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            GameTemplateUpdated.SceneEnv.FourWindowBuilding25.damagedBuilding.body = new GameObject( ref mod_3_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding25.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding25.damagedBuilding.body.Scale = new Vector3( 1.0f );
            // The damaged half takes the same -3.14.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding25.damagedBuilding.body.EulerRotation = new Vector3( 0, -3.14f, 0 );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding25.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding25.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding25.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding25.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding25.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding25.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding25.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding25.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding25.damagedBuilding.sceneObject );
            // Slot 25 ends hidden.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding25.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;


            // 26th building

            GameTemplateUpdated.SceneEnv.FourWindowBuilding26 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slots 26–28, like slots 1–5, assign no EulerRotation, so their orientation comes
            // from the constructor's state. Slot 26 pairs mod_3_firstFloor with mod_4_wrong, the
            // same locals as slots 17 and 18 but without their +1.57 yaw.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding26.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding26.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding26.goodBuildling.body = new GameObject( ref mod_3_firstFloor, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding26.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding26.goodBuildling.body.Scale = new Vector3( 1.0f );
            // With no rotation assigned, this World depends only on the constructor's
            // EulerRotation, the unit scale and body.Position. If the rotation is zero, World is a
            // pure translation.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding26.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding26.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding26.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding26.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding26.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding26.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding26.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding26.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding26.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding26.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            // The damaged half of slot 26 uses mod_4_wrong and likewise sets no rotation.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding26.damagedBuilding.body = new GameObject( ref mod_4_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding26.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding26.damagedBuilding.body.Scale = new Vector3( 1.0f );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding26.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding26.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding26.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding26.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding26.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding26.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding26.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding26.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding26.damagedBuilding.sceneObject );
            // Slot 26 ends hidden.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding26.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

            // 27th building

            GameTemplateUpdated.SceneEnv.FourWindowBuilding27 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 27 reuses slot 2's locals, mod_2_wrong and mod_4_wrong, with no rotation. Slot
            // 28 repeats it exactly.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding27.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding27.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding27.goodBuildling.body = new GameObject( ref mod_2_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding27.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding27.goodBuildling.body.Scale = new Vector3( 1.0f );
            // World is composed straight from the body's constructor state, as in slots 1–5.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding27.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding27.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding27.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding27.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding27.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding27.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding27.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding27.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding27.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding27.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            // The damaged half uses the 4th_building asset through mod_4_wrong.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding27.damagedBuilding.body = new GameObject( ref mod_4_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding27.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding27.damagedBuilding.body.Scale = new Vector3( 1.0f );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding27.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding27.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding27.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding27.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding27.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding27.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding27.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding27.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding27.damagedBuilding.sceneObject );
            // Slot 27 ends hidden.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding27.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

            // 28th building

            GameTemplateUpdated.SceneEnv.FourWindowBuilding28 = new GameTemplateUpdated.TwoBuilding4Win();
            // Slot 28 receives the same inputs as slot 27 and slot 2. Any difference in their
            // World matrices must come from state the GameObject constructor sets.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding28.damagedBuilding = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding28.goodBuildling = new GameTemplateUpdated.Building4Win();
            GameTemplateUpdated.SceneEnv.FourWindowBuilding28.goodBuildling.body = new GameObject( ref mod_2_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding28.goodBuildling.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding28.goodBuildling.body.Scale = new Vector3( 1.0f );
            // No EulerRotation is assigned, so World uses the constructor's rotation, unit scale
            // and Position.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding28.goodBuildling.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding28.goodBuildling.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding28.goodBuildling.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding28.goodBuildling.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding28.goodBuildling.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding28.goodBuildling.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding28.goodBuildling.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding28.goodBuildling.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding28.goodBuildling.sceneObject );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding28.goodBuildling.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
            // The damaged half of the last slot uses mod_4_wrong like the good-half pairing of
            // slot 2.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding28.damagedBuilding.body = new GameObject( ref mod_4_wrong, new Vector3(1, 4, 1), BoundingBoxTypes.Mesh );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding28.damagedBuilding.body.SetBoundaryPoints( minPos, maxPos );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding28.damagedBuilding.body.Scale = new Vector3( 1.0f );
            GameTemplateUpdated.SceneEnv.FourWindowBuilding28.damagedBuilding.World = Matrix.CreateRotationX( GameTemplateUpdated.SceneEnv.FourWindowBuilding28.damagedBuilding.body.EulerRotation.X ) * Matrix.CreateRotationY( GameTemplateUpdated.SceneEnv.FourWindowBuilding28.damagedBuilding.body.EulerRotation.Y ) * Matrix.CreateRotationZ( GameTemplateUpdated.SceneEnv.FourWindowBuilding28.damagedBuilding.body.EulerRotation.Z ) * Matrix.CreateScale( GameTemplateUpdated.SceneEnv.FourWindowBuilding28.damagedBuilding.body.Scale ) * Matrix.CreateTranslation( GameTemplateUpdated.SceneEnv.FourWindowBuilding28.damagedBuilding.body.Position );
            LoadEffect( GameTemplateUpdated.SceneEnv.FourWindowBuilding28.damagedBuilding.body.Model, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding28.damagedBuilding.World, ref GameTemplateUpdated.SceneEnv.FourWindowBuilding28.damagedBuilding.sceneObject );
            // After this line all forty-eight scene objects created by the method have Visibility
            // None, and every slot from 1–8, 11–18 and 21–28 holds a new pair.
            GameTemplateUpdated.SceneEnv.FourWindowBuilding28.damagedBuilding.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

        }
    }
}
