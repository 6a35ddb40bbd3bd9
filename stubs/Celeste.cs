// Stands in for the game, its engine and its mod loader: only what the mod, the start and the test call.
using System.Collections.Generic;
using System.Xml.Linq;
using Microsoft.Xna.Framework;
using Monocle;
using P = Celeste.Player;

namespace Monocle
{
    public class Scene { }
    public class StateMachine { public int State; }

    public class Sprite
    {
        public Vector2 Position;
        public bool FlipX, Visible = true;
        public P Entity;
        public void RemoveSelf() => Entity.Components.Remove(this);
    }

    public class SpriteBank
    {
        private XElement sprites;
        public SpriteBank(object atlas, string xmlPath) { sprites = XElement.Load(xmlPath); }
        public Sprite Create(string id) => sprites.Element(id) != null ? new Sprite() : throw new KeyNotFoundException(id);
    }
}

namespace Celeste
{
    public static class GFX { public static object Game; }
    public enum Facings { Right = 1, Left = -1 }
    public class PlayerSprite { public Vector2 Scale = Vector2.One, HairOffset; }

    public class Player
    {
        public const int StDreamDash = 1;
        public List<Sprite> Components = new();
        public PlayerSprite Sprite = new();
        public Facings Facing = Facings.Right;
        public StateMachine StateMachine = new();
        public void Add(Sprite sprite) { Components.Add(sprite); sprite.Entity = this; }
        /// <summary>
        /// The orig handed to each hook here is an empty lambda, so calling it does nothing, unlike
        /// the game, where it runs the player's own Added and Update logic.
        /// </summary>
        public void Added(Scene scene) => On.Celeste.Player.Added?.Invoke((self, s) => { }, this, scene);
        public void Update() => On.Celeste.Player.Update?.Invoke(self => { }, this);
    }
}

namespace Celeste.Mod
{
    public abstract class EverestModule
    {
        public abstract void Load();
        public abstract void LoadContent(bool firstLoad);
        public abstract void Unload();
    }
}

namespace On.Celeste
{
    public static class Player
    {
        public delegate void orig_Added(P self, Scene scene);
        public delegate void orig_Update(P self);
        public static System.Action<orig_Added, P, Scene> Added;
        public static System.Action<orig_Update, P> Update;
    }
}
