using Microsoft.Xna.Framework.Graphics;

namespace GameTemplateUpdated
{
    /// <summary>
    /// The fire bomb pickup: it shows every ChkGrenadeBoxShowTime period while IsAlive.
    /// </summary>
    public class GrenadeBox : SunburnObject
    {
        public bool IsAlive;
        public bool IsPickedUp;
        public Texture2D grenadeBoxTexture;
        public CheckTime ChkGrenadeBoxShowTime;
        public CheckTime ChkGBtimeIsUp;
    }

    /// <summary>
    /// The health pickup, with its life time and its cooldown timers.
    /// </summary>
    public class HealthyBox : SunburnObject
    {
        public bool IsAlive;
        public Texture2D healthboxTexture;
        public CheckTime ChkHealthBoxTimeUp;
        public CheckTime ChkHBTimeUpAgain;
    }

    /// <summary>
    /// A Wipeout barrel. Breaking it lays bloodCircle, an acid circle that bloodCircleCT times.
    /// </summary>
    public class BloodBox : SunburnObject
    {
        public SunburnObject bloodCircle;
        public CheckTime bloodCircleCT = new CheckTime();
    }
}
