/*
 * Checks the TransitionMove, TransitionAlpha and TransitionColor components found in the gameplay
 * scene, plus the Easing helpers. The scene's tweens run for one second: alpha fades from 1 to 0,
 * the panel moves from x 0 to 100, and text turns red. Each test loads the scene without running a
 * frame and edits the fields that Start reads, such as runOnStart, oneTime, type and delay.
 * Timings are then checked by running the engine for set spans.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TweenTests : GameTest
{
    /// <summary>Loads a level without running a frame, so the tweens can be set up before their Start.</summary>
    static T Tween<T>() where T : Component
    {
        Engine.Load(Scenes.Gameplay);
        return Find<T>();
    }

    [Fact]
    public void TweensRunOnStartAndRemoveThemselvesWhenDone()
    {
        TransitionAlpha alpha = Tween<TransitionAlpha>();
        int completed = 0;
        alpha.completeAction.AddListener(() => completed++);
        Image image = alpha.GetComponent<Image>();
        Text text = Find<TransitionColor>().GetComponent<Text>();
        RectTransform panel = Find<TransitionMove>().GetComponent<RectTransform>();
        // Halfway through the one-second tweens, alpha is 0.5 and x is about 50. Just past the end
        // all three have finished, completeAction has fired once, and the one-time components have
        // removed themselves.
        Engine.Run(0.5f);
        Assert.Equal(0.5f, image.color.a, 2);
        Assert.InRange(panel.anchoredPosition.x, 48f, 52f);
        Engine.Run(0.52f);
        Assert.Equal(0f, image.color.a);
        Assert.Equal(Color.red, text.color);
        Assert.Equal(100f, panel.anchoredPosition.x);
        Assert.Equal(1, completed);
        Assert.Null(Find<TransitionAlpha>());
        Assert.Null(Find<TransitionColor>());
        Assert.Null(Find<TransitionMove>());
    }

    [Fact]
    public void StartCallsWaitForTheDelayAndRunEitherWay()
    {
        TransitionMove move = Tween<TransitionMove>();
        move.runOnStart = false;
        move.delay = 0.5f;
        TransitionColor color = Find<TransitionColor>();
        color.runOnStart = false;
        TransitionAlpha alpha = Find<TransitionAlpha>();
        alpha.runOnStart = false;
        RectTransform panel = move.GetComponent<RectTransform>();
        // One step runs Start. With runOnStart false nothing moves until playReverse is called.
        Engine.Run(Engine.Step);
        move.playReverse();
        // x stays at 0 during the 0.5-second delay. The reverse run then passes about 50 and ends
        // at 0 by 1.52 seconds.
        Engine.Run(0.4f);
        Assert.Equal(0f, panel.anchoredPosition.x);
        Engine.Run(0.62f);
        Assert.InRange(panel.anchoredPosition.x, 45f, 55f);
        Engine.Run(0.5f);
        Assert.Equal(0f, panel.anchoredPosition.x);
        // The reset methods jump straight to an end value without animating.
        move.resetPositionToEnd();
        Assert.Equal(100f, panel.anchoredPosition.x);
        move.resetPositionToBegin();
        Assert.Equal(0f, panel.anchoredPosition.x);

        color.resetColorToEnd();
        Assert.Equal(Color.red, color.GetComponent<Text>().color);
        alpha.resetAlphaToEnd();
        Assert.Equal(0f, alpha.GetComponent<Image>().color.a);
        alpha.resetAlphaToBegin();
        Assert.Equal(1f, alpha.GetComponent<Image>().color.a);
    }

    [Fact]
    public void LoopRestartsFromTheBeginAndPingPongTurnsBack()
    {
        TransitionMove move = Tween<TransitionMove>();
        move.oneTime = false;
        move.type = TransitionName.TweenType.Loop;
        TransitionAlpha alpha = Find<TransitionAlpha>();
        alpha.oneTime = false;
        alpha.type = TransitionName.TweenType.PingPong;
        int turns = 0;
        alpha.completeAction.AddListener(() => turns++);
        RectTransform panel = move.GetComponent<RectTransform>();
        Image image = alpha.GetComponent<Image>();
        // At 1.02 seconds the loop has jumped back to x 0, while the ping-pong tween sits at alpha
        // 0 and turns back.
        Engine.Run(1.02f);
        Assert.Equal(0f, panel.anchoredPosition.x);
        Assert.Equal(0f, image.color.a);
        Engine.Run(0.5f);
        Assert.InRange(panel.anchoredPosition.x, 45f, 55f);
        Assert.InRange(image.color.a, 0.45f, 0.55f);
        // The ping-pong returns to alpha 1, and each end it reaches counts as a completion, so
        // turns is 2. Components with oneTime false are kept.
        Engine.Run(0.52f);
        Assert.Equal(1f, image.color.a, 3);
        Assert.Equal(2, turns);
        Assert.NotNull(Find<TransitionMove>());
    }

    [Fact]
    public void ReverseLoopsReplayTheCycleAndPingPongTurnsAtTheChosenDuration()
    {
        TransitionMove move = Tween<TransitionMove>();
        TransitionAlpha alpha = Find<TransitionAlpha>();
        TransitionColor color = Find<TransitionColor>();
        move.runOnStart = alpha.runOnStart = color.runOnStart = false;
        move.oneTime = alpha.oneTime = color.oneTime = false;
        move.type = alpha.type = color.type = TransitionName.TweenType.Loop;
        int completed = 0;
        move.completeAction.AddListener(() => completed++);
        alpha.completeAction.AddListener(() => completed++);
        color.completeAction.AddListener(() => completed++);
        RectTransform panel = move.GetComponent<RectTransform>();
        Engine.Run(Engine.Step);
        move.playReverse();
        alpha.playReverse();
        color.start(false);
        // Each reversed loop completes once within 1.5 seconds. The move tween is then half way
        // through its second cycle, at about x 50.
        Engine.Run(1.5f);
        Assert.Equal(3, completed);
        Assert.InRange(panel.anchoredPosition.x, 45f, 55f);

        move.type = TransitionName.TweenType.PingPong;
        // With a 0.5-second duration the ping-pong reaches 100 at 0.5 seconds. By 0.76 seconds it
        // is a quarter-second into the way back, near 50.
        move.transitionParams = new[] { new TransitionParams { duration = 0.5f } };
        move.start(true, 0);
        Engine.Run(0.76f);
        Assert.InRange(panel.anchoredPosition.x, 45f, 55f);
    }

    [Theory]
    [InlineData(EaseType.Linear, 5f)]
    [InlineData(EaseType.EaseInQuad, 2.5f)]
    [InlineData(EaseType.EaseOutQuad, 7.5f)]
    [InlineData((EaseType)99, 0f)]
    public void EasingCurvesAtHalfTime(EaseType type, float expected)
    {
        // At half time from 0 to 10, linear gives 5, ease-in quad gives 10·0.25 = 2.5, and
        // ease-out quad gives 7.5. An undefined ease type yields 0. The value, Vector2 and Vector3
        // helpers agree per component.
        Assert.Equal(expected, Easing.changeValue(0f, 10f, 0.5f, 1f, type), 4);
        Assert.Equal(expected, Easing.changeVector2(Vector2Zero, new Vector2(10f, 10f), 0.5f, 1f, type).y, 4);
        Assert.Equal(expected, Easing.changeVector3(new Vector3(0f, 0f, 0f), new Vector3(10f, 10f, 10f), 0.5f, 1f, type).z, 4);
    }

    static readonly Vector2 Vector2Zero = new Vector2(0f, 0f);
}
