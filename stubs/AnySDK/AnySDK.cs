// Stand-in for the AnySDK ads SDK (namespace anysdk). It calls no server: init needs no keys, a
// shown ad is written to standard output, and a rewarded video reports to the listener that it
// played to the end.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace anysdk
{
    public enum AdsType
    {
        AD_TYPE_FULLSCREEN,
        AD_TYPE_REWARDED_VIDEO,
    }

    public enum AdsResultCode
    {
        AdsRewardedVideoResultCodeVideoPlayFinished = 7,
    }

    public class AnySDK
    {
        private static readonly AnySDK instance = new AnySDK();

        public static AnySDK getInstance() => instance;

        /// <summary>With no server to reach, the keys are not needed.</summary>
        public void init(string appKey, string appSecret, string privateKey, string oauthLoginServer) { }
    }

    public class AnySDKAds
    {
        private static readonly AnySDKAds instance = new AnySDKAds();
        private readonly HashSet<string> preloaded = new HashSet<string>();
        private MonoBehaviour listener;
        private string listenerMethod;

        public static AnySDKAds getInstance() => instance;

        /// <summary>The behaviour's method, taking one string, hears how each ad ended.</summary>
        public void setListener(MonoBehaviour target, string method)
        {
            listener = target;
            listenerMethod = method;
        }

        public void preloadAds(AdsType type, int index) => preloaded.Add(type + " " + index);

        public void showAds(AdsType type, int index)
        {
            Console.WriteLine("Ad shown: " + type + " " + index + (preloaded.Contains(type + " " + index) ? "" : " (not preloaded)"));
            if (type == AdsType.AD_TYPE_REWARDED_VIDEO && listener != null)
            {
                string message = "code=" + (int)AdsResultCode.AdsRewardedVideoResultCodeVideoPlayFinished + "&msg=video played to the end";
                listener.GetType().GetMethod(listenerMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(listener, new object[] { message });
            }
        }
    }

    public static class AnySDKUtil
    {
        /// <summary>Reads "key=value&amp;key=value" into a dictionary.</summary>
        public static Dictionary<string, string> stringToDictionary(string message)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (string pair in message.Split('&'))
            {
                int mark = pair.IndexOf('=');
                if (mark > 0)
                    result[pair.Substring(0, mark)] = pair.Substring(mark + 1);
            }
            return result;
        }
    }
}
