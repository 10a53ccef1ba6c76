// Plays the main path in Unity's place (menu, cut-scene, game) and prints what the player would see.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

Scenes.Register();
Host.Play("Menu");
// One frame runs the menu's start-up; the window size printed next is only set after it.
Host.Frame();
Console.WriteLine($"Menu: window {Screen.width}x{Screen.height}, {(Screen.fullScreen ? "full screen" : "windowed")}");
var menu = GameObject.Find("Canvas").GetComponent<SceneManager>();
string Panels() => $"panel1 {(menu.panel1.activeSelf ? "shown" : "hidden")}, panel2 {(menu.panel2.activeSelf ? "shown" : "hidden")}";
menu.Options();
Console.WriteLine("Options: " + Panels());
menu.Back();
Console.WriteLine("Back: " + Panels());
menu.Play();
// Play only asks for the cut-scene; the load happens inside the next frame.
Host.Frame();
Console.WriteLine($"Play: scene {Host.Scene} loads");

Host.Frame();
var story = GameObject.Find("Story").GetComponent<Text>();
Console.WriteLine("Story: " + story.text);
// Four story steps; the tests show the vortex appears after the fourth.
for (int step = 1; step <= 4; step++)
{
    GameObject.Find("Canvas").GetComponent<StoryText>().ChangeText();
    Host.Frame();
    Console.WriteLine("Story: " + story.text);
}
var vortex = GameObject.Find("vortex");
var knight = GameObject.Find("Player");
Console.WriteLine($"The vortex shows at x {vortex.transform.position.x}, the knight stands at x {knight.transform.position.x}");
bool touched = false;
// No frame limit: the loop ends only when the fade loads the Game scene, which needs the vortex to
// pull the knight in.
for (int frame = 1; Host.Scene == "CutScene"; frame++)
{
    if (frame % 60 == 0)
        Console.WriteLine($"  {frame / 60} s: vortex scale {vortex.transform.localScale.x:0.00}, knight at x {knight.transform.position.x:0.00}, fade alpha {GameObject.Find("Fade").GetComponent<Image>().color.a:0.00}");
    // Nothing is simulated, so the touch is raised by hand at the vortex's left edge, taking the
    // scale as its diameter: centre 8 and scale 1.25 put the edge at 7.375. The flag keeps it to
    // one Enter.
    if (!touched && knight.transform.position.x >= vortex.transform.position.x - vortex.transform.localScale.x / 2)
    {
        touched = true;
        Console.WriteLine($"The knight touches the vortex at x {knight.transform.position.x:0.00}: the screen fades");
        Host.Trigger("Enter", knight.GetComponent<Collider2D>(), vortex.GetComponent<CircleCollider2D>());
    }
    Host.Frame();
}
Console.WriteLine($"The fade is opaque: scene {Host.Scene} loads");

Host.Frame();
// The Game scene builds a new knight; the old reference is the cut-scene one.
knight = GameObject.Find("Player");
var player = knight.GetComponent<Player>();
var door = GameObject.FindGameObjectWithTag("Level 1");
var music = GameObject.Find("Main Camera").GetComponent<AudioSource>();
string Hud() => $"HUD: {player.HealthText.text} | {player.scoreText.text} | {player.YeeText.text} | signs {player.level1.text}, {player.level2.text}, {player.level3.text}";
Console.WriteLine(Hud());
Console.WriteLine($"Music: {music.clip}");
var touching = new HashSet<Collider2D>();
// Stands in for trigger contacts: a circle trigger within 1 unit on both axes counts as touched,
// with one Enter on arrival and one Exit on leaving. Picked-up coins, destroyed and so equal to
// null, are dropped first.
void Contacts()
{
    touching.RemoveWhere(c => c == null);
    foreach (var trigger in Host.All<CircleCollider2D>())
    {
        bool near = Math.Abs(trigger.transform.position.x - knight.transform.position.x) < 1f && Math.Abs(trigger.transform.position.y - knight.transform.position.y) < 1f;
        if (near && touching.Add(trigger)) Host.Trigger("Enter", knight.GetComponent<Collider2D>(), trigger);
        if (!near && touching.Remove(trigger)) Host.Trigger("Exit", knight.GetComponent<Collider2D>(), trigger);
    }
}
Console.WriteLine("The knight walks right");
Input.SetAxis("Horizontal", 1f);
string shown = player.scoreText.text;
bool gate = false;
while (knight.transform.position.x < door.transform.position.x)
{
    Host.Frame();
    Contacts();
    if (player.scoreText.text != shown)
    {
        shown = player.scoreText.text;
        Console.WriteLine($"  at x {knight.transform.position.x:0.00}: {shown}, total coins {player.totalScore}, lost souls {player.totalLostSouls}");
    }
    if (!gate && player.block1 == null)
    {
        gate = true;
        // Block1 opens at 16: the coins and lost souls on the way give 6 + 5 x 2 = 16.
        Console.WriteLine($"  block1 opens: {player.totalScore} coins + 5 x {player.totalLostSouls} lost souls = {player.totalScore + 5 * player.totalLostSouls}");
    }
}
Input.SetAxis("Horizontal", 0f);
Host.Frame();
Console.WriteLine($"At the Level 1 door (x {knight.transform.position.x:0.00}), the knight presses E");
// E is released only after a frame, so the door's script sees the press in exactly that frame.
Input.Press(KeyCode.E);
Host.Frame();
Input.Release(KeyCode.E);
// The knight is now away from the door, so this raises the door's Exit.
Contacts();
for (int frame = 0; frame < 120; frame++) Host.Frame();
Console.WriteLine($"Knight at {knight.transform.position}, camera at {GameObject.Find("Main Camera").transform.position}");
Console.WriteLine($"Music: {music.clip} ({(music.isPlaying ? "playing" : "stopped")}), in level: {player.inlevel}");
Console.WriteLine(Hud());
