/*
 * Runs a 3D ball-merging table scene. At startup it registers handlers with a shared event
 * dispatcher, and each handler spawns, launches, removes or buffs ball objects under
 * ballContainer, swaps table prefabs, or moves the main camera with DOTween. The launch ball waits
 * kinematic at the launch spot: a normal ball, or a colour or bomb ball that replaces it. Casting
 * clears the waiting references, and a second later the "createball" event makes a new one.
 * SetTableDatas saves the balls on the table into BallModel; a once-a-second polling loop also
 * calls it when motion stops. HaveInit blocks saving until InitGame has run.
 */
using System.Collections;
using strange.extensions.signal.impl;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;
using DG.Tweening;
using com.bribevex.SDK;
using com.bribevex.SDK.RedPacket;
using com.bribevex.ChannelSDK;
using com.bribevex.Common;
using com.bribevex.Context.Game3D;
using com.bribevex.Context.Game3D.manager;
using com.bribevex.Context.Game3D.responder;
using com.bribevex.Context.Game3D.constants;
using static com.bribevex.ManagerMediator;
using com.bribevex.Context.UI;
using com.bribevex.Context.Game.Ball;

public class Game3DControl : MonoBehaviour
{
    // 桌面对象
    public GameObject tableObject;
    // 球父级容器
    public GameObject ballContainer;
    // 桌面的父级容器
    public GameObject tableContainer;
    // 球的阴影容器
    public GameObject shadowContainer;
    // 球到达目标位置后的反应粒子
    public GameObject destParticalObject;
    // 炸弹球的引爆特效
    public GameObject bombParticalObject;
    // 特效容器
    public GameObject paticalContainer;
    // 破坏的特效
    public GameObject particalRed;
    // 抽中金币的特效
    public GameObject particalStar;
    // 背景对象
    public GameObject BGobiect;
    /// <summary>
    /// 游戏成功后会被隐藏的对象
    /// </summary>
    public GameObject CanHideGameObject;



    // 当前红包球
    private GameObject currentBall;
    // 当前等待球
    private GameObject waitBall; 
    // 目标的球
    private GameObject descBall;
    // 特效对象数组 用于控制粒子光效
    private GameObject[] particalObjectArr;


    // 使用了颜色球 出来的随机球
    private GameObject colorRandomBall;
    // 炸弹对象
    private GameObject bombBall;

    /// <summary>
    /// 是否进行过初始化
    /// </summary>  
    private bool HaveInit;

    /// <summary>
    /// 球是否都是静止状态
    /// </summary>  
    private bool IsBallKinematic;
    /// <summary>
    /// The ball that doCastBall launches next. It points at the normal, colour or bomb waiting ball
    /// and is cleared on each cast.
    /// </summary>
    private GameObject currentWaitBall;
    /// <summary>
    /// Live instance of the table prefab under tableContainer. Each table change or preview
    /// destroys and replaces it.
    /// </summary>
    private GameObject currentTable;

    /// <summary>
    /// 保存的时间
    /// </summary>  
    private int saveFlagCount = 0;
    /// <summary>
    /// Ball received with "gamesuccess". DelayCallNextLevel tweens it into the target spot and
    /// destroys it.
    /// </summary>
    private GameObject successBall;
    /// <summary>
    /// Camera position recorded just before gameSuccesshandler or upCameraHandler lifts the camera.
    /// </summary>
    private Vector3 oldCameraPos;

    /// <summary>
    /// Starts true, so the poller does not save until it has seen a ball moving; a moving ball sets
    /// it false.
    /// </summary>
    private bool haveSaveTable = true;

    void Start()
    {
        // The prefab pool must exist before any handler below can create balls, tables or effects.
        PrefabPool3DManager.init();

        // Event names are matched as plain strings; each handler receives the dispatched
        // ArrayList, whose element layout is fixed per event.
        NResponder.Instance.addEventListener("initgame", InitGame);
        NResponder.Instance.addEventListener("castball", doCastBall);
        NResponder.Instance.addEventListener("createball", createBallhandler);
        NResponder.Instance.addEventListener("removeball", removeBallhandler);
        NResponder.Instance.addEventListener("gamesuccess", gameSuccesshandler);
        NResponder.Instance.addEventListener("restartgame", restartGameHandler);
        NResponder.Instance.addEventListener("cleartable", clearTableHandler);
        NResponder.Instance.addEventListener("usecolorball", useColorBallHandler);
        NResponder.Instance.addEventListener("usebombball", useBombBallHandler);
        NResponder.Instance.addEventListener("playbombball", playBombBallHandler);
        NResponder.Instance.addEventListener("upcamera", upCameraHandler);
        NResponder.Instance.addEventListener("updateskin", updateSkinHandler);
        NResponder.Instance.addEventListener("updatetable", updateTableHandler);
        NResponder.Instance.addEventListener("addbuff", addBuffHandler);
        NResponder.Instance.addEventListener("removebuff", removeBuffHandler);
        NResponder.Instance.addEventListener("changeTable", ChangeToPreviewTable);
        NResponder.Instance.addEventListener("unlockNewPartOfTable", UnlockNewPartOfTableHandler);
        NResponder.Instance.addEventListener("DounlockNewPartOfTable", DoUnlockNewPartOfTableHandler);
        NResponder.Instance.addEventListener("returnToPlay", ReturnToPlayHandler);
        NResponder.Instance.addEventListener("moveTable", MoveTableHandler);
		NResponder.Instance.addEventListener("previewThisTable", PreviewTableHandler);

        // Starts the self-rescheduling save poll. Its saves do nothing until InitGame sets
        // HaveInit.
        SaveTableData();
    }

    /// <summary>
    /// Has no body; setup happens in Start and InitGame.
    /// </summary>
    public void Init()
    {
    }

    /// <summary>
    /// 保存数据
    /// </summary>  
    private void SaveTableData()
    {
        // The lambda queues itself again at its end, so this check repeats with a 1.0 delay for
        // the object's lifetime.
        TaskQueueManager.DelayAction(() => {

            bool ballMove = false;
            for (int i = 0; i < ballContainer.transform.childCount; i++)
            {
                // A speed above 0.1 on any child counts as motion and marks the table as needing a
                // save.
                if (ballContainer.transform.GetChild(i).gameObject.GetComponent<Rigidbody>().velocity.magnitude > 0.1f)
                {
                    ballMove = true;
                    haveSaveTable = false;
                    break;
                }
            }
            // Saves once when motion has stopped. The next quiet tick after movement saves and
            // sets the flag, and later quiet ticks do nothing until something moves again.
            if (!ballMove && !haveSaveTable) {

                SetTableDatas();
                haveSaveTable = true;
                for (int i = 0; i < ballContainer.transform.childCount; i++)
                {
                    // Removes the Y-position freeze that doCastBall adds, leaving only X and Z
                    // rotation locked once the table is still.
                    ballContainer.transform.GetChild(i).gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
                }
            }
            else if (ballMove)
            {
                // Counts ticks with motion and is only reset after a save. On the fifth moving
                // tick since the last reset (count 5 > 4) it saves anyway, so a table that keeps
                // rolling is still persisted.
                saveFlagCount++;

                if (saveFlagCount > 4)
                {
                    SetTableDatas();
                    saveFlagCount = 0;
                }
            }
            SaveTableData();
        }, 1.0f, null);
    }

