// Stand-in for the ads service (UnityEngine.Advertisements): no ad is fetched or shown; once
// initialized every placement is ready, and a shown ad ends Finished unless a test chose otherwise.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;
        /// <summary>How the next shown ads end; only tests change it.</summary>
        public static ShowResult TestResult = ShowResult.Finished;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
        }

        public static bool IsReady(string placementId) => initialized;

        public static void Show(string placementId, ShowOptions options)
        {
            options.resultCallback?.Invoke(TestResult);
        }
    }
}
