/*
 * Exposes an array of asset references assigned in the Inspector.
 */
using UnityEngine;

public class ResourcesContainer : MonoBehaviour
{
    public UnityEngine.Object[] resourceObjs;
}
