// The three scenes (main, teach, game), built from the scripts in src/ as the engine's scene files
// would hold them. Every object stands in for its art as a blank placeholder named after its field.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		EngineHost.Register("main", Menu);
		EngineHost.Register("teach", Teach);
		EngineHost.Register("game", Game);
	}

	static void Menu()
	{
		Loading();
		new GameObject("Main").AddComponent<MainScripts>();
	}

	static void Teach()
	{
		Loading();
		new GameObject("Teach").AddComponent<TeachScritps>().teach = Enumerable.Range(0, 4).Select(i => new GameObject("page" + i)).ToArray();
	}

	// The loading panels and the Escape key.
	static void Loading()
	{
		LoadingScreenScripts loading = new GameObject("Loading").AddComponent<LoadingScreenScripts>();
		loading.backgroundUI = new GameObject("backgroundUI");
		loading.text = new GameObject("text");
		loading.textProgress = new GameObject("textProgress");
		loading.textProgressGUIText = loading.textProgress.AddComponent<UILabel>();
	}

	static void Game()
	{
		Loading();
		WizardShotScripts game = new GameObject("Game").AddComponent<WizardShotScripts>();
		game.bulletMoveScripts = Prefab("bullet", "Bullet").AddComponent<BulletMoveScripts>();
		game.bulletMoveScriptsR = Prefab("bulletR", "Bullet").AddComponent<BulletMoveScripts>();
		game.bulletAttackScripts = Attack("bullet1");
		game.bulletAttackScriptsR = Attack("bulletR1");
		game.bullet = game.bulletMoveScripts.gameObject;
		game.bulletR = game.bulletMoveScriptsR.gameObject;
		game.bullet1 = game.bulletAttackScripts.gameObject;
		game.bulletR1 = game.bulletAttackScriptsR.gameObject;
		// Shields: yellow's blocks blue's replayed bullets in phase 1, blue's blocks yellow's in phase 3.
		game.dfGameObjectB = Effect("dfGameObjectB", "yellowyellow");
		game.dfGameObjectY = Effect("dfGameObjectY", "blueblue");
		game.bloodUI = Prefab("bloodUI", "Untagged").AddComponent<BloodUpScripts>().gameObject;
		game.speedUI = Prefab("speedUI", "Untagged").AddComponent<MoveSpeedScripts>().gameObject;
		game.ddFFUI = Prefab("ddFFUI", "Untagged").AddComponent<DDFFscripts>().gameObject;
		game.powerUI = Prefab("powerUI", "Untagged").AddComponent<PowerScripts>().gameObject;
		foreach (string effect in new[] { "shootB", "shootR", "bloodUIk", "speedUIk", "powerUIk", "dfUIk" }) {
			typeof(WizardShotScripts).GetField(effect).SetValue(game, Effect(effect, "Untagged"));
		}
		game.shotTime = new float[15];
		game.shotRL = new int[15];
		// The rest are panels and points. Panels that the code shows start hidden; those it only
		// hides (and the first frame of each countdown) start shown.
		string[] shownAtStart = { "round1", "roundAll", "win[0]", "win[1]", "roundani[0]", "roundani1[0]" };
		foreach (FieldInfo field in typeof(WizardShotScripts).GetFields().Where(f => f.GetValue(game) == null)) {
			if (field.FieldType == typeof(Transform)) {
				field.SetValue(game, new GameObject(field.Name).transform);
			} else if (field.FieldType == typeof(GameObject)) {
				field.SetValue(game, Panel(field.Name, shownAtStart));
			} else if (field.FieldType == typeof(GameObject[])) {
				int count = field.Name switch { "bbtn" or "ybtn" or "win" => 2, "roundani" or "roundani1" => 5, _ => 10 };
				field.SetValue(game, Enumerable.Range(0, count).Select(i => Panel(field.Name + "[" + i + "]", shownAtStart)).ToArray());
			}
		}
		// Blue stands at the bottom and fires up; yellow stands at the top, turned to fire down.
		game.blueBulletLTransform.position = game.dfTransformBL.position = new Vector3(-1, -3, 0);
		game.blueBulletRTransform.position = game.dfTransformBR.position = new Vector3(1, -3, 0);
		game.yellowBulletLTransform.position = game.dfTransformYL.position = new Vector3(-1, 3, 0);
		game.yellowBulletRTransform.position = game.dfTransformYR.position = new Vector3(1, 3, 0);
		game.yellowBulletLTransform.rotation = game.yellowBulletRTransform.rotation = new Quaternion(0, 0, 1, 0);
		// A viewport camera that follows two corners seen through the main camera.
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		GameObject viewport = new GameObject("Viewport");
		viewport.AddComponent<Camera>();
		UIViewport corners = viewport.AddComponent<UIViewport>();
		corners.topLeft = new GameObject("topLeft").transform;
		corners.topLeft.position = new Vector3(-4, 2, 0);
		corners.bottomRight = new GameObject("bottomRight").transform;
		corners.bottomRight.position = new Vector3(4, -2, 0);
	}

	static GameObject Panel(string name, string[] shown)
	{
		GameObject panel = new GameObject(name);
		panel.SetActive(shown.Contains(name));
		return panel;
	}

	static GameObject Prefab(string name, string tag) => EngineHost.Asset(new GameObject(name) { tag = tag });

	// A prefab that removes itself a while after it appears.
	static GameObject Effect(string name, string tag)
	{
		GameObject effect = Prefab(name, tag);
		effect.AddComponent<YeildScript>();
		return effect;
	}

	static BulletAttackScripts Attack(string name)
	{
		BulletAttackScripts attack = Prefab(name, "Bullet").AddComponent<BulletAttackScripts>();
		attack.dfB = Effect("dfB", "Untagged");
		attack.dfR = Effect("dfR", "Untagged");
		attack.hitB = Effect("hitB", "Untagged");
		attack.hitR = Effect("hitR", "Untagged");
		attack.hurtUI = Effect("hurtUI", "Untagged");
		return attack;
	}
}
