// Stand-in for the HSP and Facebook servers' data: what the stand-in of the HSP SDK's Java side
// (HSPUnityPluginAndroid) computes its answers from. The start and the tests fill it.
using System;
using System.Collections.Generic;

namespace com.hangame.hsp.unity
{
    public class Game
    {
        public int GameNo;
        public string GameID, GameName, GameIconURL, StatusCode, RedirectionURL, BundleID, CustomURL;
        public long AdminMemberNo;
        public bool Supported, Installed;
    }

    public class GameLog
    {
        public long MemberNo;
        public int GameNo;
        public DateTime FirstPlayedDate, LastPlayedDate;
    }

    public class GameMail
    {
        public long MailNo, SenderMemberNo, ReceiverMemberNo;
        public bool SenderAdmin, ReceiverAdmin, Read;
        public int ContentType;
        public string Content, Reserved;
        public DateTime SentDate, ReceivedDate;
        // Taken out of the sender's outgoing box, or out of the receiver's incoming box.
        public bool RemovedFromOutgoing, RemovedFromIncoming;
    }

    // An item waiting to be delivered to a member.
    public class Item
    {
        public long MemberNo;
        public string ItemId;
        public long ItemSequence;
        public int Quantity;
    }

    // A Facebook user, and the posts on the user's wall: "message [image]".
    public class FacebookUser
    {
        public string Id, Name;
        public long MemberNo;
        public bool IsMyFriend;
        public List<string> Wall = new List<string>();
    }

    // Arrays by HSPPunishmentType and HSPIDPCode.
    public class DetailedProfile
    {
        public bool Admin, NicknameChanged, AgeExposed, GenderExposed;
        public int RelationTypeFromMe, RelationTypeToMe, Age, Gender;
        public string TodayWords, GameUserData;
        public int[] PunishmentCounts = new int[2];
        public DateTime[] PunishmentEndDates = new DateTime[2];
        public bool[] IdpIDExposed = new bool[3];
        public string[] IdpIDs = new string[3];
        public List<int> PlayedGameNos = new List<int>();
    }
}
