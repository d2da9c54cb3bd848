using System;
using System.IO;
using calvetra.pets.model.proto;
using ProtoBuf;
using StringTableToBinary;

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
		Console.WriteLine("usage: strings <table.xml> <out.bin> | save <file> <score:stars> ... | load <file>");
		return 2;
	}

	static int Strings(string xml, string bin)
	{
		StringTableToBinaryGlobal.LoggingDelegate = Console.WriteLine;
		if (!new StringTableToBinaryConverter().Convert(xml, bin))
			return 1;
		using (BinaryStringTableReader reader = BinaryStringTableReader.CreateFileReader(bin))
		{
			int hash;
			string text;
			while (reader.GetEntry(out hash, out text))
				Console.WriteLine(hash + "\t" + text);
		}
		return 0;
	}

	static int Save(string[] args)
	{
		ChapterSaveData chapter = new ChapterSaveData();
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
		Console.WriteLine(throne == null ? "OrangeThrone: absent" : "OrangeThrone: event " + throne.EventID + ", carrots " + throne.AccumulatedCarrots);
		return 0;
	}
}
