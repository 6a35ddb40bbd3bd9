/*
 * Loads the mod, drives three stub players through the Added and Update hooks around Unload, and
 * exits 0 only if each player's sprite count and the second player's kiwi state match.
 */
#:project ../src/Kiwiline.csproj
using Microsoft.Xna.Framework;
using Monocle;
using Celeste;

// A throw, such as the stub sprite bank's missing-id error, still prints one failure.
AppDomain.CurrentDomain.UnhandledException += (sender, e) => Console.WriteLine("0 passed, 1 failed");
var mod = new Kiwiline.Kiwiline();
mod.Load();
mod.LoadContent(true);
var first = new Player();
first.Update();
bool firstGotKiwi = first.Components.Count == 1;
var second = new Player { Facing = Facings.Left };
second.Sprite.Scale = new Vector2(1, 2);
second.Sprite.HairOffset = new Vector2(3, 4);
second.StateMachine.State = Player.StDreamDash;
second.Added(new Scene());
second.Update();
mod.Unload();
var third = new Player();
third.Added(new Scene());
Sprite kiwi = second.Components[0];
bool passed = firstGotKiwi && first.Components.Count == 0 && kiwi.Position == new Vector2(2, -15) && kiwi.FlipX && !kiwi.Visible && third.Components.Count == 0;
Console.WriteLine(passed ? "1 passed, 0 failed" : "0 passed, 1 failed");
return passed ? 0 : 1;
