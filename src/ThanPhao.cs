using UnityEngine;

/// <summary>
/// A firework shell: Move launches it and counts it in WinControl.countPhaohoa; it rises to the end
/// point, bursts there into one of its PhaoHoa1..4 prefabs and is destroyed.
/// </summary>
public class ThanPhao : MonoBehaviour {
	public GameObject[] listPhaoHoa;
	public float speed = 5f;
	private Vector3 end;
	private bool isRun;

	public void Move(Vector3 end) {
		this.end = end;
		isRun = true;
		WinControl.countPhaohoa++;
	}

	// Update is called once per frame
	void Update () {
		if (!isRun) return;
		Vector3 pos = transform.position;
		pos.y += speed * Time.deltaTime;
		transform.position = pos;
		if (pos.y >= end.y) {
			isRun = false;
			Instantiate (listPhaoHoa [Random.Range (0, listPhaoHoa.Length)], end, Quaternion.identity);
			Destroy (gameObject);
		}
	}
}
