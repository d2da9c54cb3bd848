/*
 * Checks the event system's listener rules: removal during a raise, removal by delegate equality,
 * and the ZEventBank that groups listeners. Also checks the DebugMenu's boolean options and
 * DebugUtils.LogInGame. The define sets DEBUGUTILS_ENABLED for this file, so calls compiled only
 * under that symbol stay in.
 */
#define DEBUGUTILS_ENABLED
using System;
using System.Collections.Generic;
using Xunit;

namespace Tests.Core
{
	public class RuleTests
	{
		class Ping : ZGameEvent { }

		class Counter
		{
			public int n;
			public void On(Ping e) { n++; }
		}

		[Fact]
		public void ListenersMayRemoveThemselvesAndOthersDuringRaise()
		{
			Counter later = new Counter();
			int first = 0;
			Action<Ping> self = null;
			// In the first raise this listener removes itself and the later one, and the later one
			// is already skipped in that same raise; after two raises, first is 1 and later.n is
			// 0.
			self = e => { first++; ZEventSystem.RemoveListener<Ping>(self); ZEventSystem.RemoveListener<Ping>(later.On); };
			ZEventSystem.AddListener<Ping>(self);
			ZEventSystem.AddListener<Ping>(later.On);
			ZEventSystem.Raise(new Ping());
			ZEventSystem.Raise(new Ping());
			Assert.Equal(1, first);
			Assert.Equal(0, later.n);
		}

		[Fact]
		public void RemovalMatchesByDelegateEquality()
		{
			Counter a = new Counter(), b = new Counter();
			ZEventSystem.AddListener<Ping>(a.On);
			ZEventSystem.AddListener<Ping>(b.On);
			// A new delegate for the same method and target counts as equal, so it removes a.On.
			ZEventSystem.RemoveListener<Ping>(new Action<Ping>(a.On));
			ZEventSystem.Raise(new Ping());
			ZEventSystem.RemoveListener<Ping>(b.On);
			ZEventSystem.Raise(new Ping());
			Assert.Equal(0, a.n);
			Assert.Equal(1, b.n);
		}

		[Fact]
		public void EventBankRemovesOneByEqualityOrAll()
		{
			Counter a = new Counter(), b = new Counter(), c = new Counter();
			ZEventBank bank = new ZEventBank(ZEventBank.Listener<Ping>(a.On), ZEventBank.Listener<Ping>(b.On));
			bank.Add(ZEventBank.Listener<Ping>(c.On));
			bank.Remove(ZEventBank.Listener<Ping>(a.On));
			ZEventSystem.Raise(new Ping());
			bank.RemoveAll();
			ZEventSystem.Raise(new Ping());
			// The first raise reaches b and c; after RemoveAll it reaches none.
			Assert.Equal(new[] { 0, 1, 1 }, new[] { a.n, b.n, c.n });
		}

		[Fact]
		public void DebugMenuAnswersDefaultUntilSetAndTellsCallback()
		{
			List<bool> told = new List<bool>();
			DebugMenu.AddBool("Test/Option", false, told.Add, true);
			// The path is already registered: this callback would add true, yet only the first
			// callback's false appears after SetBool.
			DebugMenu.AddBool("Test/Option", false, v => told.Add(!v), false);
			Assert.True(DebugMenu.GetBool("Test/Option", true));
			DebugMenu.SetBool("Test/Option", false);
			Assert.False(DebugMenu.GetBool("Test/Option", true));
			Assert.Equal(new[] { false }, told);
		}

		[Fact]
		public void LogInGameRaisesDebugInGameLogEvent()
		{
			using var heard = new Heard<DebugInGameLogEvent>();
			DebugUtils.LogInGame("hello");
			Assert.Equal("hello", heard[0].text);
		}
	}
}
