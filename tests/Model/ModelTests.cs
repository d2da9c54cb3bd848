/*
 * Protobuf contract tests for the save and network message types. Messages must round-trip through
 * the non-generic serializer, and exact byte layouts pin their field numbers and wire formats.
 * Default values must stay off the wire, and unknown fields must survive a load and resave. Every
 * test funnels through Bytes and Back, which work from runtime types, so each class is handled by
 * its own contract.
 */
using System;
using System.IO;
using System.Linq;
using calvetra.pets.model.proto;
using ProtoBuf;
using Xunit;

namespace Tests.Model
{
	public class ModelTests
	{
		/// <summary>
		/// Serializes by the object's runtime type, so any contract can be passed without naming it
		/// as a generic argument.
		/// </summary>
		static byte[] Bytes(object m)
		{
			MemoryStream s = new MemoryStream();
			Serializer.NonGeneric.Serialize(s, m);
			return s.ToArray();
		}

		/// <summary>
		/// Reads from the start of a fresh stream over the bytes. An empty array yields an instance
		/// holding only its constructor defaults, which the defaults test relies on.
		/// </summary>
		static T Back<T>(byte[] b) { return (T)Serializer.NonGeneric.Deserialize(typeof(T), new MemoryStream(b)); }

		[Fact]
		public void SaveRoundTrips()
		{
			ChapterSaveData c = new ChapterSaveData { GatePassed = true, GateCompletionTime = -2 };
			c.Levels.Add(new LevelSaveData { Scores = 100, Stars = 3 });
			c.ChallengeLevels.Add(new LevelSaveData { Scores = 7 });
			PlayerProgressSaveData save = new PlayerProgressSaveData { OrangeThrone = new OrangeThroneSaveData { EventID = 9, AccumulatedCarrots = 12, HasDefeatedSnowball = true } };
			save.Chapters.Add(c);

			PlayerProgressSaveData back = Back<PlayerProgressSaveData>(Bytes(save));
			ChapterSaveData b = back.Chapters.Single();
			Assert.Equal((100, 3), (b.Levels.Single().Scores, b.Levels.Single().Stars));
			Assert.Equal(7, b.ChallengeLevels.Single().Scores);
			// A negative long must come back unchanged, so GateCompletionTime's encoding has to
			// carry the sign.
			Assert.Equal((true, -2L), (b.GatePassed, b.GateCompletionTime));
			Assert.Equal((9L, 12, true), (back.OrangeThrone.EventID, back.OrangeThrone.AccumulatedCarrots, back.OrangeThrone.HasDefeatedSnowball));
		}

		[Fact]
		public void MessagesUseDeclaredFieldsAndFormats()
		{
			PlayerScoresDTO scores = new PlayerScoresDTO { UserId = "u" };
			scores.LevelHighScores.AddRange(new[] { 1, 2 });
			PlayerStateDTO state = new PlayerStateDTO { LastCompletedLevelIndex = 0 };
			state.GameLogs.Add(new PlayerGameLog { Id = "g", Result = 1 });
			(object, string)[] cases =
			{
				(new AppleReceiptVerificationRequest { UserId = 1, Receipt = "r" }, "090100000000000000120172"),
				(new TransactionResponse { UserId = 2, TrueCurrencyChange = -50 }, "09020000000000000029CEFFFFFFFFFFFFFF"),
				(new WalletResponse { UserId = 5, Balance = 300 }, "080510AC02"),
				(new GrantCurrencyRequest { Currency = -1 }, "08FFFFFFFFFFFFFFFFFF01"),
				(new UserFeedbackDTO { Message = "hi", PixelHeight = 3 }, "220268694003"),
				(scores, "0A017510011002"),
				(state, "08002A050A01671001"),
				(new SetPlayerStateResponse { ChecksumOK = true }, "0801"),
				(new PlayerLivesDTO { LivesCount = 5 }, "0D05000000"),
				(new ChaseObjectDTO { Deadline = -1 }, "1001"),
			};
			// Each case checks the exact hex, then deserializes and reserializes to confirm the
			// same bytes come back. Field numbers, integer encodings and list packing therefore
			// can't drift without failing here.
			foreach ((object m, string hex) in cases)
			{
				byte[] b = Bytes(m);
				Assert.Equal(hex, Convert.ToHexString(b));
				Assert.Equal(hex, Convert.ToHexString(Bytes(Serializer.NonGeneric.Deserialize(m.GetType(), new MemoryStream(b)))));
			}
		}

