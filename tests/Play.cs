using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads the example's scenes and plays Unity's part: frames, keys and contacts.</summary>
public abstract class Play
{
    protected GameObject knight;
    protected Player player;

    protected Play() => Scenes.Register();

    protected void Load(string scene)
    {
        Host.Play(scene);
        Host.Frame();
        knight = GameObject.Find("Player");
        player = knight.GetComponent<Player>();
    }

    protected static void Frames(int count, float deltaTime = 1f / 60f)
    {
        for (int i = 0; i < count; i++) Host.Frame(deltaTime);
    }

    /// <summary>A key pressed for one frame and released in the next.</summary>
    protected static void Key(KeyCode key)
    {
        Input.Press(key);
        Host.Frame();
        Input.Release(key);
        Host.Frame();
    }

    protected void Touch(string phase, GameObject other) => Host.Trigger(phase, knight.GetComponent<Collider2D>(), other.GetComponent<Collider2D>());

    /// <summary>An object with a trigger and a script, as the scene would hold it.</summary>
    protected static T Zone<T>(string name, string tag = "Untagged", float x = 0f) where T : Component, new()
    {
        var zone = Scenes.Make(name, tag, x);
        zone.AddComponent<Collider2D>().isTrigger = true;
        return zone.AddComponent<T>();
    }
}
