/*
 * Loads the mod, runs one stub player's Added and Update hooks, then prints its first sprite's
 * state.
 */
#:project ../src/Kiwiline.csproj
using Celeste;

var mod = new Kiwiline.Kiwiline();
mod.Load();
mod.LoadContent(true);
var player = new Player();
player.Added(new Monocle.Scene());
player.Update();
var kiwi = player.Components[0];
Console.WriteLine($"kiwi at ({kiwi.Position.X}, {kiwi.Position.Y}), mirrored: {kiwi.FlipX}, visible: {kiwi.Visible}");
mod.Unload();
