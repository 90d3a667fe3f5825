/*
 * Moves a 2D physics player from the horizontal and vertical input axes and counts down the
 * PickUp-tagged objects it hits. Each hit hides the object and lowers the count in showtext. At
 * zero it shows victory text and quits four seconds later; otherwise the object returns after
 * eight seconds and the count rises again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class playercontrol : MonoBehaviour
{

    public float speed;
    private Rigidbody2D rigid;
    public Text showtext; //统计的正确的剩余pick Up 数量的显示，比如开始就显示12
    public Text victorytext; // 当12个都统计完以后所要显示的胜利字母

    private int num = 12; //统计所剩pick Up 数量.

    // Start is called before the first frame update
    void Start()
    {
        //声明组件
        rigid = GetComponent<Rigidbody2D>();

    }

    // Update is called once per frame
    void FixedUpdate()
    {
        float h = Input.GetAxis("Horizontal"); //h为左右操纵杆，水平方向.
        float v = Input.GetAxis("Vertical"); //v为为前后操纵杆，垂直方向.
        Vector2 move = new Vector2(h, v);
        // Force is added on every physics step, so speed sets acceleration rather than a fixed
        // velocity.
        rigid.AddForce(move * speed);
    }

    void OnCollisionEnter2D(Collision2D hited)
    {

        //如果碰撞到有PickUp这个Tag的就不显示.
        if (hited.gameObject.CompareTag("PickUp"))
        {
            //hited碰撞到的前面（this）这个物品不显示.
            hited.gameObject.SetActive(false);
            //所剩物品数量num减1.
            num--;
            //num转换为string并且显示出来.
            showtext.text = num.ToString();

            //判断是否所有物品都收集完毕，完成的话玩家赢，victorytext显示赢！
            if (num == 0)
            {
                victorytext.text = "victory!";
                StartCoroutine(exit()); //一段时间后直接退出所有程序.
            }

            else
            {
                StartCoroutine(respawn(hited.gameObject)); //如果所有物品还没搜集完毕，那么8秒之后什么东西（this）当前碰撞对象又重置出来.
            }
        }
    }

    IEnumerator exit()
    {
        yield return new WaitForSeconds(4);
        Application.Quit();
    }

    IEnumerator respawn(GameObject obj)
    {
        //8秒之后对象重新拿出来.8秒的目的是给玩家时间了解游戏，增加游戏时间.
        yield return new WaitForSeconds(8);

        //如果还没完成游戏，8秒后是可以被捡起来的.
        if (num > 0)
        {
            // Each respawn adds one back, so zero is reached only while all pickups are hidden at
            // once; for example, one hit gives 11 and this step restores 12.
            num++;
            showtext.text = num.ToString();
            obj.SetActive(true);
        }
    }
}
