// The start of the game, which the engine plays: loads "Intro" and plays one level through with clicks
// on the buttons and the contacts that the physics would report. The optional argument is the seconds
// to drive before parking (30 when not given).
using System;
using System.Globalization;
using UnityEngine;

float drive = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 30;

Scenes.Register();
Host.Load("Intro");
Console.WriteLine("Scene: Intro");
Play(1);
Click("Btn_Play");
Click("Lvl01");
Click("Btn_Play");

GameObject car = Scenes.PlayerCar();
Play(drive / 2);
car.SendMessage("OnTriggerEnter", GameObject.Find("Path").GetComponent<Collider>());
Play(drive / 2);
GameObject bay = GameObject.Find("Bay");
Collider front = car.transform.GetChild(0).GetComponent<Collider>(), back = car.transform.GetChild(1).GetComponent<Collider>();
bay.SendMessage("OnTriggerStay", front);
Console.WriteLine($"Energy bar, front in the bay: {EnergyBar.ValuePassed}");
bay.SendMessage("OnTriggerStay", back);
Console.WriteLine($"Energy bar, both in the bay: {EnergyBar.ValuePassed}");
for (int frame = 0; frame < 500 && Application.loadedLevelName == "Level01"; frame++)
{
	bay.SendMessage("OnTriggerStay", front);
	bay.SendMessage("OnTriggerStay", back);
	Play(0.02f);
}

Play(3);
Console.WriteLine($"Level time: {StaticVariables.levelTime:0.0} s");
Console.WriteLine($"Level score: {GameObject.Find("Level Score").GetComponent<GUIText>().text}, total score: {GameObject.Find("Total Score").GetComponent<GUIText>().text}");
Console.WriteLine($"Unlocked levels: {PlayerPrefs.GetInt(GameEnumCars.UnlockedLevels)}, unlocked cars: {PlayerPrefs.GetInt(GameEnumCars.UnlockedCars)}");
Click("Btn_NextLevel");

void Click(string button)
{
	Console.WriteLine("Click: " + button);
	Scenes.Click(button);
	Play(0.2f);
}

// Frames of 0.02 s, with each scene named as it loads.
void Play(float seconds)
{
	for (int i = (int)Math.Ceiling(seconds / 0.02 - 1e-6); i > 0; i--)
	{
		string before = Application.loadedLevelName;
		Host.Frame(0.02f);
		if (Application.loadedLevelName != before) Console.WriteLine("Scene: " + Application.loadedLevelName);
	}
}
