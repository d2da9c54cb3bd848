using System;
using System.Collections.Generic;

namespace Tests.Core
{
	// Records the events of one type raised while it lives.
	sealed class Heard<T> : List<T>, IDisposable where T : ZGameEvent
	{
		public Heard() { ZEventSystem.AddListener<T>(Add); }
		public void Dispose() { ZEventSystem.RemoveListener<T>(Add); }
	}
}