    /// <summary>
    /// 监听初始化游戏事情
    /// </summary> 
    private void InitGame(ArrayList arr)
    {
        // Model data is reset first so currentTableModel and currentBallSkin are set before
        // CreateTable and CreateDescBall read them.
        Game3DModelLocator.Instance.initData();
        // Ten reusable slots for combine effects, filled lazily by getEffectObject; that method
        // needs this array to exist.
        particalObjectArr = new GameObject[10];
        Game3DModelLocator.Instance.resetBallSkin(BallModel.Instance.SelectBall, true);
        Game3DModelLocator.Instance.resetTableModel(BallModel.Instance.SelectTable);

        CreateTable();
        CreateDescBall();

        // Guide setup for the first level with no saved balls. It seeds one saved ball of value 1
        // at (-2, 0.5, 3) and forces the waiting ball to value 1, so initGuide finds a matching
        // pair.
        if (BallModel.Instance.BallDatas.Count <= 0 && Game3DModelLocator.Instance.level == Game3DConfig.LevelFrom)
        {// 为了引导关卡。。
            BallModel.Instance.BallDatas.Add(new BallData(1, -2f, 0.5f, 3));
            createNewBall(1);
        }
        else
        {
            createNewBall();
        }
        // Runs after createNewBall: the waiting ball is created first, then the saved balls are
        // rebuilt, and initGuide needs both present.
        CreateOldDatas();
        initGuide();
        SwitchPlayView();
        // Set last on purpose. createNewBall ends with SetTableDatas, which would otherwise
        // overwrite the saved ball list with the still-empty container before CreateOldDatas read
        // it.
        HaveInit = true;
    }

    private void CreateTable()
    {
        // The previous table instance is destroyed before the model's prefab is instantiated, so
        // only one table sits under tableContainer.
        if (currentTable != null)
        {
            Destroy(currentTable);
        }
        currentTable = PrefabPool3DManager.createPrefab(Game3DModelLocator.Instance.currentTableModel.PrefabPath);
        currentTable.transform.parent = tableContainer.transform;
        // Shows only the parts unlocked for the selected table and sets the background colour from
        // the model.
        ShowPartOfCurrentTable(BallModel.Instance.SelectTable);
        Camera.main.backgroundColor = Game3DModelLocator.Instance.GetCameraColor();
    }

    /// <summary>
    /// 初始化玩法引导
    /// </summary>
    private void initGuide()
    {
        // Payload format: first element 2 means no guide; 1 is followed by the target BallControl
        // and then the waiting ball's BallControl.
        ArrayList arr = new ArrayList();
        if (waitBall == null)
        {// 没有 等待球
            arr.Add(2);
            NResponder.Instance.dispatchEvent("initguide", arr);
            return;
        }
        BallControl sourceBall = waitBall.GetComponent<BallControl>();
        if (sourceBall == null || sourceBall.ballType != BallType.normal)
        {// 不是 普通球 那么不用进行引导 乱飞就行了。。
            arr.Add(2);
            NResponder.Instance.dispatchEvent("initguide", arr);
            return;
        }
        BallControl destBall = null;
        // The first matching ball is always taken because destBall is still null, so the starting
        // value of 100 does not cap the search. Later candidates win only if closer.
        float sqrDistance = 100;
        for (int i = 0; i < ballContainer.transform.childCount; i++)
        {// 进行遍历

            GameObject go = ballContainer.transform.GetChild(i).gameObject;
            BallControl ballControl = go.GetComponent<BallControl>();
            // Waiting balls carry isNewBall, so the source ball never matches itself.
            if (ballControl.isNewBall)
            {// 当前球 不能是新球
                continue;
            }
            if (ballControl.value != sourceBall.value)
            {// 球的数值 和 等待点球数值不相等 不能使用 取这些球 进行一个距离判断 取离 等待球 距离最近的球
                continue;
            }
            float distance = (waitBall.transform.position - go.transform.position).sqrMagnitude;
            if (destBall == null || distance < sqrDistance)
            {
                destBall = ballControl;
                sqrDistance = distance;
            }
        }
        if (destBall != null)
        {
            arr.Add(1);
            arr.Add(destBall);
            arr.Add(sourceBall);
            NResponder.Instance.dispatchEvent("initguide", arr);
        }
        else
        {
            arr.Add(2);
            NResponder.Instance.dispatchEvent("initguide", arr);
        }
    }

    /// <summary>
    /// 使用了颜色球
    /// </summary>
    private void useColorBallHandler(ArrayList arr)
    {
        // Only one special ball may wait at a time; the request is ignored while a colour or bomb
        // ball is already waiting.
        if (colorRandomBall != null || bombBall != null)
        {
            return;
        }
        colorRandomBall = PrefabPool3DManager.createPrefab(Game3DConfig.prefabRandomBallPath);
        if (colorRandomBall != null)
        {
            // The component is added here rather than fetched, and the same reference is
            // configured below.
            BallControl currentBallControl = colorRandomBall.AddComponent<BallControl>();
            colorRandomBall.transform.parent = ballContainer.transform;
            colorRandomBall.transform.position = Game3DModelLocator.Instance.getWaitBallPos(colorRandomBall);

            colorRandomBall.GetComponent<BallControl>().setShadowObj(PrefabPool3DManager.createPrefab(Game3DConfig.prefabShadowPath));
            colorRandomBall.GetComponent<BallControl>().shadowObj.transform.parent = shadowContainer.transform;
            if (colorRandomBall != null)
            {
                // The normal waiting ball is destroyed so the colour ball takes its place at the
                // launch spot.
                deleteBall(waitBall);
            }

            // Kept kinematic so it stays put until doCastBall turns physics on.
            colorRandomBall.GetComponent<Rigidbody>().isKinematic = true;
            currentBallControl.isNewBall = true;
            currentBallControl.ballType = BallType.color;
            // Both references must point at the colour ball so the next cast launches it and
            // createNewBall stays blocked.
            Game3DModelLocator.Instance.waitBall = colorRandomBall;
            currentWaitBall = colorRandomBall;
        }
    }

    /// <summary>
    /// 使用了炸弹
    /// </summary>
    private void useBombBallHandler(ArrayList arr)
    {
        // Same single-special-ball rule as the colour ball: ignored while either kind is waiting.
        if (colorRandomBall != null || bombBall != null)
        {
            return;
        }
        bombBall = PrefabPool3DManager.createPrefab(Game3DConfig.prefabBombBallPath);
        if (bombBall != null)
        {
            // The bomb prefab already carries BallControl, so it is fetched instead of added.
            BallControl currentBallControl = bombBall.GetComponent<BallControl>();
            bombBall.transform.parent = ballContainer.transform;
            bombBall.transform.position = Game3DModelLocator.Instance.getWaitBallPos(bombBall);

            bombBall.GetComponent<BallControl>().setShadowObj(PrefabPool3DManager.createPrefab(Game3DConfig.prefabShadowPath));
            bombBall.GetComponent<BallControl>().shadowObj.transform.parent = shadowContainer.transform;
            if (bombBall != null)
            {
                deleteBall(waitBall);
            }
            // Kinematic until cast, like every waiting ball.
            bombBall.GetComponent<Rigidbody>().isKinematic = true;
            currentBallControl.isNewBall = true;
            currentBallControl.ballType = BallType.bomb;
            Game3DModelLocator.Instance.waitBall = bombBall;
            currentWaitBall = bombBall;
        }
    }

