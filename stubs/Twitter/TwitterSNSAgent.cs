// Stand-in for the Twitter plugin's event agent (TwitterSNSAgent): static result events and RetainGameObject.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The plugin reports each result of a Twitter call through one of these static events. The native
/// side that raises them is not part of this stand-in.
/// </summary>
#pragma warning disable CS0067
public static class TwitterSNSAgent
{
	public static event Action OnUserLoggedIn;
	public static event Action<string> OnUserFailedToLogIn;
	public static event Action OnUserLoggedOut;

	public static event Action OnScreenShotPosted;
	public static event Action<string> OnFailedToPostScreenShot;

	public static event Action OnMessagePosted;
	public static event Action<string> OnFailedToPostMessage;

	public static event Action<TwitterUserInfo> OnUserInfoArrived;
	public static event Action<string> OnFailedToGetUserInfo;

	public static event Action<List<TwitterTimelineStatus>> OnUserTimelineDataArrived;
	public static event Action<string> OnFailedToGetUserTimelineData;

	public static event Action OnImagePosted;
	public static event Action<string> OnFailedToPostImage;

	public static event Action<string> OnUserFollowed;
	public static event Action<string, string> OnFailedToFollowUser;
#pragma warning restore CS0067

	/// <summary>
	/// Keeps the first object passed across scene loads and sets the caller's flag; later calls
	/// with the flag set do nothing.
	/// </summary>
	public static void RetainGameObject(ref bool instanceFound, GameObject gameObject)
	{
		if (instanceFound)
			return;
		instanceFound = true;
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}
}
