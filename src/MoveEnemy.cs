using UnityEngine;

public class MoveEnemy : MonoBehaviour
{
    public Rigidbody2D rigid;
    public float moveSpeed;
    public bool changeDir;
    // Start is called before the first frame update
    void Start()
    {
        rigid.GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        rigid.velocity = new Vector2(moveSpeed, rigid.velocity.y );

    }
}
