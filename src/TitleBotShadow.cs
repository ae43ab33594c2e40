/*
 * Each frame lays this object flat and copies the target's local yaw.
 */
using UnityEngine;

public class TitleBotShadow : MonoBehaviour
{
    public Transform target;

    private void Update()
    {
        transform.localEulerAngles = new Vector3(90, target.localEulerAngles.y, 0);
    }
}
