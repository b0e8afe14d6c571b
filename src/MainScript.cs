using UnityEngine;

public class MainScript : MonoBehaviour
{
    public float speed;
    public Rigidbody2D rigid;

    // Start is called before the first frame update
    void Start()
    {
        rigid = GetComponent<Rigidbody2D>();
        Time.timeScale = 1;
    }

    // Update is called once per frame
    void Update()
    {
        rigid.velocity = new Vector2(speed, rigid.velocity.y);

        if(gameObject.transform.position.x >= 13)
        {
            gameObject.transform.position = new Vector2(-13, gameObject.transform.position.y);
        }
    }
}
