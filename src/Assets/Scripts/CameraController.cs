/*
 * Moves the main camera between three preset views by tweening its position and rotation over half
 * a second. Start opens on the prepare-battle view, Update maps the P, T and K keys to views, and
 * SwitchTo sends each status to its preset.
 */
using UnityEngine;
using DG.Tweening;

public class CameraController : MonoBehaviour
{
    /// <summary>
    /// Scales every preset position; for example, the battle preset's y of 1.82 becomes 14.56.
    /// </summary>
    private float ratio = 8;

    public enum CameraStatus
    {
        Battle,
        PrepareBattle,
        ChooseSkin
    }

    // Start is called before the first frame update
    void Start()
    {
        SwitchTo(CameraStatus.PrepareBattle);

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.P))
        {
            SwitchTo(CameraStatus.PrepareBattle);
        }
        if (Input.GetKeyDown(KeyCode.T))
        {
            SwitchTo(CameraStatus.ChooseSkin);
        }
        if (Input.GetKeyDown(KeyCode.K))
        {
            SwitchTo(CameraStatus.Battle);
          
        }
    }

    public void SwitchTo(CameraStatus status)
    {
        switch (status)
        {
            case CameraStatus.ChooseSkin:
                ChooseSkinStatus();
                break;
            case CameraStatus.Battle:
                BattleStatus();
                break;
            case CameraStatus.PrepareBattle:
                PrepareBattleStatus();
                break;
        }
    }

    void ChooseSkinStatus()
    {
        // With ratio 8 this targets (0, 23.28, -25.92), the highest and farthest preset, with the
        // shallowest tilt of 39 degrees.
        Camera.main.transform.DOMove(new Vector3(0, 2.91f * ratio, -3.24f * ratio), 0.5f);
        Camera.main.transform.DORotate(new Vector3(39, 0, 0), 0.5f, RotateMode.Fast);
    }

    void PrepareBattleStatus()
    {
        // Targets (0, 16.8, -9.44), tilted down 60 degrees.
        Camera.main.transform.DOMove(new Vector3(0, 2.1f * ratio, -1.18f * ratio), 0.5f);
        Camera.main.transform.DORotate(new Vector3(60, 0, 0), 0.5f, RotateMode.Fast);
    }
    void BattleStatus()
    {
        // Targets (0, 14.56, -8), the nearest preset.
        Camera.main.transform.DOMove(new Vector3(0, 1.82f * ratio, -1f * ratio), 0.5f);
        Camera.main.transform.DOLocalRotate(new Vector3(63, 0, 0), 0.5f, RotateMode.Fast);
    }
}
