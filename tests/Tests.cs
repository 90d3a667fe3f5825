/*
 * xUnit checks that build a Scene, run it frame by frame and assert on the camera offset, stick
 * force, pickup hiding and return, win and quit timing, and stone spin. Every Scene shares the
 * static Time, Input and Application state, so the clock and isPlaying carry over from test to
 * test.
 */
using System.Numerics;
using UnityEngine;
using Xunit;

public class Tests
{
    static Scene Run(Scene s, int frames)
    {
        for (int f = 0; f < frames; f++) s.Frame();
        return s;
    }

    [Fact]
    public void CameraKeepsItsStartOffset()
    {
        var s = Run(new Scene(1, 0), 50);
        Assert.Equal(s.player.transform.position - Vector3.UnitZ * 10, s.camera.transform.position);
    }

    [Fact]
    public void StickPushesThePlayer()
    {
        var s = Run(new Scene(0.5f, -1), 1);
        // After one frame the velocity is axes × speed 10 × 0.02 s, so (0.5, −1) gives (0.1,
        // −0.2).
        Assert.Equal(new Vector2(0.5f, -1) * 10 * Time.deltaTime, s.player.GetComponent<Rigidbody2D>().velocity);
    }

    [Fact]
    public void PickupHidesCountsDownAndComesBack8SecondsLater()
    {
        var s = new Scene(0, 0);
        s.player.transform.position = s.pickups[0].transform.position;
        // The camera has no PickUp tag, so this extra collision must leave the count at 11.
        Run(s, 1).player.SendMessage("OnCollisionEnter2D", new Collision2D(s.camera));
        Assert.False(s.pickups[0].activeSelf);
        Assert.Equal("11", s.control.showtext.text);
        s.player.transform.position = default;
        // Runs 391 frames (7.82 s) and then 411 frames (8.22 s) after the pickup, which brackets
        // the 8 s return.
        Assert.False(Run(s, 390).pickups[0].activeSelf);
        Assert.True(Run(s, 20).pickups[0].activeSelf);
        Assert.Equal("12", s.control.showtext.text);
    }

    [Fact]
    public void TwelfthPickupWinsAndQuits4SecondsLater()
    {
        var s = new Scene(1, 0);
        while (s.player.transform.position.X < 12) s.Frame();
        Assert.Equal("victory!", s.control.victorytext.text);
        // The game is still playing 3.9 s after the win and has quit 11.9 s after it.
        Run(s, 195);
        Assert.True(Application.isPlaying);
        Run(s, 400);
        Assert.False(Application.isPlaying);
        Assert.DoesNotContain(s.pickups, p => p.activeSelf);
    }

    [Fact]
    public void StoneSpins()
    {
        var s = Run(new Scene(0, 1), 1);
        // One frame at 45° per second turns the stone 0.9° about Z.
        Assert.Equal(Vector3.UnitZ * 45 * Time.deltaTime, s.pickups[0].transform.eulerAngles);
    }
}
