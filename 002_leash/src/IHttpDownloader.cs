/// <summary>
/// Downloads a remote URL into a local file; the returned long ID is passed to Cancel and
/// GetStatus, or found again by URL.
/// </summary>
public interface IHttpDownloader
{
    long RequestDownload(string remoteUrl, string localFile, RequestFlags flags, DownloadCallback callback);
    
    bool Cancel(long downloadID);

    void GetStatus(long downloadID, out DownloadStatus status);

    long GetDownloadIDForURL(string url);
}
