/*
 * Runs the Facebook wrapper against HSPUnityPluginAndroid, whose member number and Facebook users
 * are set before each test. Answers are read one call at a time through Answer, and later calls
 * show what earlier calls in the same test left behind: the login state, the token and the posts
 * on the wall.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.hangame.hsp.unity;
using Xunit;
using Android = com.hangame.hsp.unity.HSPUnityPluginAndroid;

public class FacebookTests
{
    Recorder recorder = new Recorder();
    /// <summary>
    /// Carries the same member number as Android.MemberNo, and the posts of the feed test end up on
    /// its Wall.
    /// </summary>
    FacebookUser me = new FacebookUser { Id = "fb.100", Name = "Hong", MemberNo = 100 };

    public FacebookTests()
    {
        Host.Start();
        Android.MemberNo = 100;
        Android.FacebookUsers = new List<FacebookUser> { me, new FacebookUser { Id = "fb.200", Name = "Amy", MemberNo = 200, IsMyFriend = true },
            new FacebookUser { Id = "fb.300", Name = "Bob", MemberNo = 300 } };
        // Starts every test signed out, whatever an earlier test left, which is why the first
        // VerifyAuthentication below expects result 1.
        HSPFacebook.Logout(null);
    }

    /// <summary>
    /// Clears the recorder, runs one call and joins what it recorded with "; ". An expected single
    /// entry therefore also fails when the callback fires twice or not at all.
    /// </summary>
    string Answer(Action call)
    {
        recorder.Calls.Clear();
        call();
        return string.Join("; ", recorder.Calls);
    }

    [Fact]
    public void LoginVerifyTokenAndLogout()
    {
        Assert.Equal("OnAuthenticationVerify(result 1)", Answer(() => HSPFacebook.VerifyAuthentication(recorder)));
        Assert.Null(HSPFacebook.GetOAuthInfo());

        Assert.Equal("OnLogin(result 0)", Answer(() => HSPFacebook.Login(false, recorder)));
        Assert.Equal("OnAuthenticationVerify(result 0)", Answer(() => HSPFacebook.VerifyAuthentication(recorder)));
        string token = Android.FacebookAccessToken;
        Assert.Equal(token, HSPFacebook.GetOAuthInfo().ToString());
        // Logging in again without the flag keeps the token; with true the token is replaced.
        Assert.Equal("OnLogin(result 0)", Answer(() => HSPFacebook.Login(false, recorder)));
        Assert.Equal(token, HSPFacebook.GetOAuthInfo().ToString());
        Assert.Equal("OnLogin(result 0)", Answer(() => HSPFacebook.Login(true, recorder)));
        Assert.NotEqual(token, HSPFacebook.GetOAuthInfo().ToString());

        Assert.Equal("OnLogout(result 0)", Answer(() => HSPFacebook.Logout(recorder)));
        Assert.Equal("OnAuthenticationVerify(result 1)", Answer(() => HSPFacebook.VerifyAuthentication(recorder)));
        Assert.Null(HSPFacebook.GetOAuthInfo());
    }

    [Fact]
    public void FeedsAndUploadsGoOnTheWall()
    {
        string image = Path.GetTempFileName();
        Assert.Equal("OnFeed(result 1)", Answer(() => HSPFacebook.Feed(false, "signed out", "http://img/0", "Hole", "http://hole", "c", "d", recorder)));
        Assert.Equal("OnFeed(result 0)", Answer(() => HSPFacebook.Feed(true, "hello", "http://img/1", "Hole", "http://hole", "c", "d", recorder)));
        Assert.Equal("OnFeed(result 0)", Answer(() => HSPFacebook.FeedByUI(false, "by UI", "http://img/2", "Hole", "http://hole", "c", "d", recorder)));
        Assert.Equal("OnImageUpload(result 0)", Answer(() => HSPFacebook.UploadImage(false, "photo", image, recorder)));
        // A path that does not exist answers result 1 and puts nothing on the wall.
        Assert.Equal("OnImageUpload(result 1)", Answer(() => HSPFacebook.UploadImage(false, "lost", image + ".missing", recorder)));
        Assert.Equal("OnImageUpload(result 0)", Answer(() => HSPFacebook.UploadImageByUI(false, "photo by UI", image, recorder)));
        Assert.Equal("OnImageUpload(result 1)", Answer(() => HSPFacebook.UploadImageByUI(false, "lost by UI", image + ".missing", recorder)));
        // The capture is written at the end of the frame: the upload must not start before it.
        File.Delete("facebookScreenShot.png");
        Assert.Equal("OnImageUpload(result 0)", Answer(() => { HSPFacebook.UploadScreenShot(false, "shot", recorder); UnityEngine.Frame.End(); }));
        // Deleted again, so the second capture must also be written by its own Frame.End before
        // its upload can answer 0.
        File.Delete("facebookScreenShot.png");
        Assert.Equal("OnImageUpload(result 0)", Answer(() => { HSPFacebook.UploadScreenShotByUI(false, "shot by UI", recorder); UnityEngine.Frame.End(); }));

        // Only the calls that answered 0 appear, in call order, each as its message followed by
        // the image address or path in brackets.
        Assert.Equal(new[] { "hello [http://img/1]", "by UI [http://img/2]", "photo [" + image + "]", "photo by UI [" + image + "]",
            "shot [facebookScreenShot.png]", "shot by UI [facebookScreenShot.png]" }, me.Wall);
        File.Delete(image);
    }

    [Fact]
    public void FriendsByFacebookId()
    {
        Assert.Equal("OnUserNameReceive(Amy, result 0)", Answer(() => HSPFacebook.RequestUserName("fb.200", recorder)));
        // An unknown id answers with an empty name and result 1.
        Assert.Equal("OnUserNameReceive(, result 1)", Answer(() => HSPFacebook.RequestUserName("fb.999", recorder)));
        // The unknown id is dropped and the others keep the order they were asked in, each with
        // its member number and whether it is a friend.
        Assert.Equal("OnHSPMemberNosReceive([fb.300 300 False, fb.200 200 True], result 0)",
            Answer(() => HSPFacebook.QueryHSPMemberNos(new List<string> { "fb.300", "fb.999", "fb.200" }, recorder)));
        Assert.Equal("OnAppRequestSend(result 0)", Answer(() => HSPFacebook.SendAppRequest(new List<string> { "fb.200", "fb.300" }, "Play!", recorder)));
        // Fifty-one recipients answer result 1, where two answer 0.
        Assert.Equal("OnAppRequestSend(result 1)", Answer(() => HSPFacebook.SendAppRequest(Enumerable.Range(1, 51).Select(n => "fb." + n).ToList(), "Play!", recorder)));
    }
}
