// Stand-in for SgMotion, a skinned-model animation library for XNA: the skinned model, animation
// clips and the animation controller. Nothing is animated: a clip keeps its name and a
// controller keeps its clip. This is not SgMotion's code.

namespace SgMotion
{
    /// <summary>
    /// A model with a skeleton and animation clips. The stand-in holds no mesh or clips; the
    /// placeholder content manager makes one for each skinned model the game loads.
    /// </summary>
    public class SkinnedModel
    {
        /// <summary>
        /// Creates an empty skinned model.
        /// </summary>
        public SkinnedModel()
        {
        }
    }

    /// <summary>
    /// A named animation clip.
    /// </summary>
    public class AnimationClip
    {
        private readonly string name;

        /// <summary>
        /// Creates a clip with a name; null is kept as the empty name.
        /// </summary>
        public AnimationClip(string name)
        {
            this.name = name ?? "";
        }

        /// <summary>
        /// The clip's name. Never null.
        /// </summary>
        public string Name
        {
            get { return name; }
        }
    }
}

namespace SgMotion.Controllers
{
    /// <summary>
    /// Plays an animation clip on a skinned model. It only keeps the current clip.
    /// </summary>
    public class AnimationController
    {
        private SgMotion.AnimationClip animationClip = new SgMotion.AnimationClip("");

        /// <summary>
        /// Creates a controller whose clip is an empty one named "".
        /// </summary>
        public AnimationController()
        {
        }

        /// <summary>
        /// The clip being played. Never null: it starts as a clip named "", and setting null
        /// puts such a clip back.
        /// </summary>
        public SgMotion.AnimationClip AnimationClip
        {
            get { return animationClip; }
            set { animationClip = value ?? new SgMotion.AnimationClip(""); }
        }
    }
}
