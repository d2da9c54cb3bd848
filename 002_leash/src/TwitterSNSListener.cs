using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Logs each TwitterSNSAgent event to the console and carries no game logic. Output needs both the
/// debug field set and the DEBUGUTILS_ENABLED symbol defined.
/// </summary>
public class TwitterSNSListener : MonoBehaviour
{
	/// <summary>
	/// Inspector toggle; when false every handler returns without logging.
	/// </summary>
	public bool debug = true;
	
	#region Variables:
	
	/// <summary>
	/// Static, so one flag is shared by every instance of this component and keeps its value across
	/// scene loads for the session.
	/// </summary>
	private static bool _instanceFound = false;
	
	#endregion
	
	#region Initialization and Event registration:
	
	private void Awake()
	{
		// Passed by reference so the call can update the shared flag.
		TwitterSNSAgent.RetainGameObject(ref _instanceFound, gameObject);
		// Unity runs Awake before OnEnable, so this call happens before any handler below is
		// subscribed.
		TwitterSNS.Instance();
	}
	
	private void OnEnable()
	{
		// The agent events are static and hold a reference to this instance. Every += here has a
		// matching -= in OnDisable, so add new events to both lists.
		TwitterSNSAgent.OnUserLoggedIn += OnUserLoggedIn;
		TwitterSNSAgent.OnUserFailedToLogIn += OnUserFailedToLogIn;
		TwitterSNSAgent.OnUserLoggedOut += OnUserLoggedOut;
		
		TwitterSNSAgent.OnScreenShotPosted += OnScreenShotPosted;
		TwitterSNSAgent.OnFailedToPostScreenShot += OnFailedToPostScreenShot;
		
		TwitterSNSAgent.OnMessagePosted += OnMessagePosted;
		TwitterSNSAgent.OnFailedToPostMessage += OnFailedToPostMessage;
		
		TwitterSNSAgent.OnUserInfoArrived += OnUserInfoArrived;
		TwitterSNSAgent.OnFailedToGetUserInfo += OnFailedToGetUserInfo;
		
		TwitterSNSAgent.OnUserTimelineDataArrived += OnUserTimelineDataArrived;
		TwitterSNSAgent.OnFailedToGetUserTimelineData += OnFailedToGetUserTimelineData;
		
		TwitterSNSAgent.OnImagePosted += OnImagePosted;
		TwitterSNSAgent.OnFailedToPostImage += OnFailedToPostImage;
		
		TwitterSNSAgent.OnUserFollowed += OnUserFollowed;
		TwitterSNSAgent.OnFailedToFollowUser += OnFailedToFollowUser;
	}
	
	private void OnDisable()
	{
		// Unsubscribing on disable stops a disabled or destroyed listener from being invoked and
		// from being kept alive by the static events.
		TwitterSNSAgent.OnUserLoggedIn -= OnUserLoggedIn;
		TwitterSNSAgent.OnUserFailedToLogIn -= OnUserFailedToLogIn;
		TwitterSNSAgent.OnUserLoggedOut -= OnUserLoggedOut;
		
		TwitterSNSAgent.OnScreenShotPosted -= OnScreenShotPosted;
		TwitterSNSAgent.OnFailedToPostScreenShot -= OnFailedToPostScreenShot;
		
		TwitterSNSAgent.OnMessagePosted -= OnMessagePosted;
		TwitterSNSAgent.OnFailedToPostMessage -= OnFailedToPostMessage;
		
		TwitterSNSAgent.OnUserInfoArrived -= OnUserInfoArrived;
		TwitterSNSAgent.OnFailedToGetUserInfo -= OnFailedToGetUserInfo;
		
		TwitterSNSAgent.OnUserTimelineDataArrived -= OnUserTimelineDataArrived;
		TwitterSNSAgent.OnFailedToGetUserTimelineData -= OnFailedToGetUserTimelineData;
		
		TwitterSNSAgent.OnImagePosted -= OnImagePosted;
		TwitterSNSAgent.OnFailedToPostImage -= OnFailedToPostImage;
		
		TwitterSNSAgent.OnUserFollowed -= OnUserFollowed;
		TwitterSNSAgent.OnFailedToFollowUser -= OnFailedToFollowUser;
	}
	
	#endregion
	
	#region User:
	
	private void OnUserLoggedIn()
	{
		if (debug)
		{
			//Add your only listeners for this event!
			//This listener just prints on console the event.
			DebugUtils.Log("OnUserLoggedIn");
		}
	}
	
	private void OnUserFailedToLogIn(string err)
	{
		if (debug)
		{
			//Add your only listeners for this event!
			//This listener just prints on console the event and the error.
            DebugUtils.Log("OnUserFailedToLogIn - Error: " + err);
        }
	}
	