    /// <summary>
    /// 播放了 引爆炸弹 特效
    /// </summary>
    private void playBombBallHandler(ArrayList arr)
    {
        LogManager.Log("播放炸弹特效");
        // arr[0] is the bomb ball and arr[1] an optional ball it hit. The field is overwritten
        // with the bomb from the event.
        bombBall = arr[0] as GameObject;

        GameObject objEffect = bombParticalObject;
        objEffect.SetActive(true);
        objEffect.transform.parent = paticalContainer.transform;
        // The blast effect keeps its own height and takes the bomb's X and Z.
        objEffect.transform.position = new Vector3(bombBall.transform.position.x, objEffect.transform.position.y, bombBall.transform.position.z);
        objEffect.GetComponent<ParticleSystem>().Play();


        // Balls valued numberTo - 2 or more survive the blast. Example: numberTo 12 gives 10, so a
        // 10 or 11 is pushed away while a 9 is shattered.
        int unbreakableValue = Game3DModelLocator.Instance.numberTo - 2;
        LogManager.LogWarning("当前等级", Game3DModelLocator.Instance.level);
        LogManager.LogWarning("最小等级", Game3DModelLocator.Instance.numberFrom);
        LogManager.LogWarning("最大等级", Game3DModelLocator.Instance.numberTo);
        LogManager.LogWarning("判断等级", unbreakableValue);
        for (int i = 0; i < ballContainer.transform.childCount; i++)
        {
            GameObject go = ballContainer.transform.GetChild(i).gameObject;
            BallControl ctrl = go.GetComponent<BallControl>();
            if (ctrl.isNewBall)
            {
                continue;
            }
            // Squared distance under 8 means within about 2.83 units of the bomb.
            if ((bombBall.transform.position - go.transform.position).sqrMagnitude < 8)
            {
                if (ctrl.value >= unbreakableValue)
                {
                    Rigidbody rigidbody = go.GetComponent<Rigidbody>();
                    Vector3 velocity = go.transform.position - bombBall.transform.position;
                    // The force is the raw offset from the bomb times 700, so the push grows with
                    // distance inside the blast radius.
                    rigidbody.AddForce(velocity * 700);
                    LogManager.LogWarning("蹦走",ctrl.value);
                }
                else
                {
                    objEffect = getEffectObject();
                    objEffect.transform.parent = paticalContainer.transform;
                    objEffect.transform.position = go.transform.position;
                    objEffect.GetComponent<ParticleSystem>().Play();
                    if (ctrl.buffType != BallBuffType.empty)
                    {
                        // Buff rewards fire before deletion so the reward effect is positioned at
                        // the ball.
                        rewardBuff(ctrl.buffType, go);
                    }
                    deleteBall(go);
                    LogManager.LogWarning("炸碎",ctrl.value);
                    // deleteBall unparents at once, shifting later children down one index.
                    // Stepping back keeps the loop from skipping the next ball.
                    i--;
                }
            }
        }
        GameObject destGameObject = arr[1] as GameObject;
        // The ball the bomb hit is destroyed only if it is below the same survival threshold.
        if (destGameObject != null && destGameObject.GetComponent<BallControl>().value < unbreakableValue)
        {// 需要炸到目标
            objEffect = getEffectObject();
            objEffect.transform.parent = paticalContainer.transform;
            objEffect.transform.position = destGameObject.transform.position;
            objEffect.GetComponent<ParticleSystem>().Play();
            deleteBall(destGameObject);
        }
        deleteBall(bombBall);
        bombBall = null;
    }

    /// <summary>
    /// 清理了桌面
    /// </summary>
    private void clearTableHandler(ArrayList arr)
    {
        // Removes every placed ball but keeps waiting ones. The index steps back after each
        // removal because deleteBall unparents immediately.
        for (int i = 0; i < ballContainer.transform.childCount; i++)
        {
            GameObject obj = ballContainer.transform.GetChild(i).gameObject;
            if (!obj.GetComponent<BallControl>().isNewBall)
            {
                deleteBall(obj);
                i--;
            }
        }
    }

    /// <summary>
    /// 重新开始游戏
    /// </summary>
    private void restartGameHandler(ArrayList arr)
    {
        // Stores LevelFrom as the current number, then resets the runtime model to its starting
        // state.
        BallModel.Instance.SaveCurrentNum(Game3DConfig.LevelFrom);
        Game3DModelLocator.Instance.initData();
        // Always reading child 0 ends the loop because deleteBall detaches each ball at once.
        // Destroy alone is deferred, so the count would never drop.
        while (ballContainer.transform.childCount > 0)
        {
            GameObject obj = ballContainer.transform.GetChild(0).gameObject;
            deleteBall(obj);
        }
        deleteBall(waitBall);
        waitBall = null;
        colorRandomBall = null;
        bombBall = null;
        Game3DModelLocator.Instance.isSuccess = false;
        CreateDescBall();
        createNewBall();
        // New balls are skipped when saving, so this stores an empty table for the restarted run.
        SetTableDatas();
    }



    /// <summary>
    /// 监听到了 更新球皮肤
    /// </summary>
    private void updateSkinHandler(ArrayList arr)
    {
        // Rebuilds the target ball with the current skin prefab.
        deleteBall(descBall);
        descBall = null;
        CreateDescBall();
        int currentValue = 0;
        // A normal waiting ball is recreated with the same value in the new skin. A colour ball is
        // left as it is.
        if (colorRandomBall == null && waitBall != null)
        {
            currentValue = waitBall.GetComponent<BallControl>().value;
            deleteBall(waitBall);
            waitBall = null;
            createNewBall(currentValue);
        }
        // Order matters: the placed balls are saved first, then cleared, then rebuilt from the
        // saved list with the new skin. Clearing first would lose them.
        SetTableDatas();
        clearTableHandler(null);
        CreateOldDatas();
    }

    private void updateTableHandler(ArrayList arr)
    {
        if (currentTable != null)
        {
            // Detached before Destroy, because destruction is deferred and the old table would
            // otherwise remain under tableContainer for the rest of the frame.
            currentTable.transform.parent = null;
            Destroy(currentTable);
        }
        currentTable = PrefabPool3DManager.createPrefab(Game3DModelLocator.Instance.currentTableModel.PrefabPath);
        currentTable.transform.parent = tableContainer.transform;
        Renderer renderer = BGobiect.GetComponent<Renderer>();
        // arr[0] is the index passed to getBGMaterialPath to pick the background material.
        var value = (int)arr[0];
        renderer.sharedMaterial  = Resources.Load<Material>(Game3DConfig.getBGMaterialPath(value));
    }

    /// <summary>
    /// 创造老的数据
    /// </summary> 
    private void CreateOldDatas()
    {
        // Each saved entry becomes a ball made from the current skin prefab, with its stored value
        // and position.
        List<BallData> ballDatas = BallModel.Instance.BallDatas;
        foreach (BallData data in ballDatas)
        {
            GameObject go = PrefabPool3DManager.createPrefab(Game3DModelLocator.Instance.currentBallSkin.PrefabPath);
            go.transform.parent = ballContainer.transform;

            BallControl ballcontrol = go.GetComponent<BallControl>();
            ballcontrol.setValue(data.Num, false);
            // The rigidbody is put to sleep so restored balls start at rest instead of bouncing on
            // spawn.
            go.GetComponent<Rigidbody>().Sleep();
            go.transform.position = new Vector3(data.X, data.Y, data.Z);


            go.GetComponent<BallControl>().setShadowObj(PrefabPool3DManager.createPrefab(Game3DConfig.prefabShadowPath));
            go.GetComponent<BallControl>().shadowObj.transform.parent = shadowContainer.transform;
        }
    }

    private void HideExceptTable()
    {
        // CanHideGameObject also parents the target ball (see CreateDescBall), so the target
        // disappears during table preview.
        GameObjectHelper.SetActiveSilent(CanHideGameObject, false);
    }
    private void ShowHiddenObjects()
    {
        GameObjectHelper.SetActiveSilent(CanHideGameObject, true);
    }

