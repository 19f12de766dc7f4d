// Stand-in for 2DxFX, the sprite shader plug-in: the three effects the blob scene adds. Nothing is
// drawn; each is a plain component whose presence is the effect.
using UnityEngine;

public class _2dxFX_Jelly : MonoBehaviour
{
}

public class _2dxFX_Liquid : MonoBehaviour
{
}

public class _2dxFX_Heat : MonoBehaviour
{
}
