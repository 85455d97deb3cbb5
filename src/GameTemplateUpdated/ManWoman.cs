using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTemplateUpdated
{
    /// <summary>
    /// A civilian to protect, with its health and its display icons.
    /// </summary>
    public class ManWoman : SunburnObject
    {
        public float Health = 100f;
        public Texture2D texture;
        public Texture2D attackTexture;
        public Rectangle texRect;
    }
}
