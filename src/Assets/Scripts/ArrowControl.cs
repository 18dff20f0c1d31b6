/*
 * Draws and drives the aiming arrow for the next ball. The arrow is a row of dot prefabs under
 * arrowObject that march forward, stop at the first table edge or placed ball, and take the new
 * ball's color. An "initguide" event starts a guide animation that runs until the first press:
 * either a pulsing hand between two balls or an arrow sweeping left and right. A press starts a
 * drag, holding turns the arrow toward the pointer, and release dispatches "castball" with the
 * arrow's forward direction.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using com.bribevex.Common;
using com.bribevex.Context.Game3D;
using com.bribevex.Context.Game3D.constants;
using com.bribevex.Context.Game3D.manager;
using com.bribevex.Context.Game3D.responder;
using com.bribevex.Context.Game.Ball;
using com.bribevex.ChannelSDK;
using static com.bribevex.ManagerMediator;
using UnityEngine.EventSystems;


public class ArrowControl : MonoBehaviour
{
    public float speed = 5.0f;
    public GameObject arrowObject;
    public GameObject ballContainer;
    public GameObject handObj;
    public GameObject fingerObj;
    /// <summary>
    /// Set by a press made while the game is not won, and cleared by the matching release; hold
    /// handling only runs while it is set.
    /// </summary>
    private bool isDraging = false;

    private Vector3 offect;

    private float baseX = 0.0f;

    private Vector3 oldMousePos;

    private Vector3 screenBallPos;

    /// <summary>
    /// Cleared when a guide starts and set again on the next press; while it is cleared and a ball
    /// waits, Update plays the guide animation and skips drag handling.
    /// </summary>
    private bool haveGudie = true;

    private float rotatey = 0.0f;
    /// <summary>
    /// The step flips only after the angle passes ±60, so the sweep peaks at ±62 degrees.
    /// </summary>
    private float rotateoffset = 2.0f;

    private float scaleOffset = 0.05f;
    /// <summary>
    /// Starting at 1 and flipping only after crossing a bound, the hand scale swings between about
    /// 0.45 and 1.55.
    /// </summary>
    private float scaleS = 1f;

    int guideFlag = 0;

    // Use this for initialization
    void Start()
    {
        initBalls();
        arrowObject.SetActive(false);
        baseX = Screen.width * 0.125f;
        //添加引导监听
        Singleton<NResponder>.Instance.addEventListener("initguide", initGuideHandler);
    }

    /// <summary>
    /// Expects arr[0] to be a boxed int and, for mode 1, two BallControl objects in arr[1] and
    /// arr[2].
    /// </summary>
    private void initGuideHandler(ArrayList arr)
    {
        guideFlag = (int)arr[0];

        if (guideFlag == 1)
        {

        
            BallControl ball1 = arr[1] as BallControl;
            BallControl ball2 = arr[2] as BallControl;

            float hdistance = ball1.gameObject.transform.position.x - ball2.gameObject.transform.position.x;
            float vdistance = ball1.gameObject.transform.position.z - ball2.gameObject.transform.position.z;
            float cz = (ball1.gameObject.transform.position.z + ball2.gameObject.transform.position.z)/2;
            handObj.transform.position = new Vector3(0.19f,1.32f,cz);
            fingerObj.transform.localScale= new Vector3(1.0f,1.0f,1.0f);
            // Aims along the line through the two balls: balls 1 apart in x and 2 apart in z give
            // atan(0.5), about 26.6 degrees.
            float angle = Mathf.Atan(hdistance/vdistance)*180.0f/Mathf.PI;
            transform.rotation = Quaternion.Euler(0, angle, 0);
        }
        else
        {   
            handObj.transform.localPosition = new Vector3(0.19f,1.32f,-2.64f);
            fingerObj.transform.localScale=new Vector3(5.0f,5.0f,1.0f);
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        haveGudie = false;
    }

    private void initBalls()
    {
        // Creates 22 dots at z from -5 to 5.5 in steps of 0.5; moveBalls rewrites their local
        // positions every frame.
        for (float i = -5.0f; i < 6.0f; i += 0.5f)
        {
            GameObject ball = PrefabPool3DManager.createPrefab(Game3DConfig.arrowSpherePath);
            ball.transform.localPosition = new Vector3(0, 0.1f, i);
            ball.transform.parent = arrowObject.transform;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // A touch that begins over UI skips the whole frame, dot movement included, so tapping a
        // button does not start an aim.
        if (IsClickUI())
        {
            return;
        }
        moveBalls();
        if (Input.GetMouseButtonDown(0) && isDraging == false && !Singleton<Game3DModelLocator>.Instance.isSuccess)
        {
            isDraging = true;
            Singleton<BallSignalManager>.Instance.ViewSignalManager.BallSetPanelBeginnerGuidSignal.Dispatch(false);
            if (Singleton<Game3DModelLocator>.Instance.waitBall != null)
            {
                // Ends any running guide and shows the arrow in the new ball's color, so the guide
                // branch below is skipped from this frame on.
                haveGudie = true;
                activeArrow();
                handObj.SetActive(false);
            }

            Vector3 point = transform.position;
            screenBallPos = Camera.main.WorldToScreenPoint(point);
            oldMousePos = new Vector3(screenBallPos.x, Input.mousePosition.y, 0);
            // Only the pointer's height is compared; pressing below the ball on screen enlarges
            // the finger over 0.2 seconds.
            if (oldMousePos.y < screenBallPos.y)
            {
                fingerObj.transform.DOScale(new Vector3(6.0f, 6.0f, 1), 0.2f);
            }
        }
        // Returns early, so release and drag handling do not run while the guide plays.
        if (Singleton<Game3DModelLocator>.Instance.waitBall != null && !haveGudie)
        {
            
            if (arrowObject.active == false)
            {
                activeArrow();
            }
            if (guideFlag == 1)
            {
                scaleS += scaleOffset;
                if (scaleS > 1.5f)
                {
                    scaleOffset = -0.05f;
                }
                else if (scaleS < 0.5f)
                {
                    scaleOffset = 0.05f;
                }
                handObj.transform.localScale = new Vector3(scaleS, scaleS*1.3f,1);
            }
            else
            {
                rotatey += rotateoffset;
                if (rotatey>60)
                {
                    rotateoffset = -2;
                }
                else if (rotatey<-60)
                {
                    rotateoffset = 2;
                }
                transform.rotation = Quaternion.Euler(0,rotatey,0);
            }
            return;
        }
        else if (Input.GetMouseButtonUp(0) && isDraging == true)
        {
            isDraging = false;

            ArrayList arr = new ArrayList();
            // The arrow's world forward vector is the shot direction.
            arr.Add(transform.forward);
            Singleton<NResponder>.Instance.dispatchEvent("castball", arr);
            arrowObject.SetActive(false);
            
            fingerObj.transform.DOScale(new Vector3(1.0f, 1.0f, 1), 0.1f);
        }

        if (Input.GetMouseButton(0))
        {
            if (isDraging == false)
            {
                return;
            }

            Vector3 currentMousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y,
                Input.mousePosition.z);
            float dx = currentMousePos.x - screenBallPos.x;
            float dy = currentMousePos.y - screenBallPos.y;

            // Because dx/dy is used, a pointer below the ball mirrors one above it: dx 100, dy
            // -100 gives -45 degrees, the same as dx -100, dy 100.
            float angle = Mathf.Atan(dx / dy) * 180.0f / Mathf.PI;

            if (angle < -80.0f) angle = -80.0f;
            if (angle > 80.0f) angle = 80.0f;

            transform.rotation = Quaternion.Euler(0, angle, 0);
        }
    }

   
    /// <summary>
    /// Paints every dot with the color that BallControl.setValue stored for the new ball.
    /// </summary>
    private void activeArrow()
    {
        for (int i = 0; i < arrowObject.transform.childCount; i++)
        {
            GameObject arrow = arrowObject.transform.GetChild(i).gameObject;
            arrow.GetComponent<Renderer>().material.color =Singleton<Game3DModelLocator>.Instance.newBallColor;
        }
        arrowObject.SetActive(true);
    }

    private void moveBalls()
    {
        if(isDraging || !haveGudie)
        {
            // 11 lies beyond any dot's wrapped position, so when no dot is blocked every dot stays
            // visible.
            float minZ = 11.0f;
            for (int i = 0; i < arrowObject.transform.childCount; i++)
            {
                GameObject arrow = arrowObject.transform.GetChild(i).gameObject;

                // Each dot advances 0.01 local units per frame and wraps to 0 on reaching 10.5,
                // which makes the line appear to flow.
                float ballZ = arrow.transform.localPosition.z + 0.01f;
                if (ballZ >= 10.5f)
                {
                    ballZ = 0f;
                }
                arrow.transform.localPosition = new Vector3(0, 0.1f, ballZ);
                if (isOutOfArea(arrow))
                {
                    if (minZ > ballZ)
                    {
                        minZ = ballZ;
                    }
                }
            }

            for (int i = 0; i < arrowObject.transform.childCount; i++)
            {
                GameObject arrow = arrowObject.transform.GetChild(i).gameObject;

                // Dots beyond the nearest blocked dot get zero scale, so the line ends at an edge
                // or ball; the blocked dot itself stays shown.
                if (arrow.transform.localPosition.z > minZ)
                {
                    arrow.transform.localScale = new Vector3(0f, 0f, 0f);
                }
                else
                {
                    arrow.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
                }
            }
            if (Singleton<Game3DModelLocator>.Instance.waitBall != null && !arrowObject.active)
            {
                activeArrow();
            }
        }
    }

    /// <summary>
    /// Table limits are ±3.6 in world x. New balls are ignored, and every child of ballContainer is
    /// expected to carry a BallControl.
    /// </summary>
    private bool isOutOfArea(GameObject obj)
    {
        Vector3 ballPos = obj.transform.position;
        if (ballPos.x <= -3.6f || ballPos.x >= 3.6f)
        {
            return true;
        }

        for (int i = 0; i < ballContainer.transform.childCount; i++)
        {
            GameObject ballObj = ballContainer.transform.GetChild(i).gameObject;
            BallControl bc = ballObj.GetComponent<BallControl>();
            if (bc.isNewBall == true)
            {
                continue;
            }

            // Radius is 0.8 of the ball's x scale, compared squared: scale 1 gives 0.64, so a dot
            // 0.5 away (0.25) counts as inside.
            float r = ballObj.transform.localScale.x * 0.8f;
            float  r2 = r * r;

            Vector3 pos2 = ballObj.transform.position;
            if ((ballPos.x - pos2.x) * (ballPos.x - pos2.x) + (ballPos.y - pos2.y) * (ballPos.y - pos2.y)
                + (ballPos.z - pos2.z) * (ballPos.z - pos2.z) < r2)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only the first touch, on the frame it begins, is checked; mouse input and held touches
    /// return false.
    /// </summary>
    private bool IsClickUI()
    {
        bool res = false;
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
                {
                    res = true;
                }
            }
        }
        return res;
    }
}
