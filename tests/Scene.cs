using UnityEngine;

// The scene that the tests play through: its objects by name, and a mission after its intro and Play.
public static class Scene {

	public static GameObject Get (string name) {
		return SceneBuilder.byName[name];
	}

	public static Host Play (int level) {
		Host host = new Host (level);
		host.Run ("wait 12");
		host.Run ("press Btn_Play");
		return host;
	}
}
