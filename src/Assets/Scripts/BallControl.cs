/*
 * Drives one numbered ball on the table: it keeps its shadow under itself, bobs when marked as a
 * display ball, and destroys itself after falling below y -2. On contact a bomb ball dispatches
 * "playbombball". Balls of equal value, or a color ball, merge: one side grows or refreshes, the
 * other is sent in "removeball" with a spawn point and both buffs, and score and progress are
 * saved. Reaching the level value dispatches "gamesuccess". setValue derives label, size, color
 * and texture from value, and MoveToCorner pushes the ball away from the origin.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using static com.bribevex.ManagerMediator;
using com.bribevex.Common;
using com.bribevex.Context.Game3D;
using com.bribevex.Context.Game3D.constants;
using com.bribevex.Context.Game3D.manager;
using com.bribevex.Context.Game3D.responder;
using com.bribevex.Context.Game.Ball;
using com.bribevex.ChannelSDK;

public class BallControl : MonoBehaviour
{

    public GameObject textObject;
    public int value;
    public GameObject ModelObj;
    public GameObject shadowObj;

    /// <summary>
    /// Marks a ball that bobs in place and never merges.
    /// </summary>
    public bool IsDescBall = false;
    private float radian = 0;
    /// <summary>
    /// 0.08 radians per frame with amplitude 0.15 gives one full bob in about 79 frames around the
    /// position saved in Start.
    /// </summary>
    private float perRadian = 0.08f;
    private float radius = 0.15f;
    private Vector3 oldPos;
    public BallType ballType = BallType.normal;

    public BallBuffType buffType = BallBuffType.empty;
    public GameObject buffEffect;

    /// <summary>
    /// Only normal and color balls take buffs. Setting the buff already held returns false, and a
    /// different buff cannot replace an existing one until it is cleared.
    /// </summary>
    public bool setBuff(BallBuffType type)
    {
        if (ballType != BallType.normal && ballType != BallType.color)
        {
            return false;
        }
        if (buffType == type)
        {
            return false;
        }

        if (type == BallBuffType.empty)
        {
            if (buffEffect != null)
            { 
                Destroy(buffEffect);
                buffEffect = null;
            }
            buffType = type;
            return true;
        }

        if (buffType != BallBuffType.empty)
        {
            return false;
        }
        buffType = type;
        if (buffType == BallBuffType.red)
        {
            buffEffect = PrefabPool3DManager.createPrefab(Game3DConfig.prefabEffectRed);
        }
        else if (buffType == BallBuffType.star)
        {
            buffEffect = PrefabPool3DManager.createPrefab(Game3DConfig.prefabEffectStar);
        }
        // Buff types other than red and star are stored without an effect. The emitter radius
        // follows toScale, so scale 1 gives 1.05.
        if (buffEffect != null)
        {
            buffEffect.transform.parent = transform;
            buffEffect.transform.localPosition = new Vector3(0,1f,0);
            var shape = buffEffect.GetComponent<ParticleSystem>().shape;
            shape.radius = toScale+0.05f;
            buffEffect.GetComponent<ParticleSystem>().Play();
        }
        return true;
    }

    /// <summary>
    /// Target width from Game3DConfig.ballScales; it stays 1 until setValue runs and is reused by
    /// the scale tweens and buff effects.
    /// </summary>
    private float toScale = 1.0f;

    public bool isMoving = false;
    public bool isNewBall = false;
    public bool haveColid = false;
    // Use this for initialization
    void Start()
    {
        oldPos = transform.position;
    }

    private float ballHeight = 1;
    // Update is called once per frame
    void Update()
    {
        Rigidbody r = GetComponent<Rigidbody>();
        if (shadowObj)
        {
            shadowObj.transform.position = new Vector3(transform.position.x, shadowObj.transform.position.y, transform.position.z);
        }
        // The stopped test needs the body awake, slower than 0.05 but not still, and past z -3.3;
        // the fall check runs only when that test fails.
        if (!r.IsSleeping() && r.velocity.magnitude < 0.05f && r.velocity.magnitude != 0 && transform.position.z > -3.3f)
        {
            isMoving = false;
        }
        else
        {
            if (transform.position.y < -2)
            {
                Destroy(this.gameObject);
            }
        }
        if (IsDescBall)
        {
            radian += perRadian;
            float e = Mathf.Sin(radian) * radius;
            transform.position = oldPos +new Vector3(0,e,0);
        }
        
    }

    public void setShadowObj(GameObject obj)
    {
        shadowObj = obj;
        shadowObj.transform.localScale =
                    new Vector3(transform.localScale.x
                        , transform.localScale.x,
                        transform.localScale.x);
        shadowObj.transform.position = new Vector3(transform.position.x, shadowObj.transform.position.y, transform.position.z);
    }

    void OnCollisionEnter(Collision collision)
    {
        //碰撞播放声音
        if (System.Math.Abs( collision.relativeVelocity.magnitude) > 2 && !string.Equals("CubeBreak (1)",collision.gameObject.name) && !string.Equals("CubeBreak",collision.gameObject.name)){
            if (string.Equals("TableSide",collision.collider.tag))
            {
                AudioManager.PlayAudio(AudioId.Collide1);
            }else
            {
                AudioManager.PlayAudio(AudioId.Collide);
            }
        }
        if (collision.gameObject.name.Contains("Ball") || collision.gameObject.name.Contains("Sphere") || collision.gameObject.name.Contains("Cylinder")||collision.gameObject.name.Contains("BombBall"))
        {
            BallControl ball2 = collision.gameObject.GetComponent<BallControl>();
            // New balls are skipped here and in ArrowControl's blocking test.
            if (ball2 == null || ball2.isNewBall ||isNewBall || IsDescBall)
            {
                return;
            }

            if (ballType == BallType.bomb)
            {
                ArrayList  data2=new ArrayList();
                data2.Add(this.gameObject);
                data2.Add(collision.gameObject);
                Singleton<NResponder>.Instance.dispatchEvent("playbombball",data2);

                AudioManager.PlayAudio(AudioId.Boom);
                AllSDKManager.Vibrate();
            }
            else if (ball2.value == value || ball2.ballType == BallType.color)
            {
                ArrayList data = new ArrayList();
                // A color ball refreshes its partner at the same value and removes itself;
                // otherwise this ball gains 1 and its partner is removed. The score saved is value
                // - 1, and only when value is above 1.
                if (ballType == BallType.color)
                {
                    if (ball2.value > 1)
                    {
                        Singleton<BallModel>.Instance.SaveScore(ball2.value - 1);
                    }
                    ball2.setValue(ball2.value);
                    data.Add(this.gameObject);
                }
                else
                {
                    if (value > 1)
                    {
                        Singleton<BallModel>.Instance.SaveScore(value - 1);
                    }
                    setValue(value + 1);
                    data.Add(collision.gameObject);
                }
                Vector3 newPos;
                newPos.x = (collision.gameObject.transform.position.x + transform.position.x)/2;
                newPos.z = (collision.gameObject.transform.position.z + transform.position.z)/2;
                // The spawn point lies midway between the two centers, at twice the higher y plus
                // 2: heights 0.5 and 0.8 give y 3.6.
                newPos.y = collision.gameObject.transform.position.y<transform.position.y?transform.position.y:collision.gameObject.transform.position.y;
                newPos.y *= 2;
                newPos.y += 2;
                data.Add(newPos);

                // The event list holds the removed object, the spawn point, this ball's buff, then
                // the partner's buff; each buff is read before it is cleared.
                data.Add(buffType);
                setBuff(BallBuffType.empty);

                data.Add(ball2.buffType);
                ball2.setBuff(BallBuffType.empty);

                AudioManager.PlayAudio(AudioId.Combine);

                // Hitting a kinematic ball makes this one kinematic and parks it at (0, 0.8, 6),
                // which skips the level check.
                if (collision.gameObject.GetComponent<Rigidbody>().isKinematic)
                {
                    gameObject.GetComponent<Rigidbody>().isKinematic=true;
                    transform.position = new Vector3(0,0.8f,6);
                }
                else if(value == Singleton<Game3DModelLocator>.Instance.level)
                {
                    Singleton<BallModel>.Instance.IsSuccess = true;
                    //播放成功效果
                    ArrayList  data2=new ArrayList();
                    data2.Add(this.gameObject);
                    Singleton<NResponder>.Instance.dispatchEvent("gamesuccess",data2);
                }


                Singleton<NResponder>.Instance.dispatchEvent("removeball", data);


                if (!Singleton<BallModel>.Instance.IsSuccess)
                {
                    // Pre-incremented, so the new count is saved; progress stops rising once the
                    // game is won.
                    Singleton<BallModel>.Instance.SavePrgress(++Singleton<BallModel>.Instance.Progress);
                }
                
            }

        }
    }

    public void reset()
    {
        isNewBall = true;
    }
    // solid collisions
    void OnCollisionExit(Collision collision)
    {
    }

    // touching, continuous collisions
    void OnCollisionStay(Collision collision)
    {
    }


    public void setValue(int thevalue, bool needscale = true)
    {
        value = thevalue;
        // Raising low values to numberFrom also keeps the ballScales index from going negative.
        if (value < Singleton<Game3DModelLocator>.Instance.numberFrom)
        {
            value = Singleton<Game3DModelLocator>.Instance.numberFrom;
        }
        string valueStr = Singleton<Game3DModelLocator>.Instance.getNameByValue(value);
        var text = textObject.GetComponent<TMPro.TextMeshPro>();

        if (text != null)
        {
            text.text = valueStr;

            // Longer labels get smaller fonts; five or more characters keep the previous size.
            switch (valueStr.Length)
            {
                case 1:
                    text.fontSize = 50;
                    break;
                case 2:
                    text.fontSize = 40;
                    break;
                case 3:
                    text.fontSize = 35;
                    break;
                case 4:
                    text.fontSize = 28;
                    break;
                    
            }
        }

        toScale = Game3DConfig.ballScales[value - Singleton<Game3DModelLocator>.Instance.numberFrom];
        // Colors and textures repeat every 10 values, so 2 and 12 look alike; dividing by 255
        // turns a stored 255 into 1.
        Color baseColor = Game3DConfig.colors[value % 10];
        Color tmpNewBallColor = new Color(baseColor.r / 255, baseColor.g / 255, baseColor.b / 255);

        // A new ball publishes its color, which ArrowControl uses to paint the aiming dots.
        if (isNewBall) {
            Singleton<Game3DModelLocator>.Instance.newBallColor = tmpNewBallColor;
        }

        if (ModelObj == null)
        {
            gameObject.GetComponent<Renderer>().material.color = tmpNewBallColor;
        }
        else
        {
            ModelObj.GetComponent<Renderer>().material.mainTexture =
                Game3DConfig.ballTextures[value % 10];
        }

        // With scaling, the ball widens to 1.3 times toScale over 0.15 s, then DelayCall shrinks
        // it back after 0.1 s and sizes the shadow; without scaling, the size is set at once and
        // the shadow is left as it is.
        if (needscale)
        {
            float scale1 = toScale * 1.3f;

            transform.DOScale(new Vector3(scale1, ballHeight, scale1), 0.15f);
            StartCoroutine(DelayCall());
        }
        else
        {
            transform.localScale =
                new Vector3(toScale
                    , ballHeight,
                    toScale);
        }
    }

    IEnumerator DelayCall()
    {
        yield return new WaitForSeconds(0.1f);
        transform.DOScale(new Vector3(toScale,ballHeight, toScale), 0.1f);
        if (shadowObj) {
            shadowObj.transform.localScale =
                    new Vector3(toScale
                        , ballHeight,
                        toScale);
        }
    }

    public void MoveToCorner(float force)
    {
        Rigidbody r = GetComponent<Rigidbody>();
        if (r != null)
        {
            // Integer Random.Range excludes its maximum, so the quadrant ranges are 0-89, 90-179,
            // 180-269 and 270-360 degrees, each pointing away from the origin.
            int angle = 360;
            if (transform.position.x > 0 && transform.position.z >= 0)
            {
                angle = Random.Range(0, 90);
            }
            else if (transform.position.x > 0 && transform.position.z < 0)
            {
                angle = Random.Range(90, 180);
            }
            else if (transform.position.x <= 0 && transform.position.z < 0)
            {
                angle = Random.Range(180, 270);
            }
            else
            {
                angle = Random.Range(270, 361);
            }

            float rad = angle / 180.0f * Mathf.PI;

            // 0 degrees points along +z and 90 along +x: force 10 at 30 degrees gives x 5 and z
            // about 8.66.
            float xforce = force * Mathf.Sin(rad);
            float zforce = force * Mathf.Cos(rad);

            r.AddForce(new Vector3(xforce, 0, zforce),ForceMode.Impulse);
        }
    }

}
