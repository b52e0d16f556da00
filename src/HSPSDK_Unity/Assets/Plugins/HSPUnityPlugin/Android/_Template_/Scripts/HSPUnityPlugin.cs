using UnityEngine;

/// <summary>
/// 로그 출력과 Android 端 Callback 문자열("|" 구분) 해석
/// </summary>
public static class HSPUnityPlugin
{
    public static void Log(string message)
    {
        Debug.Log(message);
    }

    /// <summary>
    /// res 의 첫 번째 값을 떼어 반환하고, 나머지는 res 에 남깁니다.
    /// </summary>
    private static string GetToken(ref string res)
    {
        string token = res;
        int index = res.IndexOf('|');
        if (index < 0)
        {
            res = string.Empty;
        }
        else
        {
            token = res.Substring(0, index);
            res = res.Substring(index + 1);
        }
        return token;
    }

    public static void GetIntValue(ref string res, ref int value)
    {
        value = int.Parse(GetToken(ref res));
    }

    public static void GetLongValue(ref string res, ref long value)
    {
        value = long.Parse(GetToken(ref res));
    }

    public static void GetBoolValue(ref string res, ref bool value)
    {
        value = bool.Parse(GetToken(ref res));
    }

    public static void GetStringValue(ref string res, ref string value)
    {
        value = GetToken(ref res);
    }
}
