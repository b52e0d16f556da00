/*
 * Feeds raw answer strings through Host.Send to check routing by handler id: a registered recorder
 * gets the parsed values, an id with nothing registered must not throw, and a callback type the
 * recorder lacks records nothing.
 */
using Xunit;

public class PluginControllerTests
{
    public PluginControllerTests()
    {
        Host.Start();
    }

    [Fact]
    public void RegisteredCallbackReceivesTheParsedValues()
    {
        Recorder recorder = new Recorder();
        int id = Host.Register(recorder);

        // The payload is the handler id, then total, buy and promotion, then the result code.
        Host.Send("hsp_coin_queryCoinBalance_onQueryCoinBalance", id + "|100|70|30|0");

        Assert.Equal(new[] { "OnQueryCoinBalance(100, 70, 30, result 0)" }, recorder.Calls);
    }

    [Fact]
    public void AnswerWithNothingRegisteredIsPassedOver()
    {
        int id = HSPUnityPluginController.getHandlerNum();

        Host.Send("hsp_coin_queryCoinBalance_onQueryCoinBalance", id + "|100|70|30|0");
    }

    [Fact]
    public void AnswerToACallbackOfAnotherTypeIsPassedOver()
    {
        Recorder recorder = new Recorder();
        int id = Host.Register(recorder);

        Host.Send("hsp_coin_resetCoin_onCoinAction", id + "|5|0");

        Assert.Empty(recorder.Calls);
    }
}
