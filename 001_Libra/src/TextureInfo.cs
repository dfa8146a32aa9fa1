/*
 * Component carrying one Texture2D reference, set in the Inspector or by code.
 */
using UnityEngine;

public class TextureInfo : MonoBehaviour
{
    public Texture2D texture;
}
