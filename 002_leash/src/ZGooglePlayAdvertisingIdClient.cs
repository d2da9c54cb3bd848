/*
 * Sends the Google Play advertising ID to analytics and turns a native JSON response into an Info
 * for waiting callbacks. Awake starts SendAdvertisingIdAnalytics, which requests an Info through
 * GetAdvertisingId and waits for its callback. On a valid result it reports the ID and the
 * limit-ad-tracking flag via Analytics.SysOps. OnGetAdvertisingId parses a response with
 * ParseValue and drains a static callback list guarded by a static lock.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Procurios.Public;

public class ZGooglePlayAdvertisingIdClient : MonoBehaviour
{
    /// <summary>
    /// Drained on each response, so an entry runs for one response only.
    /// </summary>
    private static List<GetAdvertisingIdCallback> ms_oOnGetAdvertisingIdCallbacks = new List<GetAdvertisingIdCallback>();
    private static object ms_oLockObject = new object();
    
    /// <summary>
    /// Shared fallback; its non-empty Error makes IsValid false.
    /// </summary>
    private static readonly Info ms_oInvalidInfo = new Info(false, null, false, "Unknown Error");

	void Awake()
	{
		name = GetType().ToString();
		DontDestroyOnLoad(this);

		StartCoroutine(SendAdvertisingIdAnalytics());
	}

	IEnumerator SendAdvertisingIdAnalytics()
	{
		if (IsGooglePlayServicesAvailable())
		{
			int nCurrentRetries = 0;

			for (; ; )
			{
				// Offline frames are skipped without using up an attempt.
				if (Application.internetReachability == NetworkReachability.NotReachable)
				{
					yield return null;
					continue;
				}

				nCurrentRetries++;
				// The sixth increment exits, so at most five requests run, each failure followed
				// by a 30-second pause.
				if (nCurrentRetries > 5)
					break;

				bool bFinished = false;
				Info oInfo = null;
				GetAdvertisingId((Info info) =>
				{
					oInfo = info;
					bFinished = true;
				});

				// Polls each frame; if the callback never fires, the coroutine stays here.
				while (!bFinished)
					yield return null;

				if (oInfo.IsValid)
				{
					SOList oList = new SOList();
					oList.Add("advertising_id", oInfo.AdvertisingId);
					oList.Add("is_limit_ad_tracking_enabled", oInfo.IsLimitAdTrackingEnabled);
					Analytics.SysOps("GooglePlayServices", null, "AdvertisingId", oList);
					break;
				}

				yield return new WaitForSeconds(30f);
			}
		}
	}

    public static bool IsGooglePlayServicesAvailable()
    {
        return false;
    }

	public static void GetAdvertisingId(GetAdvertisingIdCallback oCallback)
	{
		if (oCallback != null)
			oCallback(ms_oInvalidInfo);
	}

    public void OnGetAdvertisingId(string sResponse)
    {
        Info oInfo = ms_oInvalidInfo;

        // JSON that is not an object keeps the invalid fallback.
        Hashtable oHashtable = JSON.JsonDecode(sResponse) as Hashtable;
        if (oHashtable != null)
        {
            bool bIsGooglePlayServicesAvailable = ParseValue<bool>(oHashtable, "GooglePlayServicesAvailable", false);
			string sAdvertisingId = ParseValue<string>(oHashtable, "AdvertisingId", null);
			bool bIsLimitAdTrackingEnabled = ParseValue<bool>(oHashtable, "IsLimitAdTrackingEnabled", false);
			string sError = ParseValue<string>(oHashtable, "error", null);

			oInfo = new Info(bIsGooglePlayServicesAvailable, sAdvertisingId, bIsLimitAdTrackingEnabled, sError);
        }

		List<GetAdvertisingIdCallback> oCallbackList = null;
		// Copying then clearing under the lock lets callbacks run outside it; callbacks added
		// meanwhile wait for the next response.
		lock (ms_oLockObject)
		{
			oCallbackList = new List<GetAdvertisingIdCallback>(ms_oOnGetAdvertisingIdCallbacks);
			ms_oOnGetAdvertisingIdCallbacks.Clear();
		}

		foreach (GetAdvertisingIdCallback oCallback in oCallbackList)
		{
			if (oCallback != null)
				oCallback.Invoke(oInfo);
		}
    }

	private T ParseValue<T>(Hashtable oHashtable, string sKey, T defaultValue)
	{
		try 
		{
			if (oHashtable.ContainsKey(sKey))
			{
				object oObject = oHashtable[sKey];
				// A missing key, a null value or another type, such as the string "true" when T is
				// bool, yields defaultValue.
				if (oObject is T)
					return (T)oObject;
			}
		} 
		catch (Exception) { }

		return defaultValue;
	}

	public delegate void GetAdvertisingIdCallback(Info oInfo);
		
    public class Info
    {
		public Info(bool bIsGooglePlayServicesAvailable, string sAdvertisingId, bool bIsLimitAdTrackingEnabled, string sError)
        {
            IsGooglePlayServicesAvailable = bIsGooglePlayServicesAvailable;
            AdvertisingId = sAdvertisingId;
            IsLimitAdTrackingEnabled = bIsLimitAdTrackingEnabled;
            Error = sError;
        }

        public bool IsGooglePlayServicesAvailable { get; private set; }
        public string AdvertisingId { get; private set; }
        public bool IsLimitAdTrackingEnabled { get; private set; }
        public string Error { get; private set; }

        /// <summary>
        /// A response without an error key parses Error as null, so it counts as valid.
        /// </summary>
        public bool IsValid { get { return string.IsNullOrEmpty(Error); } }
    }
}
