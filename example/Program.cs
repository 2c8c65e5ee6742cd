// Plays level 2 as the engine would: builds what scene "2" holds, runs frames and sends the touches.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

// Loading first destroys any objects already in the scene and drops waiting coroutines, so
// everything below is built fresh under the active scene name "2".
SceneManager.LoadSceneAsync("2");
Console.WriteLine("Loaded scene " + SceneManager.GetActiveScene().name);

// The intro, pause and loading panels are plain objects. Pause and loading start hidden, so the
// prints below show which calls reveal them.
var manager = new GameObject().AddComponent<ManagerFor2To10>();
manager.ens = new GameObject();
manager.pauseP = new GameObject();
manager.loading = new GameObject();
manager.pauseP.SetActive(false);
manager.loading.SetActive(false);

new GameObject { tag = "cuttedwheat" };
var harvester = new GameObject { tag = "Player" };
harvester.AddComponent<Rigidbody>();
harvester.AddComponent<Collider>();
harvester.AddComponent<MoveHarvesterMove>();
// The level script sits on the harvester itself, so each SendMessage to the harvester reaches both
// it and MoveHarvesterMove.
var level = harvester.AddComponent<lvl2clear>();
level.wheattruck = new GameObject();
level.lvlpass = new GameObject();
level.lvlfail = new GameObject();
level.loading = new GameObject();
level.pausebtn = new GameObject();
level.player = harvester;
level.text = new GameObject().AddComponent<Text>();
level.timeLeft = 90f;

// Start runs on every active behaviour, then Update, in this same frame. deltaTime is fixed at
// 1/30 s before Start runs, so a timeScale change made during Start only applies from the next
// frame.
Engine.Frame(1f / 30);
Console.WriteLine($"Intro panel shown {manager.ens.activeSelf}, timeScale {Time.timeScale}, {level.text.text}");
manager.okbtn();
Console.WriteLine($"okbtn: intro shown {manager.ens.activeSelf}, timeScale {Time.timeScale}");

// The axes stay set until changed at the end of the loop, so all five frames drive and turn.
CrossPlatformInputManager.SetAxis("Vertical", 1f);
CrossPlatformInputManager.SetAxis("HorizontalT", 3f);
for (int i = 0; i < 5; i++)
{
	Engine.Frame(1f / 30);
	Console.WriteLine($"Driving: harvester at {harvester.transform.position}, {level.text.text}");
}
CrossPlatformInputManager.SetAxis("Vertical", 0f);
CrossPlatformInputManager.SetAxis("HorizontalT", 0f);

var crop = new GameObject { tag = "feild" };
// SendMessage calls OnTriggerEnter on each behaviour on the harvester with the crop's collider.
harvester.SendMessage("OnTriggerEnter", crop.AddComponent<Collider>());
Engine.Frame(1f / 30);
Console.WriteLine("Touched a crop; crop left in the field: " + (GameObject.FindGameObjectWithTag("feild") != null));

manager.pause();
Console.WriteLine($"pause: timeScale {Time.timeScale}, pause panel shown {manager.pauseP.activeSelf}");
manager.resume();
Console.WriteLine($"resume: timeScale {Time.timeScale}, pause panel shown {manager.pauseP.activeSelf}");

var dropOff = new GameObject { tag = "Level2Clear" };
harvester.SendMessage("OnTriggerEnter", dropOff.AddComponent<Collider>());
Engine.Frame(1f / 30);
Console.WriteLine($"Reached the drop-off: pass panel shown {level.lvlpass.activeSelf}, saved progress {PlayerPrefs.GetInt("lvl")}");

// Loading scene "3" destroys every object built above and ends their waiting coroutines.
manager.Next("3");
Console.WriteLine("Next: loaded scene " + SceneManager.GetActiveScene().name);
