/*
 * Runs the game scripts on the stub engine and checks what a number of frames does to the scene.
 * Each test builds its objects, steps Engine.Frame through Frames, and compares world positions to
 * three decimal places with At. Because xUnit makes a new instance for each test, the constructor
 * empties the static scene every time, while each frame clears the Input sets itself.
 */
using UnityEngine;
using Xunit;

// The engine's state is static: the jobs run one after another, each from an empty scene.
public class JobTests
{
    public JobTests()
    {
        Engine.scene.Clear();
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame();
    }

    static void At(float x, float y, Transform transform)
    {
        Assert.Equal(x, transform.position.x, 3);
        Assert.Equal(y, transform.position.y, 3);
    }

    static GameManager Manager()
    {
        return new GameObject { name = "GameManager" }.AddComponent<GameManager>();
    }

    [Fact]
    public void SpawnsTheCharacterUnderItsFolder()
    {
        var manager = Manager();
        // One frame runs the manager's Start, which is expected to put a CharacterScript object at
        // the origin under a Character folder.
        Frames(1);
        var node = GameObject.Find("CharacterScript");
        Assert.Same(GameObject.Find("Character").transform, node.transform.parent);
        At(0, 0, node.transform);
        Assert.Same(node, node.GetComponent<Character>().model.gameObject);

        manager.addCharacter(2, 3);
        var other = manager.character.gameObject;
        Assert.NotSame(node, other);
        At(2, 3, other.transform);
        Assert.Same(other, manager.character.model.gameObject);
    }

    [Fact]
    public void CharacterModelMovesAndTurnsFromItsFlags()
    {
        Manager();
        // Two frames are needed because Frame takes its list of scripts at the start, so scripts
        // made during the first frame's Start only run in the second.
        Frames(2);
        var model = GameObject.Find("CharacterScript").GetComponent<CharacterModel>();
        model.moveN = true;
        // Sixty frames of deltaTime 1/60 make one second, so moving north at the starting speed
        // should reach y=1.
        Frames(60);
        At(0, 1, model.transform);

        // At speed 5, 27 frames turn it 180 degrees, then its own right is the world's left.
        model.moveN = false;
        model.speed = 5;
        model.rotateR = true;
        Frames(27);
        Assert.Equal(180, model.transform.eulerAngles.z, 3);
        model.rotateR = false;
        model.moveE = true;
        // Twelve frames at speed 5 make one unit (12 / 60 × 5), taken along the world's −x axis
        // while the model faces 180 degrees.
        Frames(12);
        At(-1, 1, model.transform);

        model.moveE = false;
        model.speed = 1;
        model.moveS = true;
        model.moveW = true;
        // At 180 degrees, south and west should each carry one unit along world +y and +x in one
        // second, which takes the model from (-1, 1) to (0, 2).
        Frames(60);
        At(0, 2, model.transform);

        model.moveS = false;
        model.moveW = false;
        model.rotateL = true;
        Frames(60);
        // One second of turning left at speed 1 takes the angle from 180 to 100.
        Assert.Equal(100, model.transform.eulerAngles.z, 3);
    }

    [Fact]
    public void KeysDriveTheShipAndTheCharacter()
    {
        Manager();
        var ship = new GameObject { name = "Ship" }.AddComponent<movement>();
        Frames(2);
        var model = ship.character;
        Assert.Same(GameObject.Find("CharacterScript").GetComponent<CharacterModel>(), model);

        Input.down.Add("w");
        Frames(60);
        Input.up.Add("w");
        // Letting go of w should stop both objects, so ten more frames leave them at y=1.
        Frames(10);
        At(0, 1, ship.transform);
        At(0, 1, model.transform);

        Input.down.Add("q");
        Frames(1);
        // Pressing e a frame after q should leave only the right turn on.
        Input.down.Add("e");
        Frames(1);
        Assert.True(model.rotateR);
        Assert.False(ship.rotateL);
        Assert.False(model.rotateL);

        Input.down.Add("space");
        Frames(1);
        Assert.Equal(5, ship.speed);
        Assert.Equal(5, model.speed);
        Input.up.Add("space");
        Frames(1);
        Assert.Equal(1, ship.speed);
        Assert.Equal(1, model.speed);
    }

    [Fact]
    public void GemsAnimateByTheirType()
    {
        var gems = new gemModel[5];
        for (int type = 0; type < 5; type++)
        {
            var node = new GameObject();
            node.AddComponent<Renderer>();
            gems[type] = node.AddComponent<gemModel>();
            gems[type].gemType = type;
        }
        // Fifteen frames at 1/60 give the clock of 0.25 seconds used in the expected values below.
        Frames(15);
        float clock = 0.25f;
        Assert.Equal(360 * clock, gems[1].transform.eulerAngles.z, 3);
        Assert.Equal(.2f * Mathf.Sin(5 * clock), gems[2].transform.localPosition.y, 3);
        Assert.Equal(1 + .5f * Mathf.Sin(3 * clock), gems[3].transform.localScale.x, 3);
        Assert.Equal(1 + .5f * Mathf.Sin(8 * clock), gems[4].renderer.material.color.g, 3);

        // Type 0 should leave position, angle, scale and colour at their defaults.
        var still = gems[0];
        Assert.Equal(new Vector3(0, 0, 0), still.transform.localPosition);
        Assert.Equal(new Vector3(0, 0, 0), still.transform.eulerAngles);
        Assert.Equal(new Vector3(1, 1, 1), still.transform.localScale);
        Assert.Equal(new Color(1, 1, 1), still.renderer.material.color);
    }
}
