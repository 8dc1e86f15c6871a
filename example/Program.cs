// The host's part that Unity would play: builds the scene, takes the keys from standard input,
// one line a frame, and prints every object at the end.
using System;
using UnityEngine;

new GameObject { name = "GameManager" }.AddComponent<GameManager>();
new GameObject { name = "Ship" }.AddComponent<movement>();
for (int type = 0; type <= 4; type++)
{
    var node = new GameObject { name = "Gem" + type };
    node.AddComponent<Renderer>();
    var model = node.AddComponent<gemModel>();
    model.gemType = type;
    node.AddComponent<gem>().model = model;
}

string line;
while ((line = Console.ReadLine()) != null)
{
    // "+w -space" presses w and lets space go in one frame; a number alone runs that many frames.
    if (!int.TryParse(line, out int frames))
    {
        frames = 1;
        foreach (var key in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            (key[0] == '+' ? Input.down : Input.up).Add(key.Substring(1));
    }
    for (int i = 0; i < frames; i++)
        Engine.Frame();
}

foreach (var node in Engine.scene)
{
    var transform = node.transform;
    Console.WriteLine($"{node.name} parent={transform.parent?.name} position={transform.position} z={transform.eulerAngles.z:F2} scale={transform.localScale}"
        + (node.GetComponent<Renderer>() is Renderer renderer ? $" colour={renderer.material.color}" : ""));
}
