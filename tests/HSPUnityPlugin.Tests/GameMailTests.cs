using System;
using System.Collections.Generic;
using System.Linq;
using com.hangame.hsp.unity;
using Xunit;
using Android = com.hangame.hsp.unity.HSPUnityPluginAndroid;
using Box = HSPGameMail.HSPGameMailBoxType;

public class GameMailTests
{
    Recorder recorder = new Recorder();

    public GameMailTests()
    {
        Host.Start();
        Android.Mails = new List<GameMail>();
    }

    /// <summary>
    /// Sets MemberNo so the call runs as that member. Returns only the last callback.
    /// </summary>
    string As(long memberNo, Action call)
    {
        Android.MemberNo = memberNo;
        call();
        return recorder.Calls.Last();
    }

    /// <summary>
    /// Loads type-1 mails, 2 per page. Three mails give page 1 = two newest, page 2 = the one left.
    /// </summary>
    string Load(long memberNo, Box box, int pageNo, bool updateReadTime = false)
    {
        return As(memberNo, () => HSPGameMail.LoadGameMails(1, box, DateTime.Now, pageNo, 2, updateReadTime, recorder));
    }

    HSPGameMail Mail(int index)
    {
        // Reads the mail list of the last OnGameMailsLoad.
        return ((List<HSPGameMail>)recorder.Last[0])[index];
    }

    [Fact]
    public void SendLoadCountModifyAndRemove()
    {
        // One second back, so the range below still holds if the sent date loses its fraction of a
        // second.
        DateTime before = DateTime.Now.AddSeconds(-1);
        foreach (string content in new[] { "one", "two", "three" })
        {
            As(100, () => HSPGameMail.SendGameMail(200, 1, content, recorder));
        }
        As(200, () => HSPGameMail.SendGameMail(100, 1, "reply", recorder));
        // This type-2 mail is left out of every type-1 load and count below: 100's incoming total
        // is 1, not 2.
        As(200, () => HSPGameMail.SendGameMail(100, 2, "other type", recorder));

        HSPGameMail sent = (HSPGameMail)recorder.Last[0];
        Assert.Equal(new object[] { 200L, 100L, false, false, 2, "other type", null }, new object[] { sent.GetSenderMemberNo(), sent.GetReceiverMemberNo(),
            sent.IsSenderAdmin(), sent.IsReceiverAdmin(), sent.GetContentType(), sent.GetContent(), sent.GetReserved() });
        Assert.InRange(sent.GetSentDate(), before, DateTime.Now);
        Assert.Equal(sent.GetSentDate(), sent.GetReceivedDate());

        // Newest first. The total of 3 counts all pages, not just this one.
        Assert.Equal("OnGameMailsLoad([three, two], 3, result 0)", Load(100, Box.HSP_GAMEMAIL_BOX_OUTGOING, 1));
        Assert.Equal("OnGameMailsLoad([one], 3, result 0)", Load(100, Box.HSP_GAMEMAIL_BOX_OUTGOING, 2));
        long firstMailNo = Mail(0).GetMailNo();
        Assert.Equal("OnGameMailsLoad([reply], 1, result 0)", Load(100, Box.HSP_GAMEMAIL_BOX_INCOMING, 1));
        // Mail numbers follow send order: "reply" is the fourth mail sent, so its number is
        // firstMailNo + 3.
        Assert.Equal(firstMailNo + 3, Mail(0).GetMailNo());
        // Mails sent after the given date are left out. With "before", none qualify and the total
        // is 0.
        Assert.Equal("OnGameMailsLoad([], 0, result 0)", As(100, () => HSPGameMail.LoadGameMails(1, Box.HSP_GAMEMAIL_BOX_OUTGOING, before, 1, 2, false, recorder)));

        // Member 200 has three unread type-1 mails.
        Assert.Equal("OnGameMailCountReceive(3, result 0)", As(200, () => HSPGameMail.QueryNewGameMailCount(1, recorder)));
        // With updateReadTime true, this load marks the two mails shown as read, so the count
        // drops from 3 to 1.
        Assert.Equal("OnGameMailsLoad([three, two], 3, result 0)", Load(200, Box.HSP_GAMEMAIL_BOX_INCOMING, 1, true));
        HSPGameMail two = Mail(1);
        Assert.Equal("OnGameMailCountReceive(1, result 0)", As(200, () => HSPGameMail.QueryNewGameMailCount(1, recorder)));

        // Only the sender may modify. A receiver cannot remove the mail from the outgoing box.
        Assert.Equal("OnGameMailModify(result 1)", As(200, () => two.ModifyGameMail(1, "changed by 200", recorder)));
        Assert.Equal("OnGameMailRemove(result 1)", As(200, () => two.RemoveGameMail(Box.HSP_GAMEMAIL_BOX_OUTGOING, recorder)));
        Assert.Equal("OnGameMailModify(result 0)", As(100, () => two.ModifyGameMail(1, "two changed", recorder)));
        Assert.Equal("OnGameMailRemove(result 0)", As(200, () => two.RemoveGameMail(Box.HSP_GAMEMAIL_BOX_INCOMING, recorder)));

        // Removal takes the mail out of the receiver's box only. The sender still sees it, with
        // the modified content.
        Assert.Equal("OnGameMailsLoad([three, one], 2, result 0)", Load(200, Box.HSP_GAMEMAIL_BOX_INCOMING, 1));
        Assert.Equal("OnGameMailsLoad([three, two changed], 3, result 0)", Load(100, Box.HSP_GAMEMAIL_BOX_OUTGOING, 1));
    }
}
