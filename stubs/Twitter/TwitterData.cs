// Stand-in for the Twitter plugin's data records (TwitterUserInfo, TwitterTimelineStatus): the fields of the Twitter API.
public class TwitterUserInfo
{
	public string screen_name;
	public string id_str;
}

public class TwitterTimelineStatus
{
	public string created_at;
	public long id;
	public string id_str;
	public string text;
	public long in_reply_to_status_id;
	public string in_reply_to_status_id_str;
	public long in_reply_to_user_id;
	public string in_reply_to_user_id_str;
}