    private void UnlockNewPartOfTableHandler(ArrayList arr)
    {
        // arr[0] is a table id. The new table starts with its "lock" child shown;
        // ShowPartOfCurrentTable flips it to "unlock" only for unlocked tables other than id 0.
        Destroy(currentTable);
        var Id = (int)arr[0];
        currentTable = PrefabPool3DManager.createPrefab(Game3DConfig.tableModels[Id].PrefabPath);
        currentTable.transform.Find("lock").gameObject.SetActive(true);
        currentTable.transform.Find("unlock").gameObject.SetActive(false);
        currentTable.transform.parent = tableContainer.transform;
        Game3DModelLocator.Instance.resetTableModel(Id);
        // The unlocked table becomes both the model's current table and the preview table;
        // CameraGoToPreView reads the preview id for its colour.
        BallModel.Instance.PreviewTable = (Id);
        ShowPartOfCurrentTable(BallModel.Instance.PreviewTable);
        ChangeToPreviewTable(null);
    }

    private void DoUnlockNewPartOfTableHandler(ArrayList arr)
    {
        var unlockPart = (int)arr[0];
        var TableId = (int)arr[1];
        // arr[0] is the part number and arr[1] the table id; the reveal runs as a coroutine so a
        // part can appear after a short delay.
        StartCoroutine(DoUnlock(unlockPart, TableId));
    }

    IEnumerator DoUnlock(int unlockPart, int TableId)
    {
        // UI raycasts are blocked for the whole reveal and released at the end.
        UIModel.Instance.UIBlockRaycastShow = true;
        // Part 1 runs the full visibility pass, which switches the table from "lock" to "unlock".
        // That path has no yield, so the coroutine finishes in the same frame.
        if (unlockPart == 1)// 首次解锁的那个是默认组件
        {
            ShowPartOfCurrentTable(TableId, true);
        }
        else
        {
            var partGameObject = currentTable.transform.Find(Game3DConfig.GetPartNameOfBlendableBg(unlockPart)).gameObject;
            yield return new WaitForSeconds(0.2f);
            partGameObject.SetActive(true);
        }
        GameObject effect = PrefabPool3DManager.createPrefab(Game3DConfig.prefabEffectUnlock);
        // The unlock effect is placed at the first child of the revealed part and destroyed after
        // 1 second.
        effect.transform.position = currentTable.transform.Find(Game3DConfig.GetPartNameOfBlendableBg(unlockPart)).gameObject.transform.GetChild(0).transform.position;
        effect.GetComponent<ParticleSystem>().Play();
        Destroy(effect, 1);
        UIModel.Instance.UIBlockRaycastShow = false;
    }

