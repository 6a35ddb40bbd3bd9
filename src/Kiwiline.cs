/*
 * Attaches a "kiwi" sprite from a sprite bank to the player and keeps it above the player's head
 * each frame. Load hooks the player's Added and Update and Unload removes both hooks; LoadContent
 * must fill the bank before either hook fires. Both hooks share one sprite field: Added swaps out
 * any earlier sprite, and Update creates one if none exists.
 */
using Microsoft.Xna.Framework;
using Monocle;
using Celeste;

namespace Kiwiline
{
    public class Kiwiline : Celeste.Mod.EverestModule
    {
        private SpriteBank bank;
        private Sprite sprite;

        public override void Load()
        {
            On.Celeste.Player.Added += OnPlayerAdded;
            On.Celeste.Player.Update += OnPlayerUpdate;
        }

        public override void LoadContent(bool firstLoad)
        {
            bank = new SpriteBank(Celeste.GFX.Game, "Graphics/KiwiSprite.xml");
        }

        public override void Unload()
        {
            On.Celeste.Player.Added -= OnPlayerAdded;
            On.Celeste.Player.Update -= OnPlayerUpdate;
        }

        private void OnPlayerAdded(On.Celeste.Player.orig_Added orig, Celeste.Player self, Scene scene)
        {
            orig.Invoke(self, scene);
            // Removing the old sprite stops a second kiwi from building up when the player is
            // added again.
            if (sprite != null)
            {
                sprite.RemoveSelf();
            }
            self.Add(sprite = bank.Create("kiwi"));
        }

        private void OnPlayerUpdate(On.Celeste.Player.orig_Update orig, Celeste.Player self)
        {
            orig.Invoke(self);
            if (sprite == null)
            {
                self.Add(sprite = bank.Create("kiwi"));
            }
            // Height follows the player sprite's vertical scale, so at scale 1 the base is (0,
            // -9); the hair offset is added, then Facing cast to int horizontally and one pixel
            // up.
            sprite.Position = new Vector2(0, -9 * self.Sprite.Scale.Y) + self.Sprite.HairOffset + new Vector2((int)self.Facing, -1);
            sprite.FlipX = self.Facing == Facings.Left;
            // The kiwi is hidden only during dream dash.
            sprite.Visible = self.StateMachine.State != Celeste.Player.StDreamDash;

        }
    }
}
