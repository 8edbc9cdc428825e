/*
 * Each test builds one behaviour on a bare object through On, which wraps the creation in
 * Engine.Build and runs the optional setUp on the new script before any frame has run. Game.Wait
 * then advances time, and the assertions read the transform, material, mesh or components
 * directly. Tests read Renderer, MeshFilter, MeshCollider, AudioSource and SpriteRenderer without
 * adding them, so they rely on Engine.Place to supply the components a script uses. Each test
 * still opens a Game so that the engine is reset before and after it.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The behaviours no scene names, each placed on an object of its own.</summary>
public class GenericTests
{
    static T On<T>(string name, Action<T> setUp = null, Vector3 at = default) where T : MonoBehaviour
    {
        T script = null;
        // setUp runs inside the same Build callback as Place, so fields such as RotationAmount or
        // scrollSpeed are already set when the first frame runs.
        Engine.Build(() =>
        {
            var go = Obj(name, at);
            script = Engine.Place<T>(go);
            setUp?.Invoke(script);
        });
        return script;
    }

    static GameObject Obj(string name, Vector3 at)
    {
        var go = new GameObject(name);
        go.transform.position = at;
        return go;
    }

    [Fact]
    public void G1_RotateBehaviourTurnsByItsAmountPerSecond()
    {
        using var g = new Game();
        // The rates are per second, so after one second y reaches 90 and z reaches 30. Both are
        // compared to two decimal places to allow for frame timing.
        var r = On<RotateBehaviour>("spinner", s => s.RotationAmount = new Vector3(0, 90, 30));
        g.Wait(1);
        Assert.Equal(90, r.transform.eulerAngles.y, 2);
        Assert.Equal(30, r.transform.eulerAngles.z, 2);
    }

    [Fact]
    public void G1_LookAtBehaviourFacesItsTargetOrStaysWithoutOne()
    {
        using var g = new Game();
        var target = Obj("target", new Vector3(10, 0, 0));
        var look = On<LookAtBehaviour>("looker", s => s.Target = target.transform);
        g.Wait(0.1f);
        // The target at (10, 0, 0), seen from the origin, lies along +x, which gives a yaw of 90.
        // Moving it to (0, 0, -5) puts it along -z, which gives 180.
        Assert.Equal(90, look.transform.eulerAngles.y, 2);
        target.transform.position = new Vector3(0, 0, -5);
        g.Wait(0.1f);
        // Math.Abs covers 180 and -180, which name the same heading.
        Assert.Equal(180, Math.Abs(look.transform.eulerAngles.y), 2);
        look.Target = null;
        target.transform.position = new Vector3(10, 0, 0);
        g.Wait(0.1f);
        // With Target set to null the object keeps its last heading even though the target has
        // moved back to +x.
        Assert.Equal(180, Math.Abs(look.transform.eulerAngles.y), 2);
    }

    [Fact]
    public void G1_LookAtCameraBehaviourTurnsOnlyAroundTheVertical()
    {
        using var g = new Game();
        var look = On<LookAtCameraBehaviour>("board", at: new Vector3(0, 0, 0));
        g.Wait(0.1f);
        // No object tagged MainCamera exists yet, so the board keeps its initial rotation.
        Assert.Equal(0, look.transform.eulerAngles.y);
        var cam = Obj("Main Camera", new Vector3(10, 50, 0));
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        g.Wait(0.1f);
        // The camera sits 50 units up, yet x stays 0: only the horizontal direction to (10, 50, 0)
        // counts, which gives a yaw of 90.
        Assert.Equal(90, look.transform.eulerAngles.y, 2);
        Assert.Equal(0, look.transform.eulerAngles.x, 2);
    }

    [Fact]
    public void G1_ScrollBehaviourOffsetsTheTextureAndKeepsStepWhileHidden()
    {
        using var g = new Game();
        var scroll = On<ScrollBehaviour>("water", s => s.uvAnimationRate = new Vector2(0.5f, 1));
        var material = scroll.GetComponent<Renderer>().materials[0];
        g.Wait(1);
        // A rate of (0.5, 1) per second gives an offset of (0.5, 1) after one second.
        Assert.Equal(0.5f, material.offset.x, 2);
        Assert.Equal(1f, material.offset.y, 2);
        scroll.GetComponent<Renderer>().enabled = false;
        g.Wait(1);
        // While the renderer is disabled the material offset is not written, so it stays at 0.5.
        Assert.Equal(0.5f, material.offset.x, 2);
        scroll.GetComponent<Renderer>().enabled = true;
        g.Wait(1 / 30f);
        // The hidden second still counts. One frame after the renderer comes back, x is 0.5 + 0.5
        // + 0.5/30 ≈ 1.017, which is 1.02 at two decimals.
        Assert.Equal(1.02f, material.offset.x, 2);
    }

    [Fact]
    public void G1_BGScrollerMovesAlongZAndWrapsAtTheTile()
    {
        using var g = new Game();
        var bg = On<Done_BGScroller>("background", s => { s.scrollSpeed = 2; s.tileSizeZ = 10; }, new Vector3(1, 2, 3));
        g.Wait(4);
        // Speed 2 for 4 s moves the object 8 along z from its start at 3, which is still inside
        // the tile of 10, so z is 11.
        Assert.Equal(3 + 8, bg.transform.position.z, 1);
        g.Wait(3);
        // After 7 s in all the travel is 14, which wraps at the tile size to 4, so z is 3 + 4. x
        // keeps its starting value.
        Assert.Equal(3 + 4, bg.transform.position.z, 1);
        Assert.Equal(1, bg.transform.position.x);
    }

    [Fact]
    public void G1_DestroyByBoundaryDestroysWhatLeavesIt()
    {
        using var g = new Game();
        // A unit box collider scaled by 10 spans -5 to 5 on each axis, and both the bolt and the
        // rock start inside it.
        var boundary = On<Done_DestroyByBoundary>("boundary", s => { s.gameObject.AddComponent<BoxCollider>(); s.transform.localScale = new Vector3(10, 10, 10); });
        var bolt = Obj("bolt", new Vector3(1, 0, 0));
        bolt.AddComponent<BoxCollider>();
        var rock = Obj("rock", new Vector3(-1, 0, 0));
        rock.AddComponent<BoxCollider>();
        g.Wait(0.2f);
        bolt.transform.position = new Vector3(20, 0, 0);
        g.Wait(0.1f);
        // Unity's bool conversion on an Object is false once it is destroyed. The bolt moved to x
        // 20 has left the box, while the rock and the boundary itself remain.
        Assert.False(bolt);
        Assert.True(rock && boundary);
    }

    [Fact]
    public void G1_ReverseNormalsFlipsNormalsAndWindingAndFeedsTheCollider()
    {
        using var g = new Game();
        var mesh = new Mesh { normals = new[] { new Vector3(0, 0, 1), new Vector3(0, 1, 0), new Vector3(1, 0, 0) }, subMeshCount = 2 };
        mesh.SetTriangles(new[] { 0, 1, 2 }, 0);
        mesh.SetTriangles(new[] { 2, 1, 0, 0, 2, 1 }, 1);
        var reverse = On<ReverseNormals>("sky", s => s.GetComponent<MeshFilter>().mesh = mesh);
        g.Wait(0.1f);
        // Each normal is negated component by component, so the three unit axes become -1 on their
        // own axis.
        Assert.Equal(new[] { -1f, -1f, -1f }, new[] { mesh.normals[0].z, mesh.normals[1].y, mesh.normals[2].x });
        Assert.Equal(new[] { 1, 0, 2 }, mesh.GetTriangles(0));
        // Every triangle has its first two indices swapped: (0,1,2) becomes (1,0,2), and in
        // submesh 1 (2,1,0) and (0,2,1) become (1,2,0) and (2,0,1).
        Assert.Equal(new[] { 1, 2, 0, 2, 0, 1 }, mesh.GetTriangles(1));
        // The collider is given the same mesh instance that was flipped, not a copy.
        Assert.Same(mesh, reverse.GetComponent<MeshCollider>().sharedMesh);
    }

    [Fact]
    public void G1_GameSoundPlaysItsSourceOnStart()
    {
        using var g = new Game();
        var sound = On<game_sound>("music");
        // Nothing plays before the first frame, so the sound starts from the script's start-up
        // code and not from placement.
        Assert.False(sound.GetComponent<AudioSource>().isPlaying);
        g.Wait(0.1f);
        Assert.True(sound.GetComponent<AudioSource>().isPlaying);
    }

    static SpriteAni Ani(bool loop, bool destroy, bool hide, int frames = 3) => On<SpriteAni>("ani", s =>
    {
        s.loop = loop; s.destoryAfterAni = destroy; s.InVisibleAfterAni = hide;
        // Three frames named f0, f1 and f2 by default, so the observed sprite names show the order
        // in which frames are played.
        s.frames = Enumerable.Range(0, frames).Select(i => new Sprite { name = "f" + i }).ToArray();
    });

    [Fact]
    public void G1_SpriteAniLoopsOrEndsByDestroyingOrHiding()
    {
        using var g = new Game();
        var looping = Ani(true, true, false);
        var seen = new System.Collections.Generic.List<string>();
        for (int i = 0; i < 30; i++)
        {
            g.Wait(1 / 30f);
            var name = looping.GetComponent<SpriteRenderer>().sprite?.name;
            // Each name is recorded only when it differs from the last one recorded, so a frame
            // held over several 1/30 s steps counts once.
            if (name != null && (seen.Count == 0 || seen[^1] != name)) seen.Add(name);
        }
        // The first change seen is to f1, and the sequence then wraps back to f0. A looping
        // animation survives even though destoryAfterAni is true.
        Assert.Equal(new[] { "f1", "f2", "f0", "f1", "f2" }, seen.Take(5));
        Assert.True(looping);

        GameObject finished = null;
        var once = Ani(false, true, false);
        once.OnAniFinishedCallback = go => finished = go;
        g.Wait(0.5f);
        Assert.False(once);
        // A non-looping animation with destroy set calls OnAniFinishedCallback with its own
        // GameObject and then removes the object.
        Assert.Same(once.gameObject, finished);

        var hidden = Ani(false, false, true);
        g.Wait(0.5f);
        Assert.True(hidden && !hidden.gameObject.activeSelf);
        // The hide option deactivates the object without destroying it and leaves the first frame
        // showing.
        Assert.Equal("f0", hidden.GetComponent<SpriteRenderer>().sprite.name);

        var still = Ani(false, true, false, 1);
        g.Wait(0.5f);
        // With a single frame the object is still there after 0.5 s, and no errors are logged.
        Assert.True(still);
        Assert.Empty(Engine.Errors);
    }
}
