using UnityEngine;
public class Background : MonoBehaviour
{
    public bool stopped = false;
    float offset;

    // Use this for initialization
    void Start()
    {
        offset = 0.0f;
        renderer.material.mainTexture.wrapMode = TextureWrapMode.Repeat;
    }

    // Update is called once per frame
    void Update()
    {
        float speed = FindObjectOfType<Engine>().currentSpeed;
        offset += Time.deltaTime * speed * 0.01f;
        renderer.material.SetTextureOffset("_MainTex", new Vector2(offset, 0.0f));
    }
}
