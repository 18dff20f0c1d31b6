/*
 * Makes an object hop and spin with DOTween tweens. Every 8 seconds Update jumps it up by JumpY,
 * turns it to a random yaw of plus or minus RotateY (with roll 180) and drops it back. Three
 * seconds later it jumps again and turns back to zero yaw.
 */
using com.bribevex.GameLogic;
using DG.Tweening;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// 跳跃 动物组件
/// </summary>
public class AnimalJump : MonoBehaviour
{
    //y跳动距离
    public float JumpY = 0.5f;

    //y旋转角度
    public float RotateY = 90;

    private float lastJumpTime;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // lastJumpTime starts at 0, so the first frames only record the clock, and it keeps being
        // re-recorded while Time.time is under 1.
        if (lastJumpTime < 1)
        {
            lastJumpTime = Time.time;
            return;
        }
        if (Time.time-lastJumpTime>=8)
        {
            Vector3 originalPos = this.gameObject.transform.localPosition;
            lastJumpTime=Time.time;
            // Integer Random.Range excludes its maximum, so flag is 1 or 2 and each spin direction
            // has even odds.
            int flag=Random.Range(1,3);
            int direction=1;
            if (flag==2)
            {
                direction=-1;
            }

            //上跳, 自旋, 回到原来位置
            this.gameObject.transform.DOLocalMoveY(originalPos.y + JumpY, 0.1f, false);
            this.gameObject.transform.DOLocalRotate(new Vector3(0, direction * RotateY, 180), 0.1f);
            this.gameObject.transform.DOLocalMoveY(originalPos.y, 0.1f, false).SetDelay(0.1f);

            //上跳, 反向自旋, 回到原来位置
            this.gameObject.transform.DOLocalMoveY(originalPos.y + JumpY, 0.1f, false).SetDelay(3);
            // These delayed tweens start 3 seconds later, well before the next 8-second cycle.
            this.gameObject.transform.DOLocalRotate(new Vector3(0, 0, 180), 0.1f).SetDelay(3);
            this.gameObject.transform.DOLocalMoveY(originalPos.y, 0.1f, false).SetDelay(3.1f);
        }
    }
    
}
