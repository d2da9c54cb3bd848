// Stand-in for the Mobile Movie Texture plugin (MMT.MobileMovieTexture): decodes nothing; Play marks the movie at Path as playing and Finish (called by the host or a test) ends it and raises onFinished.
namespace MMT
{
	public delegate void OnFinished(MobileMovieTexture sender);

	public class MobileMovieTexture
	{
		public string Path { get; set; }

		public bool IsPlaying { get; private set; }

		public event OnFinished onFinished;

		public void Play()
		{
			IsPlaying = true;
		}

		public void Finish()
		{
			IsPlaying = false;
			if (onFinished != null)
			{
				onFinished(this);
			}
		}
	}
}