    private void ChangeToPreviewTable(ArrayList arr)
    {
        // Swaps the main ball UI for the table UI and stops the red-package check before moving
        // the camera. arr is not read, so null is accepted.
        UISignalManager.Instance.CloseUISignal.Dispatch(UIDefine.Name.BallMain);
        BallModel.Instance.StopCheckRedPackage();
        UISignalManager.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam { UIName = UIDefine.Name.BallTable });
        HideExceptTable();
        CameraGoToPreView();
    }

    private void SwitchPlayView()
    {
        CameraGoToPlay();
        // In the play view the blendable background is faded to alpha 0.2; preview uses 1.
        Blend(0.2f);
    }

    private void ReturnToPlayHandler(ArrayList arr)
    {
        // arr[0] says whether to rebuild the table from the current table model before returning
        // to the play view.
        var refreshTable = (bool)arr[0];
        if (refreshTable)
        {
            CreateTable();
        }
        ShowHiddenObjects();
        SwitchPlayView();
    }

    private void Blend(float alpha)
    {
        // Looks for a child named by blendAbleBg on the live table; tables without it are left
        // unchanged.
        var blendAbleGameObject = currentTable.transform.Find(Game3DConfig.blendAbleBg);
        if (blendAbleGameObject == null) return;
        var renderers = blendAbleGameObject.GetComponentsInChildren<Renderer>();
        foreach (Renderer r in renderers)
        {
            // Renderer.materials yields per-renderer material instances, so the shared assets are
            // not changed.
            foreach (Material m in r.materials)
            {
                m.SetFloat("_Alpha", alpha);
            }
        }
    }
    /// <summary>
    /// 移动Table
    /// </summary>
    private void MoveTableHandler(ArrayList arr)
    {
        // arr[0] is a horizontal offset and arr[1] a UI object whose RectTransform follows the
        // table on screen.
        var value = currentTable.transform.localPosition;
        var offSet = (float)arr[0];
        currentTable.transform.localPosition = new Vector3(value.x + offSet, value.y, value.z);
        Vector3 temp = Camera.main.WorldToScreenPoint(currentTable.transform.localPosition);
        // Maps screen X to a 720-wide reference centred on the screen. Example: width 1080 and
        // point X 810 give (810 - 540) / 1080 * 720 = 180. Y is only re-centred, not scaled.
        var width = (temp.x - Screen.width / 2) / Screen.width * 720;
        ((GameObject)arr[1]).GetComponent<RectTransform>().localPosition = new Vector3(width, temp.y - Screen.height / 2, 0);
    }

    private void ShowPartOfCurrentTable(int tableId, bool bUnlock = false)
    {
        // progress is read from the model's data for this table id; the id must be a valid index.
        var tableData = BallModel.Instance.TableDatas[tableId];
        var progress = tableData.progress;

        // Locked tables and table 0 keep whatever lock, unlock and part state their prefab has.
        if (tableData.IsLocked() || tableData.id == 0)
        {
            return;
        }

        // progress / 10 gives how many parts stay visible. Example: progress 35 gives 3, so parts
        // 4 through 10 are hidden and parts 1 to 3 keep their prefab state.
        var idx = (int)progress / 10;
        currentTable.transform.Find("lock").gameObject.SetActive(false);
        currentTable.transform.Find("unlock").gameObject.SetActive(true);
        for (int i = idx + 1; i <= 10; i++)
        {
            currentTable.transform.Find(Game3DConfig.GetPartNameOfBlendableBg(i)).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 预览桌面 使用动画
    /// </summary>
    private void PreviewTableHandler(ArrayList arr)
    {
        // arr[0] is the previous id, arr[1] the new one and arr[2] the progress bar object. With
        // equal ids there is nothing to swap, so both snap back to centre.
        int oldTableId = (int)arr[0];
        int currentId = (int)arr[1];
        if (oldTableId == currentId)  //一样的情况 说明是 拖动没有达到条件 然后又是拖回去的
        {
            StartCoroutine(MoveBack((GameObject)arr[2])); //需要传个底部滑条进来
            return;
        }  
		StartCoroutine(UseTableAnimation(oldTableId, currentId, (GameObject)arr[2]));
    }

    IEnumerator MoveBack(GameObject bigBuildProgress)
    {
        // The table and the bar both tween back to the origin over 0.1 seconds. The coroutine
        // yields once and then ends.
        currentTable.transform.DOLocalMove(Vector3.zero, 0.1f);
        Vector3 endPos = new Vector3(0,0, 0);
        bigBuildProgress.GetComponent<RectTransform>().DOLocalMove(endPos, 0.1f);
        yield return null;
    }

    IEnumerator UseTableAnimation(int oldTableId, int currentTableId, GameObject bigBuildProgres)
    {
        // Waits 0.1 seconds, then slides the old table out and the new one in.
        yield return new WaitForSeconds(0.1f);
        float offset = 50;
        if (currentTable != null)
        {
            Vector3 endPos = Vector3.right;
            // Moving to a higher id slides the old table left and brings the new one in from the
            // right; a lower id reverses both.
            if (currentTableId > oldTableId)
            {
                endPos = Vector3.left;
            }
            currentTable.transform.DOLocalMove(endPos * offset, 0.2f);
            Vector3 temp = Camera.main.WorldToScreenPoint(endPos * offset);
            float width = (temp.x - Screen.width / 2) / Screen.width * 720;
            bigBuildProgres.GetComponent<RectTransform>().DOLocalMove(new Vector3(width, temp.y - Screen.height / 2, 0), 0.2f);
            // The old instance is destroyed after 0.3 seconds, after its 0.2-second slide has
            // finished.
            Destroy(currentTable, 0.3f);
        }
        // The new instance shows "lock" or "unlock" to match the table's lock state, and the
        // progress bar is shown only for unlocked tables.
        if (BallModel.Instance.TableDatas[currentTableId].IsLocked())
        {
            currentTable = PrefabPool3DManager.createPrefab(Game3DConfig.tableModels[currentTableId].PrefabPath);
            currentTable.transform.Find("lock").gameObject.SetActive(true);
            currentTable.transform.Find("unlock").gameObject.SetActive(false);
            GameObjectHelper.SetActiveSilent(bigBuildProgres, false);
        }
        else
        {
            currentTable = PrefabPool3DManager.createPrefab(Game3DConfig.tableModels[currentTableId].PrefabPath);
            currentTable.transform.Find("unlock").gameObject.SetActive(true);
            currentTable.transform.Find("lock").gameObject.SetActive(false);
            GameObjectHelper.SetActiveSilent(bigBuildProgres, true);
        }

        // Table 0 never shows the progress bar, whatever its lock state.
        if (currentTableId == 0)
        {
            GameObjectHelper.SetActiveSilent(bigBuildProgres, false);
        }
        currentTable.transform.parent = tableContainer.transform;
        // Always true from PreviewTableHandler, which handles equal ids itself, so the new table
        // always slides in.
        if (oldTableId != currentTableId)
        {
            if (currentTableId > oldTableId)
            {
                currentTable.transform.localPosition += Vector3.right * offset;
            }
            else
            {
                currentTable.transform.localPosition += Vector3.left * offset;
            }
            currentTable.transform.DOLocalMove(Vector3.zero, 0.2f);

            Vector3 temp = Camera.main.WorldToScreenPoint(currentTable.transform.localPosition);
            // The bar starts at the table's screen position relative to the screen centre, then
            // tweens to the origin along with the table.
            bigBuildProgres.GetComponent<RectTransform>().localPosition = temp - new Vector3(Screen.width / 2, Screen.height / 2, 0);
            bigBuildProgres.GetComponent<RectTransform>().DOLocalMove(new Vector3(0, 0, 0), 0.2f);
            // The camera background fades to the colour configured for the new table.
            Camera.main.DOColor(Game3DConfig.cameraColors[currentTableId], 0.2f);
        }
        // Part visibility is applied at once while the slide-in is still running.
        ShowPartOfCurrentTable(currentTableId);
    }

    /// <summary>
    ///  移除了buff
    /// </summary> 
    private void removeBuffHandler(ArrayList arr)
    {
        // arr[0] is the buff to strip. Empty is ignored, so this never clears every buff at once.
        BallBuffType type = (BallBuffType)arr[0];
        if (type == BallBuffType.empty)
        {
            return;
        }

        for (int i = 0; i < ballContainer.transform.childCount; i++)
        {
            GameObject go = ballContainer.transform.GetChild(i).gameObject;
            BallControl ctrl = go.GetComponent<BallControl>();
            // Waiting balls are skipped here and in the other buff loops, so buffs only reach
            // balls already on the table.
            if (ctrl.isNewBall)
            {
                continue;
            }
            if (ctrl.buffType == type)
            {
                ctrl.setBuff(BallBuffType.empty);
            }
        }
    }

    /// <summary>
    /// 添加buff
    /// </summary>   
    private void addBuffHandler(ArrayList arr)
    {
        BallBuffType type = (BallBuffType)arr[0];
        if (type == BallBuffType.empty)
        {
            return;
        }

        int ballCount = ballContainer.transform.childCount;
        int count = 0;
        if (type == BallBuffType.star)
        {
            // For star, arr[1] is the number of star balls wanted on the table.
            count = (int)arr[1];
            addStarBuff(count);
        }
        else if (type == BallBuffType.red)
        {
            // One red ball per full 20 children, plus one. Example: 45 children give (45 - 5) / 20
            // + 1 = 3; 0 to 19 give 1. The count includes the waiting ball.
            count = (ballCount - (ballCount % 20)) / 20 + 1;

            addRedBuff(count);
        }
    }

    private void addStarBuff(int count)
    {
        // Counts existing stars first; nothing is added if the table already has enough.
        int current = 0;
        for (int i = 0; i < ballContainer.transform.childCount; i++)
        {
            GameObject go = ballContainer.transform.GetChild(i).gameObject;
            BallControl ctrl = go.GetComponent<BallControl>();
            if (ctrl.isNewBall)
            {
                continue;
            }
            if (ctrl.buffType == BallBuffType.star)
            {
                current++;
            }
        }
        if (current >= count)
        {
            return;
        }
        // Tops up in child order, giving stars only to unbuffed normal balls until the target is
        // reached or the balls run out.
        for (int i = 0; i < ballContainer.transform.childCount; i++)
        {
            GameObject go = ballContainer.transform.GetChild(i).gameObject;
            BallControl ctrl = go.GetComponent<BallControl>();
            if (ctrl.isNewBall)
            {
                continue;
            }
            if (ctrl.buffType != BallBuffType.empty)
            {
                continue;
            }
            if (ctrl.ballType != BallType.normal)
            {
                continue;
            }
            ctrl.setBuff(BallBuffType.star);
            current++;
            if (current >= count)
            {
                break;
            }
        }
    }

    private void addRedBuff(int count)
    {
        // First pass: counts red balls and gives red to every colour ball that lacks it, counting
        // those too.
        int current = 0;
        for (int i = 0; i < ballContainer.transform.childCount; i++)
        {
            GameObject go = ballContainer.transform.GetChild(i).gameObject;
            BallControl ctrl = go.GetComponent<BallControl>();
            if (ctrl.isNewBall)
            {
                continue;
            }
            if (ctrl.buffType == BallBuffType.red)
            {
                current++;
            }
            else
            {
                if (ctrl.ballType == BallType.color)
                {
                    ctrl.setBuff(BallBuffType.red);
                    current++;
                }
            }
        }
        // When colour balls already meet the target, no normal ball is converted.
        if (current >= count)
        {
            return;
        }
        // Second pass picks the lowest-valued unbuffed normal ball moving at speed 0.5 or less.
        // Only one ball is converted per call, however large the shortfall.
        BallControl selectControl = null;
        for (int i = 0; i < ballContainer.transform.childCount; i++)
        {
            GameObject go = ballContainer.transform.GetChild(i).gameObject;
            BallControl ctrl = go.GetComponent<BallControl>();
            if (ctrl.isNewBall)
            {
                continue;
            }
            if (ctrl.buffType == BallBuffType.red)
            {
                continue;
            }
            if (ctrl.buffType != BallBuffType.empty)
            {
                continue;
            }
            if (ctrl.ballType != BallType.normal)
            {
                continue;
            }
            if (go.GetComponent<Rigidbody>().velocity.magnitude > 0.5f)
            {
                continue;
            }
            if (selectControl == null || selectControl.value > ctrl.value)
            {
                selectControl = ctrl;
            }
        }
        if (selectControl != null)
        {
            // The chosen ball's position is copied before deletion so the replacement appears at
            // the same spot.
            Vector3 endPos = new Vector3(selectControl.gameObject.transform.position.x, selectControl.gameObject.transform.position.y, selectControl.gameObject.transform.position.z);
            deleteBall(selectControl.gameObject);
            selectControl = null;
            GameObject go;
            go = PrefabPool3DManager.createPrefab(Game3DConfig.prefabRandomBallPath);
            if (go != null)
            {
                BallControl currentBallControl = go.AddComponent<BallControl>();
                go.transform.parent = ballContainer.transform;
                go.transform.position = endPos;
                go.GetComponent<BallControl>().setShadowObj(PrefabPool3DManager.createPrefab(Game3DConfig.prefabShadowPath));
                go.GetComponent<BallControl>().shadowObj.transform.parent = shadowContainer.transform;
                // The replacement is a placed colour ball with red buff, not a waiting ball, so
                // saving and bomb logic treat it as on the table.
                currentBallControl.isNewBall = false;
                currentBallControl.setBuff(BallBuffType.red);
                currentBallControl.ballType = BallType.color;
            }
        }
    }

    /// <summary>
    /// 设置球的IsKinematic
    /// </summary> 
    private void setBallKinematic(bool value)
    {
        // Bodies are only toggled when the requested state differs. Waiting balls are skipped so
        // they stay kinematic until cast.
        if (value != IsBallKinematic)
        {
            for (int i = 0; i < ballContainer.transform.childCount; i++)
            {
                GameObject go = ballContainer.transform.GetChild(i).gameObject;
                if (go.GetComponent<BallControl>().isNewBall)
                {
                    continue;
                }
                go.GetComponent<Rigidbody>().isKinematic = value;
            }
        }
        IsBallKinematic = value;
    }

    /// <summary>
    /// 创建目标球
    /// </summary>
    private void CreateDescBall()
    {
        // An existing target ball is reused, and its parent, position and value are reapplied on
        // every call.
        if (descBall == null)
        {
            descBall = PrefabPool3DManager.createPrefab(Game3DModelLocator.Instance.currentBallSkin.PrefabPath);
        }
        if (descBall != null)
        {
            descBall.transform.parent = CanHideGameObject.transform;
            // Fixed spot at height 0.2 and Z destPosZ; the success animation moves balls to the
            // same Z.
            descBall.transform.position = new Vector3(0, 0.2f, Game3DConfig.destPosZ);
            descBall.GetComponent<Rigidbody>().isKinematic = true;
            BallControl ctrl = descBall.GetComponent<BallControl>();
            // The target shows the current level as its value. SetTableDatas compares against this
            // value.
            ctrl.setValue(Game3DModelLocator.Instance.level, true);
            ctrl.ballType = BallType.destination;
            ctrl.IsDescBall = true;
        }
    }

    /// <summary>
    /// 准备创造新球
    /// </summary>
    private void createNewBall(int defaultvalue = 0)
    {
        // No new ball while one is waiting or the level has been won; DelayCallNextLevel clears
        // isSuccess before calling here again.
        if (waitBall != null || Game3DModelLocator.Instance.isSuccess)
        {
            return;
        }

        if (colorRandomBall != null || bombBall != null)
        {  // 如果是颜色球 或者炸弹球
            return;
        }
        waitBall = PrefabPool3DManager.createPrefab(Game3DModelLocator.Instance.currentBallSkin.PrefabPath);
        if (waitBall != null)
        {
            waitBall.transform.parent = ballContainer.transform;
            Vector3 wpos = Game3DModelLocator.Instance.getWaitBallPos(waitBall);
            // Spawns one unit back in Z and tweens into the wait spot over 0.2 seconds.
            waitBall.transform.position = new Vector3(wpos.x, wpos.y, wpos.z - 1);
            BallControl ctrl = waitBall.GetComponent<BallControl>();
            ctrl.reset();
            waitBall.GetComponent<Rigidbody>().isKinematic = true;
            // A positive default forces the value, as the guide and skin change use it. Otherwise
            // the model picks one.
            if (defaultvalue > 0)
            {
                ctrl.setValue(defaultvalue, false);
            }
            else
            {
                ctrl.setValue(Game3DModelLocator.Instance.getNewValue(), false);
            }
            ctrl.setShadowObj(PrefabPool3DManager.createPrefab(Game3DConfig.prefabShadowPath));
            ctrl.shadowObj.transform.parent = shadowContainer.transform;
            Game3DModelLocator.Instance.waitBall = waitBall;
            waitBall.transform.DOMove(wpos, 0.2f);
            currentWaitBall = waitBall;
        }
        // Saves even when no ball was created; before init the save is skipped.
        SetTableDatas();
    }

    /// <summary>
    /// 设置桌面数据
    /// </summary>
    private void SetTableDatas()
    {
        // Skipped before InitGame finishes, so the empty container cannot overwrite the saved list
        // (see InitGame).
        if (HaveInit == false)
        {
            return;
        }
        // The list is replaced, not appended, so it holds exactly the placed balls found in this
        // pass.
        BallModel.Instance.BallDatas = new List<BallData>();
        for (int i = 0; i < ballContainer.transform.childCount; i++)
        {
            GameObject go = ballContainer.transform.GetChild(i).gameObject;
            BallControl ctrl = go.GetComponent<BallControl>();
            BallControl desc = descBall.GetComponent<BallControl>();
            if (ctrl.isNewBall)
            {
                continue;
            }
            // Balls at or above the target value are not saved. Example: at level 5, a ball of
            // value 5 is left out.
            if (ctrl.value >= desc.value)
            {
                continue;
            }
            BallModel.Instance.BallDatas.Add(new BallData(ctrl.value, go.transform.position.x, go.transform.position.y, go.transform.position.z));
        }
        BallModel.Instance.SaveBallData();
    }

    /// <summary>
    /// 扔出了球
    /// </summary> 
    private void doCastBall(ArrayList arr)
    {
        // Ignored when nothing is waiting, so repeated cast events between shots do nothing.
        if (currentWaitBall != null)
        {
            for (int i = 0; i < ballContainer.transform.childCount; i++)
            {
                // Every ball gets Y position frozen during the shot. The save poller removes the
                // freeze once the table is still.
                ballContainer.transform.GetChild(i).gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionY;
            }
            // The model's click count restarts per shot; removeBallhandler increments it through
            // addOneClick.
            Game3DModelLocator.Instance.ClickCount = 0;

            currentBall = currentWaitBall;
            Rigidbody rigidbody = currentBall.GetComponent<Rigidbody>();
            Vector3 velocity = (Vector3)arr[0];
            rigidbody.isKinematic = false;
            // arr[0] is the launch vector, applied as an impulse scaled by 30.
            rigidbody.AddForce(velocity * 30, ForceMode.Impulse);
            BallControl ctrl = currentBall.GetComponent<BallControl>();
            ctrl.haveColid = true;
            ctrl.isMoving = true;
            // From here the ball counts as placed: saving, buffs and bombs include it.
            ctrl.isNewBall = false;
            currentWaitBall = null;
            // Clearing every waiting reference is what lets createNewBall make the next ball.
            waitBall = null;
            Game3DModelLocator.Instance.waitBall = null;
            colorRandomBall = null;
            bombBall = null;
            if (IsBallKinematic)
            {
                setBallKinematic(false);
            }
            // The next ball is requested one second later through the "createball" event, which
            // reaches createBallhandler.
            StartCoroutine(DelayCall());
        }
    }

    IEnumerator DelayCall()
    {
        yield return new WaitForSeconds(1.0f);
        NResponder.Instance.dispatchEvent("createball", null);
    }

    private void createBallhandler(ArrayList arr)
    {
        createNewBall();
    }

    /// <summary>
    /// 获取一个特效对象
    /// </summary> 
    private GameObject getEffectObject()
    {
        // Returns the first pooled effect that is not playing, or fills the first empty slot. If
        // all ten are busy, it returns a new instance that is not kept in the pool.
        for (int i = 0; i < particalObjectArr.Length; i++)
        {
            GameObject go = particalObjectArr[i];
            if (go != null)
            {
                if (!go.GetComponent<ParticleSystem>().isPlaying)
                {
                    return go;
                }
            }
            else
            {
                go = PrefabPool3DManager.createPrefab(Game3DConfig.prefabCombineEffectPath);
                particalObjectArr[i] = go;
                return go;
            }
        }
        return PrefabPool3DManager.createPrefab(Game3DConfig.prefabCombineEffectPath);
    }

    /// <summary>
    /// 移除了球
    /// </summary> 
    private void removeBallhandler(ArrayList arr)
    {
        // An empty payload is ignored. Otherwise arr[0] is the ball, arr[1] the effect position,
        // and arr[2] and arr[3] buff types to reward.
        if (arr.Count > 0)
        {
            AllSDKManager.Vibrate();
            GameObject ball = (GameObject)arr[0];
            Vector3 pos = (Vector3)arr[1];
            rewardBuff((BallBuffType)arr[2], ball);
            rewardBuff((BallBuffType)arr[3], ball);

            GameObject objEffect = getEffectObject();
            objEffect.transform.parent = paticalContainer.transform;
            objEffect.transform.position = pos;
            objEffect.GetComponent<ParticleSystem>().Play();


            // Detached before the save below, so SetTableDatas does not record a ball whose
            // destruction is deferred.
            ball.transform.parent = null;

            Game3DModelLocator.Instance.addOneClick();
            BallControl ballControl = ball.GetComponent<BallControl>();
            // Removing a colour ball frees the special-ball slot that blocks createNewBall and the
            // item handlers.
            if (ballControl.ballType == BallType.color)
            {// 连消中有记录 
                colorRandomBall = null;
            }
            // A ball removed while still waiting triggers a replacement request.
            if (ballControl.isNewBall)
            {
                createBallhandler(null);
            }
            deleteBall(ball);
            // Saving is skipped while the model reports success.
            if (!BallModel.Instance.IsSuccess)
            {
                SetTableDatas();
            }
        }
    }

    private void rewardBuff(BallBuffType type, GameObject ballobj)
    {
        if (type == BallBuffType.empty)
        {
            return;
        }
        // Red shows its effect 2.5 units above the ball and opens the red packet 0.8 seconds
        // later. Star pays 10 coins at once with a sound.
        if (type == BallBuffType.red)
        {
            particalRed.SetActive(true);
            particalRed.transform.position = new Vector3(ballobj.transform.position.x, ballobj.transform.position.y + 2.5f, ballobj.transform.position.z);
            particalRed.GetComponent<ParticleSystem>().Play();
            StartCoroutine(DelayCallRewardBuff(type));
        }
        else if (type == BallBuffType.star)
        {
            particalStar.SetActive(true);
            particalStar.transform.position = new Vector3(ballobj.transform.position.x, ballobj.transform.position.y + 2.5f, ballobj.transform.position.z);
            particalStar.GetComponent<ParticleSystem>().Play();
            int goldCount = 10;
            BallModel.Instance.AddItem((int)AssetType.Coin, goldCount);
            AudioManager.PlayAudio(AudioId.GoldBoom);
        }
    }

    IEnumerator DelayCallRewardBuff(BallBuffType type)
    {
        yield return new WaitForSeconds(0.8f);
        // Only the red buff has a delayed action; star and other values do nothing here.
        switch (type)
        {
            case BallBuffType.red:
                {
                    BallModel.Instance.ShowRedPacketOnBall();
                    break;
                }
            case BallBuffType.star:
                {
                    break;
                }
            default:
                break;
        }
    }

    /// <summary>
    /// 游戏成功
    /// </summary> 
    private void gameSuccesshandler(ArrayList arr)
    {
        if (arr.Count > 0)
        {
            // The isSuccess guard makes repeated success events during the sequence do nothing. It
            // also blocks createNewBall until the next level starts.
            if (Game3DModelLocator.Instance.isSuccess == false)
            {
                Game3DModelLocator.Instance.isSuccess = true;
                BallSignalManager.Instance.ViewSignalManager.BallSetPanelStateSignal.Dispatch(false);
                for (int i = 0; i < ballContainer.transform.childCount; i++)
                {
                    // Removes the Y freeze so balls can settle normally during the celebration.
                    ballContainer.transform.GetChild(i).gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
                }
                if (waitBall)
                {
                    deleteBall(waitBall);
                    waitBall = null;
                }
                successBall = (GameObject)arr[0];
                LogManager.Log("游戏成功", successBall);
                successBall.GetComponent<Rigidbody>().isKinematic = true;
                // Lifts the winning ball to height 7 above the target spot over 1.5 seconds.
                successBall.transform.DOMove(new Vector3(0, 7, Game3DConfig.destPosZ), 1.5f);
                oldCameraPos = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z);
                // Raises the camera 8 units along its line of sight to the table.
                Camera.main.transform.DOMove(getCameraDistancePos(8), 1f);
                // The target is hidden during the sequence; gotoNextLevel shows it again.
                descBall.SetActive(false);
                StartCoroutine(DelayCallNextLevel());
            }
        }
    }

    /// <summary>
    /// 监听到了 相机上浮
    /// </summary> 
    private void upCameraHandler(ArrayList arr)
    {
        float distance = (float)arr[0];
        Vector3 endPos = getCameraDistancePos(distance);
        oldCameraPos = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z);
        Camera.main.transform.DOMove(endPos, 0.5f);
    }

    private Vector3 getCameraDistancePos(float disatnce)
    {
        Vector3 targetPos = tableObject.transform.position;
        Vector3 cameraPos = Camera.main.transform.position;
        float height = disatnce;
        float y = cameraPos.y + height;
        float offsetX = height * (cameraPos.x - targetPos.x) / (cameraPos.y - targetPos.y);
        float offsetZ = height * (cameraPos.z - targetPos.z) / (cameraPos.y - targetPos.y);
        float x = cameraPos.x + offsetX;
        float z = cameraPos.z + offsetZ;
        return new Vector3(x, y, z);
    }

    /// <summary>
    /// 游戏成功后 跳转下一关
    /// </summary>
    IEnumerator DelayCallNextLevel()
    {
        // Timeline after success: 1.2 s, the ball sinks to y -1; 0.15 s later, effect and
        // vibration; 0.6 s later, ball removed and treasure spawned; 2.75 s later, box opens; then
        // back to play and the next level.
        yield return new WaitForSeconds(1.2f);
        Vector3 endPos = new Vector3(0, -1, Game3DConfig.destPosZ);
        successBall.transform.DOMove(endPos, 0.6f);
        AudioManager.PlayAudio(AudioId.BallLevelUp);
        yield return new WaitForSeconds(0.15f);
        destParticalObject.SetActive(true);
        destParticalObject.GetComponent<ParticleSystem>().Play();
        AllSDKManager.Vibrate();


        yield return new WaitForSeconds(0.6f);
        deleteBall(successBall);

        GameObject treasure = PrefabPool3DManager.createPrefab(Game3DConfig.prefabTreasure);
        CameraGoToTreasure();
        yield return new WaitForSeconds(1f);
        AudioManager.PlayAudio(AudioId.BoxLand);
        yield return new WaitForSeconds(1.75f);
        AudioManager.PlayAudio(AudioId.Boom);
        openBox(treasure);
        yield return new WaitForSeconds(0.1f);
        // The treasure is destroyed 0.1 seconds after opening; its coin effect lives on the reused
        // star particle.
        Destroy(treasure);
        yield return new WaitForSeconds(1.4f);
        CameraGoToPlay();

        yield return new WaitForSeconds(1f);


        // Runs after the camera is back in play position, so the reward panel and level report
        // come at the end of the animation.
        gotoNextLevel();

        // isSuccess must be cleared before createNewBall below, or it would return without
        // creating a ball.
        Game3DModelLocator.Instance.isSuccess = false;
        BallSignalManager.Instance.ViewSignalManager.BallSetPanelStateSignal.Dispatch(true);
        BallModel.Instance.IsSuccess = false;
        // Pre-increment: the progress is raised by one and the new value is saved.
        BallModel.Instance.SavePrgress(++BallModel.Instance.Progress);
        if (waitBall)
        {
            waitBall.SetActive(true);
        }
        else
        {
            createNewBall();
        }

        yield return new WaitForSeconds(1.0f);
        // After one more second, every ball is locked in Y again, as during a shot.
        for (int i = 0; i < ballContainer.transform.childCount; i++)
        {
            ballContainer.transform.GetChild(i).gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionY;
        }
    }

    /// <summary>
    /// 前往下一个关卡
    /// </summary> 
    private void BeforeNextLevel()
    {
        // Shows the red-cash ad flow when that check passes and red cash is available; otherwise
        // opens the reward panel with show parameters 1 and 20.
        if (!com.bribevex.Common.ConfigManager.AppInfoConfig.IsNextVersion()
            && RedPacketManager.Instance != null
            && RedPacketManager.Instance.isHaveRedCash)
        {
                RedPacketManager.Instance.GetADHandler(true);
        }
        else
        {
            UISignalManager.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam
            {
                UIName = UIDefine.Name.BallReward,
                ShowParams = new object[] { 1, 20 }
            });
            Debug.Log("金币页面");
        }
    }

    private void ballFlyTop()
    {
        // Lifts every placed ball to height 15 over 0.4 seconds and makes it kinematic so gravity
        // does not pull it down during the tween.
        for (int i = 0; i < ballContainer.transform.childCount; i++)
        {
            GameObject go = ballContainer.transform.GetChild(i).gameObject;
            if (go.GetComponent<BallControl>().isNewBall)
            {
                continue;
            }
            go.transform.DOMove(new Vector3(go.transform.position.x, 15, go.transform.position.z), 0.4f);
            go.GetComponent<Rigidbody>().isKinematic = true;
        }
    }

    private void ballFlyDown()
    {
        // Turns physics back on for every placed ball; waiting balls stay kinematic.
        for (int i = 0; i < ballContainer.transform.childCount; i++)
        {
            GameObject go = ballContainer.transform.GetChild(i).gameObject;
            if (go.GetComponent<BallControl>().isNewBall)
            {
                continue;
            }
            go.GetComponent<Rigidbody>().isKinematic = false;
        }
    }

    private void gotoNextLevel()
    {

        // The reward or red-cash flow is opened first, then the level number is saved and applied.
        BeforeNextLevel();
        BallModel.Instance.SaveCurrentNum(Game3DModelLocator.Instance.level + 1);
        Game3DModelLocator.Instance.setLevel(Game3DModelLocator.Instance.level + 1);
        AllSDKManager.BallLevelReport(Game3DModelLocator.Instance.level.ToString());
        descBall.SetActive(true);
        // The target ball is shown again with the new level as its value.
        descBall.GetComponent<BallControl>().setValue(Game3DModelLocator.Instance.level, true);
        for (int i = 0; i < ballContainer.transform.childCount; i++)
        {
            BallControl ctrl = ballContainer.transform.GetChild(i).gameObject.GetComponent<BallControl>();
            if (ctrl.ballType == BallType.normal)
            {
                // Normal balls below the new minimum are raised to numberFrom. The others get
                // setValue with their own value.
                if (ctrl.value < Game3DModelLocator.Instance.numberFrom)
                {
                    ctrl.setValue(Game3DModelLocator.Instance.numberFrom, false);
                }
                else
                {
                    ctrl.setValue(ctrl.value, false);
                }
            }
        }
    }

    private void deleteBall(GameObject ball)
    {
        // Null is accepted, so callers can pass a waiting ball that may not exist.
        if (ball == null)
        {
            return;
        }
        BallControl ctrl = ball.GetComponent<BallControl>();
        if (ctrl.shadowObj)
        {
            Destroy(ctrl.shadowObj);
            ctrl.shadowObj = null;
        }
        // Buffs are cleared through setBuff before the ball is destroyed.
        if (ctrl.buffType != BallBuffType.empty)
        {
            ctrl.setBuff(BallBuffType.empty);
        }
        // Detaching at once drops the ball from the child count right away. The loops that step
        // their index back and the restart while-loop depend on this.
        ball.transform.parent = null;
        Destroy(ball);
    }



    private void Update()
    {
        // A right mouse press pushes balls within 2 units of the world origin with force 20.
        if (Input.GetMouseButtonDown(1))
        {
            moveBallAroundCenter(2f, 20f);
        }
    }


    private void openBox(GameObject treasure)
    {
        particalStar.SetActive(true);
        particalStar.transform.position = treasure.transform.position;
        particalStar.GetComponent<ParticleSystem>().Play();

        // Opening the box pays 20 coins and pushes balls within 4 units of the origin.
        int goldCount = 20;
        BallModel.Instance.AddItem((int)AssetType.Coin, goldCount);
        AudioManager.PlayAudio(AudioId.GoldBoom);

        float radius = 4f;
        moveBallAroundCenter(radius, 20f);
    }


    private void moveBallAroundCenter(float radius, float force)
    {
        // Only colliders named "ball_collider" are used; their parent's BallControl performs the
        // push.
        Collider[] col = Physics.OverlapSphere(Vector3.zero, radius);
        foreach (Collider c in col)
        {
            if (c.gameObject.name == "ball_collider")
            {
                c.transform.parent.GetComponent<BallControl>().MoveToCorner(force);
            }
        }
    }

    private void CameraGoToTreasure()
    {
        // Fixed treasure-view pose reached over 1 second.
        Camera.main.transform.DORotate(new Vector3(42.8f, 36.9f, 0), 1.0f);
        Camera.main.transform.DOMove(new Vector3(-4.77f, 7.6f, -5.37f), 1.0f);
    }

    private void CameraGoToPlay()
    {
        // Fixed play pose: 60 degrees down at (0, 15.7, -8.8), reached over 0.8 seconds.
        Camera.main.transform.DORotate(Vector3.right * 60, 0.8f);
        Camera.main.transform.DOMove(new Vector3(0, 15.7f, -8.8f), 0.8f);
    }

    private void CameraGoToPreView()
    {
        Camera.main.transform.DOMove(new Vector3(0, 23.28f, -25.92f), 0.8f);
        Camera.main.transform.DORotate(new Vector3(41.92854f, 0, 0), 0.8f);
        // The background takes the preview table's colour at once, and the blendable background is
        // shown at full alpha.
        Camera.main.backgroundColor = Game3DConfig.cameraColors[BallModel.Instance.PreviewTable];
        Blend(1f);
    }

}