	private void OnUserLoggedOut()
	{
		if (debug)
		{
			//Add your only listeners for this event!
			//This listener just prints on console the event.
			DebugUtils.Log("OnUserLoggedOut");
		}
	}
	#endregion
	#region ScreenShot:
	
	private void OnScreenShotPosted()
	{
		if (debug)
		{
			//Add your only listeners for this event!
			//This listener just prints on console the event.
			DebugUtils.Log("OnScreenShotPosted");
		}
	}
	
	private void OnFailedToPostScreenShot(string err)
	{
		if (debug)
		{
			//Add your only listeners for this event!
			//This listener just prints on console the event and the error.
			DebugUtils.Log("OnFailedToPostScreenShot - Error: " + err);
		}
	}
	
	#endregion
	
	#region Image:
	
	private void OnImagePosted()
	{
		if (debug)
		{
			//Add your only listeners for this event!
			//This listener just prints on console the event.
			DebugUtils.Log("OnImagePosted");
		}
	}
	
	private void OnFailedToPostImage(string err)
	{
		if (debug)
		{
			//Add your only listeners for this event!
			//This listener just prints on console the event and the error.
			DebugUtils.Log("OnFailedToPostImage - Error: " + err);
		}
	}
	
	#endregion
	
	#region Message:
	
	private void OnMessagePosted()
	{
		if (debug)
		{
			//Add your only listeners for this event!
			//This listener just prints on console the event.
			DebugUtils.Log("OnMessagePosted");
		}
	}
	
	private void OnFailedToPostMessage(string err)
	{
		if (debug)
		{
			//Add your only listeners for this event!
			//This listener just prints on console the event and the error.
			DebugUtils.Log("OnFailedToPostMessage - Error: " + err);
		}
	}
	
	#endregion
	
	#region Timeline:
	
	private void OnUserTimelineDataArrived(List<TwitterTimelineStatus> statuses)
	{
		if (debug)
		{
			// A null list logs nothing, not even the event name.
			if (statuses != null)
			{
				//Add your only listeners for this event!
				//This listener just prints on console the event and some of the obtained results.
				
				for (int i = 0; i < statuses.Count; i++)
				{
					// One log entry per status, indexed from 0; an empty list logs nothing.
					DebugUtils.Log("OnUserTimelineDataArrived - status #" + i + ":\n" + "\tcreated_at=" + statuses[i].created_at + "\n" +
					 "\tid=" + statuses[i].id + "\n" + "\tid_str=" + statuses[i].id_str + "\n" + "\ttext=" + statuses[i].text + "\n" +
					 "\treplied_status_id=" + statuses[i].in_reply_to_status_id + "\n" + 
					 "\treplied_status_id_str=" + statuses[i].in_reply_to_status_id_str + "\n" + 
					 "\treplied_user_id=" + statuses[i].in_reply_to_user_id + "\n" +
					 "\treplied_user_id_str=" + statuses[i].in_reply_to_user_id_str + "\n");
				}
			}
		}
	}
	
	private void OnFailedToGetUserTimelineData(string err)
	{
		if (debug)
		{
			//Add your only listeners for this event!
			//This listener just prints on console the event and the error.
			DebugUtils.Log("OnFailedToGetUserTimelineData - Error: " + err);
		}
	}
	
	#endregion
	
	#region User Info:
	
	private void OnUserInfoArrived(TwitterUserInfo userInfo)
	{
		if (debug)
		{
			// As with the timeline, null info produces no output at all.
			if (userInfo != null)
			{
				//Add your only listeners for this event!
				//This listener just prints on console the event and some of the obtained results.
				DebugUtils.Log("OnUserInfoArrived - User screen name:\n" + userInfo.screen_name + "\nUser Id str:\n" + userInfo.id_str);
			}
		}
	}
	
	private void OnFailedToGetUserInfo(string err)
	{
		if (debug)
		{
			//Add your only listeners for this event!
			//This listener just prints on console the event and the error.
			DebugUtils.Log("OnFailedToGetUserInfo - Error: " + err);
		}
	}
	
	#endregion
	
	#region Follow:
	
	private void OnUserFollowed(string userScreenName)
	{
		if (debug)
		{
			//Add your only listeners for this event!
			//This listener just prints on console the event.
			DebugUtils.Log("OnUserFollowed - " + userScreenName);
		}
	}
	
	/// <summary>
	/// The screen name sits in brackets, so an empty name still shows as "[]".
	/// </summary>
	private void OnFailedToFollowUser(string userScreenName, string err)
	{
		if (debug)
		{
			//Add your only listeners for this event!
			//This listener just prints on console the event and the error.
			DebugUtils.Log("OnFailedToFollowUser [" + userScreenName + "] - Error: " + err);
		}
	}
	
	#endregion
}
