/*
 * Edit-mode component that only holds three snapping flags for other code to read.
 */
using System.Xml.Serialization;

using UnityEngine;

[ExecuteInEditMode]
public class GridSnap : MonoBehaviour
{
    public bool snap = true;
    public bool snapY = true;
    public bool snapScale = false;
}
