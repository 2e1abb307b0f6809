// Small working replacement for iTween (not served): Hash and a linear ValueTo.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	Hashtable args;
	float elapsed;

	public static Hashtable Hash(params object[] keysAndValues) {
		var hash = new Hashtable();
		for (int i = 0; i < keysAndValues.Length; i += 2)
			hash[keysAndValues[i]] = keysAndValues[i + 1];
		return hash;
	}

	public static void ValueTo(GameObject target, Hashtable args) {
		target.AddComponent<iTween>().args = args;
	}

	/// <summary>
	/// Reads only from, to, time and onupdate; iTween also honours delay and easetype.
	/// </summary>
	void Update() {
		float from = (float)args["from"], time = (float)args["time"];
		elapsed = System.Math.Min(elapsed + Time.deltaTime, time);
		gameObject.SendMessage((string)args["onupdate"], from + ((float)args["to"] - from) * elapsed / time);
		if (elapsed == time)
			Destroy(this);
	}
}
