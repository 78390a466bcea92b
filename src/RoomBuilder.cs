/*
 * Edit-mode tool that fills its object with a width by height grid of copies of one sprite,
 * centred on the object's origin, and can delete all children again. Build clones a temporary
 * template renderer for each cell, parents the clone here, and then destroys the template.
 */
using UnityEngine;
[ExecuteInEditMode]
public class RoomBuilder : MonoBehaviour
{
	public Sprite sprite;
	public int width;
	public int height;
	public string Name;

	// Use this for initialization
	void Start ()
	{

	}

	public void Build ()
	{
		float spriteWidth = sprite.bounds.size.x;
		float spriteHeight = sprite.bounds.size.y;

		GameObject templateGameObject = new GameObject ();
		SpriteRenderer templateRenderer = templateGameObject.AddComponent <SpriteRenderer> ();
		templateRenderer.sprite = sprite;
		// Centres the grid; for example, width 3 with sprite width 1 gives startX -1 and columns
		// at -1, 0 and 1.
		float startX = -spriteWidth * (width - 1) / 2f;
		float startY = -spriteHeight * (height - 1) / 2f;

		for (int x=0; x<width; x++) {
			for (int y=0; y<height; y++) {
				GameObject obj = Instantiate (templateGameObject) as GameObject;
				obj.transform.parent = transform;
				obj.transform.localPosition = new Vector3 (startX + x * spriteWidth, startY + y * spriteHeight);
			}
		}

		DestroyImmediate (templateGameObject);
	}

	public void Destroy ()
	{
		// GetComponentsInChildren includes this object's own transform, so the check keeps the
		// builder itself.
		foreach (Transform child in GetComponentsInChildren<Transform>()) {
			if (child != transform) {
				DestroyImmediate (child.gameObject);
			}
		}
	}
	// Update is called once per frame
	void Update ()
	{

	}
}
