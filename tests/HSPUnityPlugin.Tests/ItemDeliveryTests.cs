/*
 * Checks item delivery for member 100: items queued for another member stay out of the reply, each
 * request gets its own transaction id, and finishing an item drops it from later replies. Request
 * reads the id back from the recorded callback and checks the rendered reply text.
 */
using System.Collections.Generic;
using System.Linq;
using com.hangame.hsp.unity;
using Xunit;
using Android = com.hangame.hsp.unity.HSPUnityPluginAndroid;

public class ItemDeliveryTests
{
    Recorder recorder = new Recorder();

    public ItemDeliveryTests()
    {
        Host.Start();
        Android.MemberNo = 100;
        Android.Items = new List<Item>();
    }

    /// <summary>
    /// The transaction id is the second argument of OnRequestItemDelivery, and items render as "id
    /// sequence quantity".
    /// </summary>
    long Request(string items)
    {
        HSPItemDelivery.RequestItemDelivery(recorder);
        long transactionId = (long)recorder.Last[1];
        Assert.Equal("OnRequestItemDelivery(result 0, " + transactionId + ", " + items + ", )", recorder.Calls.Last());
        return transactionId;
    }

    [Fact]
    public void RequestAndFinishItemDelivery()
    {
        long first = Request("[]");
        Android.Items.Add(new Item { MemberNo = 100, ItemId = "ball", ItemSequence = 501, Quantity = 3 });
        Android.Items.Add(new Item { MemberNo = 100, ItemId = "club", ItemSequence = 502, Quantity = 1 });
        Android.Items.Add(new Item { MemberNo = 300, ItemId = "tee", ItemSequence = 503, Quantity = 9 });

        long second = Request("[ball 501 3, club 502 1]");
        Assert.NotEqual(first, second);
        Assert.True(HSPItemDelivery.FinishItemDelivery(second, new List<long> { 501 }));
        Request("[club 502 1]");
        // Finishing through transaction second after newer requests returns false, and club stays
        // pending.
        Assert.False(HSPItemDelivery.FinishItemDelivery(second, new List<long> { 502 }));
        Request("[club 502 1]");
    }
}
