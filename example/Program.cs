/*
 * Command-line example that drives each library part from Main. The strings command converts an
 * XML string table to a binary file and prints what a reader gets back from it. The save and load
 * commands write and read player progress with protobuf serialization. The game command boots the
 * engine host, creates the Game and steps frames while requesting state changes. Exit code 0 means
 * success, 1 a failed conversion, and 2 unrecognised arguments, after the usage line.
 */
using System;
using System.IO;
using calvetra.pets.model.proto;
using ProtoBuf;
using StringTableToBinary;
using UnityEngine;
using leash.game.progress;
using leash.game.state;

// The README's example: one command for each library part.
public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length >= 3 && args[0] == "strings")
			return Strings(args[1], args[2]);
		if (args.Length >= 2 && args[0] == "save")
			return Save(args);
		if (args.Length == 2 && args[0] == "load")
			return Load(args[1]);
		if (args.Length == 1 && args[0] == "game")
			return RunGame();
		Console.WriteLine("usage: strings <table.xml> <out.bin> | save <file> <score:stars> ... | load <file> | game");
		return 2;
	}

	static int Strings(string xml, string bin)
	{
		// Set before the conversion so the converter's log messages go to the console.
		StringTableToBinaryGlobal.LoggingDelegate = Console.WriteLine;
		if (!new StringTableToBinaryConverter().Convert(xml, bin))
			return 1;
		using (BinaryStringTableReader reader = BinaryStringTableReader.CreateFileReader(bin))
		{
			int hash;
			string text;
			// GetEntry fills the hash and text of the next entry and returns false once none
			// remain, which ends the loop; each entry is printed as hash, tab, text.
			while (reader.GetEntry(out hash, out text))
				Console.WriteLine(hash + "\t" + text);
		}
		return 0;
	}

	static int Save(string[] args)
	{
		ChapterSaveData chapter = new ChapterSaveData();
		// Arguments from index 2 on are "score:stars" pairs, and each becomes one level of a
		// single chapter, so "save p.bin 1200:3 800:2" stores two levels; int.Parse throws on text
		// that is not a number.
		for (int i = 2; i < args.Length; i++)
		{
			string[] parts = args[i].Split(':');
			chapter.Levels.Add(new LevelSaveData { Scores = int.Parse(parts[0]), Stars = int.Parse(parts[1]) });
		}
		PlayerProgressSaveData save = new PlayerProgressSaveData();
		save.Chapters.Add(chapter);
		using (FileStream file = File.Create(args[1]))
			Serializer.Serialize(file, save);
		Console.WriteLine("saved " + chapter.Levels.Count + " levels to " + args[1]);
		return 0;
	}

	static int Load(string path)
	{
		PlayerProgressSaveData save;
		using (FileStream file = File.OpenRead(path))
			save = Serializer.Deserialize<PlayerProgressSaveData>(file);
		for (int c = 0; c < save.Chapters.Count; c++)
		{
			Console.WriteLine("chapter " + c + ": gate passed " + save.Chapters[c].GatePassed);
			for (int l = 0; l < save.Chapters[c].Levels.Count; l++)
				Console.WriteLine("  level " + l + ": score " + save.Chapters[c].Levels[l].Scores + ", stars " + save.Chapters[c].Levels[l].Stars);
		}
		OrangeThroneSaveData throne = save.OrangeThrone;
		// A save without OrangeThrone data reads back as null here and is reported as absent.
		Console.WriteLine(throne == null ? "OrangeThrone: absent" : "OrangeThrone: event " + throne.EventID + ", carrots " + throne.AccumulatedCarrots);
		return 0;
	}

	// Plays the engine's part: boots the stand-in, creates the Game object as a scene would, runs
	// frames and walks the game from the title to the map, into a puzzle and back.
	static int RunGame()
	{
		EngineHost.Boot();
		// Registered before the Game is created, so the state events raised from startup on are
		// printed too.
		ZEventSystem.AddListener<GameStateEvent>(e => Console.WriteLine("state: " + e.state));
		new GameObject("Game").AddComponent<Game>();
		RunFrames(3);
		// Frames follow each step because a requested state becomes the current one only on a
		// later frame, as GameTests checks.
		ZEventSystem.Raise(new GameRequestStateEvent(eStates.map));
		RunFrames(3);
		Game.Get.SetSelected(new LevelRuntime());
		Game.Get.Next();
		RunFrames(3);
		Game.Get.Next();
		RunFrames(3);
		Console.WriteLine("game state " + Game.Get.gameState + ", previous " + Game.Get.prevState);
		Console.WriteLine("history: " + Game.Get.GetStateHistoryString());
		return 0;
	}

	/// <summary>
	/// Steps the engine count times with a fixed delta of 1/30 s.
	/// </summary>
	static void RunFrames(int count)
	{
		for (int i = 0; i < count; i++)
			EngineHost.Frame(1f / 30f);
	}
}