		[Fact]
		public void GameStateRoundTripsWithNestedListsAndMessages()
		{
			// long.MaxValue and a -1 deadline push the widest and a negative value through
			// messages nested two levels deep.
			PlayerStateDTO s = new PlayerStateDTO
			{
				PlayerLives = new PlayerLivesDTO { LivesCount = 5, UnlimitedLivesEndTicks = long.MaxValue },
				ChaseData = new ChaseManagerDTO { HasCompletedOneChase = true },
				DialogManagerSaveData = new DialogManagerSaveData(),
				ExtendedPlayerState = new byte[] { 1, 2 },
			};
			s.ChaseData.ChaseObjects.Add(new ChaseObjectDTO { LevelIndex = 3, Deadline = -1 });
			s.DialogManagerSaveData.DialogSaves.Add(new DialogSaveData { DialogType = 2, AppVersion = "1.0" });
			s.PetUnlocksSeen.Add("cat");

			PlayerStateDTO b = Back<PlayerStateDTO>(Bytes(s));
			Assert.Equal((5, long.MaxValue), (b.PlayerLives.LivesCount, b.PlayerLives.UnlimitedLivesEndTicks));
			Assert.True(b.ChaseData.HasCompletedOneChase);
			Assert.Equal((3, -1L), (b.ChaseData.ChaseObjects.Single().LevelIndex, b.ChaseData.ChaseObjects.Single().Deadline));
			Assert.Equal((2, "1.0"), (b.DialogManagerSaveData.DialogSaves.Single().DialogType, b.DialogManagerSaveData.DialogSaves.Single().AppVersion));
			Assert.Equal(new byte[] { 1, 2 }, b.ExtendedPlayerState);
			Assert.Equal("cat", b.PetUnlocksSeen.Single());
		}

		[Fact]
		public void DefaultsStayOffTheWireAndComeBack()
		{
			// A message with every field at its default serializes to zero bytes.
			Assert.Empty(Bytes(new CreateWalletRequest()));
			Assert.Empty(Bytes(new PlayerStateDTO()));
			PlayerStateDTO state = Back<PlayerStateDTO>(new byte[0]);
			// Reading no bytes gives -1 and an empty string. These fields have non-zero defaults
			// that must be left off the wire and restored on load.
			Assert.Equal((-1, ""), (state.LastCompletedLevelIndex, state.Powerups));
			PlayerProgressSaveData save = new PlayerProgressSaveData();
			save.Chapters.Add(new ChapterSaveData());
			// A nested message that was never set stays null after the round trip; it is not
			// replaced by an empty instance.
			Assert.Null(Back<PlayerProgressSaveData>(Bytes(save)).OrangeThrone);
		}

		[Fact]
		public void UnknownFieldsSurviveLoadAndResave()
		{
			PlayerProgressSaveData save = new PlayerProgressSaveData();
			save.Chapters.Add(new ChapterSaveData { GatePassed = true });
			// Field 9 (varint 42) is not in this contract, as if written by a newer one.
			byte[] raw = Bytes(save).Concat(new byte[] { 0x48, 42 }).ToArray();

			PlayerProgressSaveData back = Back<PlayerProgressSaveData>(raw);
			// The extra field can be read through the extension API and is written back verbatim,
			// so the resaved bytes equal the input.
			Assert.Equal(42, Extensible.GetValue<int>(back, 9));
			Assert.Equal(raw, Bytes(back));
		}
	}
}
