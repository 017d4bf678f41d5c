/*
 * Builds a mask object with a renderer, sound, collider and MaskClass, plus a manager and a player
 * with its own collider. It then steps 0.1 s frames, printing the renderer state and shown sprite
 * after each, until the mask leaves the scene, and finally prints the manager, sound and player
 * fields.
 */
#:project ../src/Game.csproj
// Does the engine's part: sets up the objects, then runs frames of 0.1 s.
using UnityEngine;

var maskObject = new GameObject();
var renderer = maskObject.AddComponent<SpriteRenderer>();
var mask = maskObject.AddComponent<MaskClass>();
mask.pickUpSound = maskObject.AddComponent<AudioSource>();
var maskCollider = maskObject.AddComponent<Collider2D>();
mask.Manager = new GameObject().AddComponent<MaskSpawningManager>();
// The first argument picks the mask type, "Fire" when none is given.
mask.Masktype = args.Length > 0 ? args[0] : "Fire";
mask.AnimationFrame = [new(), new(), new()];
var player = new GameObject(args.Length > 1 ? args[1] : "Player").AddComponent<PlayerClass>();
player.skillCD = true;
var otherCollider = player.gameObject.AddComponent<Collider2D>();

int frame = 0;
while (GameObject.scene.Contains(maskObject))
{
    // At frame 10 (1.0 s) the colliders start touching, so each later Frame sends OnTriggerStay2D
    // to the mask's scripts while both stay enabled.
    if (++frame == 10) maskCollider.touching.Add(otherCollider);
    GameObject.Frame(0.1f);
    // IndexOf gives -1 for a sprite outside the three, which prints as none.
    int shown = Array.IndexOf(mask.AnimationFrame, renderer.sprite);
    Console.WriteLine($"{frame / 10.0:0.0}s shows={renderer.enabled} frame={(shown < 0 ? "none" : shown)}");
}
Console.WriteLine($"gone at {frame / 10.0:0.0}s respawn={mask.Manager.needRespown} sound={mask.pickUpSound.isPlaying} mask={player.Mask} skillCD={player.skillCD} speed={player.speed}");
